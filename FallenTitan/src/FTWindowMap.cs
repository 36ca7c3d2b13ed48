/*
 * Runs the map window: on Start it binds its image-button click handler, and clicking the button
 * named button_return closes the window through GTWindowManager.
 */
using System;
using UnityEngine;
using ZalveFen;

public class FTWindowMap : GTWindow {
	private GTWindow mUI;
	// UI界面的操作回调
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public FTWindowMap() {
    }
	public void GTUIImageButtonOnClick(GameObject obj)
	{
		if(obj.name == "button_return" )
		{
			GTWindow window = this;//由于 this 是不可赋值的，所以需要转化一下
			GTWindowManager.CloseWindow(ref window);
		}
	}
	 void Start () {
        LoadUI();
	}
	void LoadUI()
	{

		this.imageButtonDelegate.onClick = this.GTUIImageButtonOnClick; //绑定 UIImageButton 的回调
		mUI = this;
		// The delegate is passed on only after onClick is assigned, so clicks on this window's
		// image buttons reach GTUIImageButtonOnClick.
		this.mUI.SetImageButtonDelegate(this.imageButtonDelegate);
	}
    public void CloseWindow() {
        GTWindow window = this;
        ZalveFen.GTWindowManager.CloseWindow(ref window);
    }
}
