using UnityEngine;

/// <summary>
/// The window of a story dialogue; a click on it goes to the dialogue that opened it, to show
/// the whole line or go on to the next: a click on the window itself hands on no button, a
/// button's message (its Button_Next) hands on the button.
/// </summary>
public class FTStoryDialogeWindow : GTWindow
{
    public EventHandler onClickBtn;

    void OnClick(GameObject button)
    {
        if (onClickBtn != null)
        {
            onClickBtn(button);
        }
    }
}
