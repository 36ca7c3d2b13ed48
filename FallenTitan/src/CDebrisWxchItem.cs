/// <summary>
/// One holy mark the fragment shop offers, as GM_DebrisExchItem gives it.
/// </summary>
public class CDebrisWxchItem
{
    public int blesstype;
}
