/// <summary>
/// YuXBao_Fail is -1; the later members run implicitly from 0 to 4.
/// </summary>
public enum YuXBaoResult
{
    YuXBao_Fail = -1,
    YuXBao_Success,
    YuXBao_NoEnoughGold,
    YuXBao_NoBuyFound,
    YuXBao_OverDays,
    YuXBao_HasGet,
}
