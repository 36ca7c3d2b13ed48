/*
 * When this window is disabled, it closes any sibling named ui_ShengHen_ui_detail under the same
 * parent, so the detail window goes with it.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;


/// <summary>
/// 所有界面
/// </summary>
public class FTWindowShengHen : GTWindow
{
    
	public FTWindowShengHen()
	{
	}

    void OnDisable() {
       Transform window =  this.transform.parent.FindChild("ui_ShengHen_ui_detail");
       if (window != null)
       {
           GTWindowManager.closeWindow(window.gameObject);
       }
    }
};
