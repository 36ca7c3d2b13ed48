/// <summary>
/// The auction window; it relies on GTWindow alone.
/// </summary>
public class FTAuctionWindow : GTWindow
{
}
