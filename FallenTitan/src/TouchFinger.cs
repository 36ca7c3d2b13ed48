/// <summary>
/// One finger on the screen, as the two-finger touch handlers receive them.
/// </summary>
public class TouchFinger
{
}
