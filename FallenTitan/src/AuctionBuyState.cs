/// <summary>
/// Two members: AuctionBuy_Buy is 0 and the default, and AuctionBuy_Sell is 1.
/// </summary>
public enum AuctionBuyState
{
    AuctionBuy_Buy,
    AuctionBuy_Sell
}
