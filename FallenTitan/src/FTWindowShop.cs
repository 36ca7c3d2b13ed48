/*
 * Handles the shop window. Clicks on its image buttons are routed by object name: "return" plays a
 * close sound and closes the window, and "help" only plays a sound. Closing also closes the
 * material dialog and resets the shop tab to the comprehensive page.
 */
using System;
using ZalveFen;


public class FTWindowShop : GTWindow
{
	public GTWindow mUI;

	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public void GTUIImageButtonOnClick(UnityEngine.GameObject obj)
	{
		if(obj.name=="return")
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
			CloseWin();
		}
		else if(obj.name=="help")
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
	}

	void Start()
    {
        LoadUI();
        // Registers the window with the trigger group once its buttons are wired.
        FTTRiggerGroup.GetInstance().AddWindow(this);
    }

	void LoadUI()
	{    
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}  


	public void CloseWin()
	{
        ShowMaterialProperyDialog.getInstance().close();
        GTWindow window = this;
        // Passed by ref, so the manager can clear the caller's reference.
        GTWindowManager.CloseWindow(ref window);
        ShopModle.type = SecondSystem.Shop_Comprehensive;
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
}
