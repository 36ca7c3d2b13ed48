/// <summary>
/// Values 0 to 3 follow declaration order, and NormalFB is the default.
/// </summary>
public enum teamType
{
    //// 普通副本
    NormalFB,
    //// 勒法副本
    LarfulFB,
    //// 恶魔副本
    DevilFB,
    //// 联盟副本
    UnionFB,
}
