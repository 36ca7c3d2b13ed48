/*
 * A sweep window whose "return" button runs the guidance updateTried callback if one is set, plays
 * the close sound and then closes the window; Start registers the button delegate.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FTWindowsMopUp : GTWindow
{
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	public static GTWindow mUI;
	
	public void GTUIImageButtonOnClick (GameObject obj)
	{
		if (obj.name == "return") {
			// The callback is called only when it is set, so closing works without an active
			// guidance.
			if(NewGuidanceManage.GetInterface().updateTried != null)
			{
				NewGuidanceManage.GetInterface().updateTried();
			}
			PlayAudio(false);
			GTWindow wind = this;
			ZalveFen.GTWindowManager.CloseWindow (ref wind);
		}
	}
	void Start ()
	{
		LoadUI ();
	}
	void LoadUI ()
	{
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate (imageButtonDelegate);
	}
	void PlayAudio (bool isOpen)
	{
		if (isOpen) {
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
		} else {
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/CloseWindow.mp3"));
		}
	}
}
