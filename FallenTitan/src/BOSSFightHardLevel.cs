/// <summary>
/// Four levels valued 0 to 3, then BOSS_LEVELCOUNT with value 4, which equals the number of members
/// before it.
/// </summary>
public enum BOSSFightHardLevel
{
    BOSS_NORMAL,
    BOSS_RISK,
    BOSS_MASTER,
    BOSS_JAIL,
    BOSS_LEVELCOUNT
}
