/*
 * Relics entry window. On Start it attaches a click handler to the window's image buttons, and the
 * handler picks an action by the clicked object's name. The return button plays a close sound,
 * closes this window, ends the relics_send_ms wait and re-registers short messages. The help
 * button plays an open sound and opens the relics help page at the GrandsonWindow layer.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowRelics : GTWindow 
{
    GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();


	void Start () 
    {
        imageButtonDelegate.onClick += GTUIImageButtonOnClick;
        SetImageButtonDelegate(imageButtonDelegate);
    }

    void GTUIImageButtonOnClick(GameObject go)
    {
        if (go.name == "return")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            GTWindow tempWindow = this;
            // A local copy is needed because CloseWindow takes a ref parameter and `this` cannot
            // be passed by ref.
            GTWindowManager.CloseWindow(ref tempWindow);
            Wait.stopWait("relics_send_ms");
			TreeManager.GetInstance().RegisterShortMsg();
        }
        else if (go.name == "help")
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Relics, WindowLayer.GrandsonWindow);
        }
    }

    protected override void OnDestroy() 
    { 
        base.OnDestroy();
    }
}
