/*
 * A detail window whose Start installs a click delegate on itself. Clicking the object named
 * button_return closes the window through the window manager, and clicks on any other object are
 * ignored.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowNPCShopDetail : GTWindow
{
    GTWindow mUI;
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj.name == "button_return")
        {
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

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
