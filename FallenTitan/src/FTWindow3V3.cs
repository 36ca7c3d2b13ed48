/// <summary>
/// The window type the goblin shop, the 3v3 and the death windows open as; it relies on GTWindow alone.
/// </summary>
public class FTWindow3V3 : GTWindow
{
}
