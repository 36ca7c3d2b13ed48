/*
 * A window that closes itself from its return button. Start installs a click delegate on the
 * window. A click on the object named button_return plays a close sound, calls the optional
 * handler with this game object, and then asks the window manager to close the window.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowNPCShop : GTWindow
{
    GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public EventHandler handler = null;

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            if (handler != null)
            {
                handler(this.gameObject);
            }
            GTWindow window = this;
            GTWindowManager.CloseWindow(ref window);
        }
    }
    
    void Start()
    {
        LoadUI();
    }


    void LoadUI()
    {
        imageButtonDelegate.onClick = GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);

    }

    public void CloseWindow()
    {
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
