/// <summary>
/// Four members valued 0 to 3 in declaration order, with Default as 0.
/// </summary>
public enum DialogTipType
{
    Default,
    BlackMarket_Refresh,
    HonorShopRefresh,
    UnionShopRefresh
}
