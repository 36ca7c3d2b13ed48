/// <summary>
/// The window of an activity (online rewards); it relies on GTWindow alone.
/// </summary>
public class Active_Window : GTWindow
{
}
