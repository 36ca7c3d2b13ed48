/// <summary>
/// The window type the duel, system menu and card windows open as; it relies on GTWindow alone.
/// </summary>
public class foropenwindow : GTWindow
{
}
