/*
 * Routes VIP window button clicks by the clicked object's name: "return" plays a close sound and
 * closes this window, and "help" plays an open sound and opens the VIP help page. Start registers
 * the click handler.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowVIP : GTWindow {

	private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public FTWindowVIP()
	{
        
	}

	void Start ()
    {
        imageButtonDelegate.onClick += GTUIImageButtonOnClick;
        SetImageButtonDelegate(imageButtonDelegate);
	}

   //点击按钮
    private void GTUIImageButtonOnClick(GameObject go)
    {
        if(go.name == "return")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            // CloseWindow needs a ref variable, and this cannot be passed by ref.
            GTWindow temp = this;
            GTWindowManager.CloseWindow(ref temp);
        }else if(go.name == "help")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Vip, GTWindow.WindowLayer.GrandsonWindow);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
