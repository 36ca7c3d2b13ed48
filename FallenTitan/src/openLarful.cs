/// <summary>
/// The window type the team death and lover guard windows open as; it relies on GTWindow alone.
/// </summary>
public class openLarful : GTWindow
{
}
