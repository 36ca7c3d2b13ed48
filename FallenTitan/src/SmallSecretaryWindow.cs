/// <summary>
/// The window type the system pages (settings, secretary, plot) open as; it relies on GTWindow alone.
/// </summary>
public class SmallSecretaryWindow : GTWindow
{
}
