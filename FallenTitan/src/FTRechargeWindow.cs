/// <summary>
/// The recharge window; it relies on GTWindow alone.
/// </summary>
public class FTRechargeWindow : GTWindow
{
}
