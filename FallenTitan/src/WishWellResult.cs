/// <summary>
/// 许愿池抽取结果
/// </summary>
public enum WishWellResult
{
    //// 失败
    WishWell_Fail = -1,
    //// 成功
    WishWell_Success,
    //// 金币不足
    WishWell_NoEnoughGold,
    //// 每日抽取次数已达上线
    WishWell_NoEnoughCount,
    //// 不是最高vip,每日抽取次数和金币都不足
    WishWell_NoEnoughAndVipMax,
    //// 双次翻倍
    WishWell_Double,
}
