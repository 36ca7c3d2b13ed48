/*
 * Shows each entry returned by GetAllNewUnlockFb in turn. Start finds the text and sprite widgets,
 * then CheckShowFbInfo takes the first entry off the list and fills in the widgets. It then
 * schedules itself to run again after four seconds. ClickEndShow skips that wait, and an empty
 * list closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class UnlcokFbWindow : GTWindow {

	private List<FBDetail> tipFbList;
	private UISprite imgHard;
	private UILabel LabelHard;
	private UILabel Label_Name;

	private void Start(){

		// CheckShowFbInfo removes entries from this list as it shows them.
		tipFbList = FBManage.getInitialize().GetAllNewUnlockFb();

		Transform imgHardTran = this.transform.Find("Camera/Panel/fbInfo/Img_hard");
		if (imgHardTran!=null)
		{
			imgHard = imgHardTran.GetComponent<UISprite>();
		}
		
		Transform LabelHardTran = this.transform.Find("Camera/Panel/fbInfo/Label_Hard");
		if (LabelHardTran!=null)
		{
			LabelHard = LabelHardTran.GetComponent<UILabel>();
		}

		Transform LabelNameTran = this.transform.Find("Camera/Panel/fbInfo/Label_Name");
		if (LabelNameTran!=null)
		{
			Label_Name = LabelNameTran.GetComponent<UILabel>();
		}

		CheckShowFbInfo();
	}

	private void CheckShowFbInfo(){
		if (tipFbList.Count>0)
		{
			FBDetail detail = tipFbList[0];
			tipFbList.RemoveAt(0);
			
			string localDes = Localization.Localize("hard "+detail.unlockstate)+Localization.Localize("unlock fb Des");
			LabelHard.text = localDes;
			Label_Name.text = detail.name;
			// unlockstate 2 and 1 each get their own sprite, and any other value gets the third.
			if (detail.unlockstate==2)
			{
				imgHard.spriteName = "label_YZJJ_11";
			}else if (detail.unlockstate == 1)
			{
				imgHard.spriteName = "label_YZJJ_12";
			}else{
				imgHard.spriteName = "label_YZJJ_13";
			}
			Invoke("TimeEndToShow", 4);
		}else{
			CloseWindow();
		}

	}

	private void TimeEndToShow()
	{
		CheckShowFbInfo();
	}


	private void ClickEndShow(){
		// Cancelling first keeps the pending timer from skipping the next entry.
		CancelInvoke("TimeEndToShow");
		CheckShowFbInfo();
	}

	private void CloseWindow() 
	{
		GTWindow wnd = NGUITools.FindInParents<GTWindow>(gameObject);
		if (wnd != null)
			GTWindowManager.CloseWindow(ref wnd);
	}
}
