/// <summary>
/// Seven sort keys valued 0 to 6 in declaration order, with enSortByAddtime as 0 and the default.
/// </summary>
public enum AuctionSortType
{
    enSortByAddtime,
    enSortByName,
    enSortByCost,
    enSortByProfession,
    enSortByLevel,
    enSortByKind,
    enSortByCostAndAddTime
}
