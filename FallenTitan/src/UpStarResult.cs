/// <summary>
/// 升级结果
/// </summary>
public enum UpStarResult
{
    //// 成功
    EUStar_SUCCESS,
    //// 经验不足
    EUStar_NoExp,
    //// 强化等级未满
    EUStar_NotFullReinforce,
    //// 已经满星
    EUStar_FullStar,
    //// 异常
    EUStar_Exception,
}
