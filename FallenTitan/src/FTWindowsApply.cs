/*
 * Window holding the union application list. On Start it sets mUI to itself and routes its image
 * buttons to GTUIImageButtonOnClick. A button named "return" plays the close sound, hides the
 * guild unlock effect and closes this window. ApplyUnion_Listen closes it through mUI when opening
 * mail.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;


public class FTWindowsApply  : GTWindow {
	
	public GTWindow mUI;
	
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	
	public void GTUIImageButtonOnClick(GameObject obj )
	{
		if(obj.name == "return"){
			PlayAudio(false);
			
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
				
			GTWindow win = this;
			GTWindowManager.CloseWindow(ref win);
		}
	}

    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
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
