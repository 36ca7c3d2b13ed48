/*
 * Top-menu button that switches the enclosing UI_Shop to its configured page: it plays the open
 * sound, sets the title, runs pull_down and loads the page's item list.
 */
using UnityEngine;

public class UI_ShopKindButton : MonoBehaviour {
	
	public SecondSystem kind;
	
	 void OnClick() 
	 {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		UI_Shop ui_ctl = NGUITools.FindInParents<UI_Shop>(this.gameObject);
        ui_ctl.varyTitle(kind);
        ui_ctl.pull_down(kind);
        GameObject pub = ui_ctl.transform.Find("Camera/Anchor/Body/public").gameObject;
        pub.SetActive(true);
        UI_ShopListen uics = pub.transform.GetComponent<UI_ShopListen>();
        uics.LoadNowType_Shop(kind);
	}
}
