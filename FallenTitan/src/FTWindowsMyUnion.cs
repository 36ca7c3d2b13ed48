/*
 * Window holding the player's own union screen. On Start it routes its image buttons to
 * GTUIImageButtonOnClick. A button named "return" hides the guild unlock effect, then calls Close.
 * Close is public, plays the close sound and closes this window through GTWindowManager.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;


public class FTWindowsMyUnion  : GTWindow {
	
	public GTWindow mUI;
	
	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	
	public void GTUIImageButtonOnClick(GameObject obj )
	{
		if(obj.name == "return"){
			
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
			
			Close();
		}
	}
	
	public void Close()
	{
		PlayAudio(false);
		
		GTWindow win = this;
		GTWindowManager.CloseWindow(ref win);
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
