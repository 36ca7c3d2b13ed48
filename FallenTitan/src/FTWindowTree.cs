/// <summary>
/// The wish pond window; it relies on GTWindow alone.
/// </summary>
public class FTWindowTree : GTWindow
{
}
