/// <summary>
/// Results of the server's replies that ChooseFBModel names: success, or too little stamina to
/// enter the dungeon (it opens the stamina window).
/// </summary>
public enum CommonResult
{
    CR_OK = 0,
    CR_ERROR_DUNGEONFRIINSUFFICIENT = 1,
}
