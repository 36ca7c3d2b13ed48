/// <summary>
/// The game's image button: NGUI's image button, which swaps its sprite for normal, hover,
/// pressed and disabled.
/// </summary>
public class FTImageButton : UIImageButton
{
}
