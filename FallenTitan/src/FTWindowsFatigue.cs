/*
 * A fatigue window whose "return" button plays the close sound and closes it; Start registers the
 * button delegate, and the purchase logic is in Fatigue_Listen.
 */
using UnityEngine;

using FallenTitan;
using PBMessage;

public class FTWindowsFatigue : GTWindow
{
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	public static GTWindow mUI;
	
	public void GTUIImageButtonOnClick (GameObject obj)
	{
		if (obj.name == "return") {
			PlayAudio(false);
			GTWindow wind = this;
			ZalveFen.GTWindowManager.CloseWindow (ref wind);
		}
	}
	void Start ()
	{
		LoadUI ();

	}
	void LoadUI (){
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		// Stores this instance in the static field and attaches the click delegate before any
		// button is used.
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
