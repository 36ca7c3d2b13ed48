/// <summary>
/// 礼包领取状态
/// </summary>
public enum Wonderful_State
{
    //// 未开放
    WonderfulState_NotOpen = 4,
    //// 未购买
    WonderfulState_NotAch = 0,
    //// 可以领取
    WonderfulState_CanAch,
    //// 已经领取
    WonderfulState_HadAch,
    //// 过期关闭
    WonderfulState_Close,
}
