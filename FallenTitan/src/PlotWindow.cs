/// <summary>
/// The system notice window; it relies on GTWindow alone.
/// </summary>
public class PlotWindow : GTWindow
{
}
