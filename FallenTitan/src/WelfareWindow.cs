/// <summary>
/// The window type the smithy's practice and equipment exchange open as; it relies on GTWindow alone.
/// </summary>
public class WelfareWindow : GTWindow
{
}
