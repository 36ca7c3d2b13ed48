/// <summary>
/// The window type the bag, its parts and several activity windows open as; it relies on GTWindow alone.
/// </summary>
public class FTwindowforopen : GTWindow
{
}
