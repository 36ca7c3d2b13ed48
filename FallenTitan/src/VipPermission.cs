/// <summary>
/// VIP特权枚举类型
/// </summary>
public enum VipPermission
{
    //// 建立公会(VIP15)
    union_Create = 15,
    //// 黑市-刷新(VIP27)
    blackMarket_Refresh = 27,
    //// 摇钱树开启个数(VIP29)
    tree_OpenCount = 29,
}
