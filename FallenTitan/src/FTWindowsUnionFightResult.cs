/*
 * Union fight result window that routes its image buttons on Start; a button named "return" closes
 * it, with no sound or guide notice.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;


public class FTWindowsUnionFightResult  : GTWindow {
	
	public GTWindow mUI;
	
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	
	
	
	
	public void GTUIImageButtonOnClick(GameObject obj )
	{
		if(obj.name == "return"){
			GTWindow win = this;
			GTWindowManager.CloseWindow(ref win);
		}
	}
	
	
	void Start ()
	{	
		LoadUI();
	}
	
	private void LoadUI ()
	{
		imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		mUI = (GTWindow)this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}
	
	
}
