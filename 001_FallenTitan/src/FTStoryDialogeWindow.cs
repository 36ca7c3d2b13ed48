using UnityEngine;

/// <summary>
/// The window of a story dialogue; a click on it goes to the dialogue that opened it, to show
/// the whole line or go on to the next.
/// </summary>
public class FTStoryDialogeWindow : GTWindow
{
    public EventHandler onClickBtn;

    void OnClick()
    {
        if (onClickBtn != null)
        {
            onClickBtn(gameObject);
        }
    }
}
