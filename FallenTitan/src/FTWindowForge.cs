/*
 * Window whose image buttons share one click delegate. The return button plays a close sound,
 * closes the window and stops the forge_send_ms wait. The help button opens the reinforce help
 * page.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowForge : GTWindow
{
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	// Use this for initialization
	void Start()
	{
		imageButtonDelegate.onClick += GTUIImageButtonOnClick;
		
		SetImageButtonDelegate(imageButtonDelegate);
	}

	private void GTUIImageButtonOnClick(GameObject go)
	{
		if( go.name == "return" )
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
			GTWindow window = this;
			// CloseWindow takes its argument by ref, so a local holding this is passed.
			GTWindowManager.CloseWindow(ref window);
			Wait.stopWait("forge_send_ms");
		}
		else if( go.name == "help" )
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			HelpManager.GetInstance().OpenHelpWindow( Help_Layer.Reinforce_System , WindowLayer.GrandsonWindow );
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

	}
}
