/// <summary>
/// The game's image button: swaps its sprite for normal, hover and pressed as GTUIImageButton does
/// (not an NGUI UIImageButton, which GTWindowManager takes out of each window it opens), keeps the
/// sprite its callers set for a disabled button, and finds its sprite below it as NGUI's does.
/// </summary>
public class FTImageButton : GTUIImageButton
{
    public string disabledSprite;

    void Awake()
    {
        if (target == null)
        {
            target = GetComponentInChildren<UISprite>();
        }
    }
}
