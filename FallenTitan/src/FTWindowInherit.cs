/*
 * A window that, on Start, registers its own empty click handler as its image-button delegate and
 * can close itself through the window manager.
 */
using System;
using UnityEngine;

public class FTWindowInherit : GTWindow
{
	private GTWindow mUI;
	
	private GTUIImageButton.Delegate mImageButtonDelegate;
	
	// Use this for initialization
	void Start () 
	{
		LoadUI();
	}
	
	void LoadUI()
	{
		mImageButtonDelegate = new GTUIImageButton.Delegate();
		mImageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate( mImageButtonDelegate );
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	//按钮
	public void GTUIImageButtonOnClick( GameObject obj )
	{
		
	}
	
	public void CloseWindow()
	{
		// Copied into a local because CloseWindow takes the window by ref, and this cannot be
		// passed by ref.
		GTWindow gtWin = this;
		ZalveFen.GTWindowManager.CloseWindow( ref gtWin );
	}

	void OnClickButtonDoThings(GameObject obj)
	{

	}
}
