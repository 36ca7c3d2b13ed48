/// <summary>
/// Explicit codes 0, 1, 3, 5 and 6, so values 2 and 4 have no named member.
/// </summary>
public enum CellPhoneGiftResult
{
    CellPhoneGift_NotBind,
    CellPhoneGift_HasBind,
    CellPhoneGift_CodeError = 3,
    CellPhoneGift_BindSuccess = 5,
    CellPhoneGift_CodeOverTime = 6
}
