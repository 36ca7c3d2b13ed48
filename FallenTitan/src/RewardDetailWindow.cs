/*
 * Window class for the gift and reward-dialog prefabs; Start registers one click delegate, and a
 * click on the button named "return" closes the window.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

///<summary>
/// 每日有礼 详细窗口
///</summary>
public class RewardDetailWindow : GTWindow
{
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    void Start()
    {
        imageButtonDelegate.onClick += GTUIImageButtonOnClick;
        SetImageButtonDelegate(imageButtonDelegate);
    }

    // The window's "return" button closes it.
    private void GTUIImageButtonOnClick(GameObject go)
    {
        if (go.name == "return")
        {
            // `this` cannot be passed by ref, so CloseWindow gets a local copy.
            GTWindow window = this;
            GTWindowManager.CloseWindow(ref window);
        }
    }
}
