/*
 * Builds the mail inbox: mails are sorted by time, grouped under a key cut from their time string,
 * and shown as clickable rows. Read and attachment icons follow each mail's state. Clicking a row
 * marks the mail read and opens the detail window, which gets this script and the clicked mail.
 * One-key collecting works as a chain: ReceiveNextEmail asks for one mail's attachments, and each
 * reply in OneKeyReciveAppdixReturn triggers the next request until none is left. During the
 * chain, the oneKeyReceive, receiveAllItem and receiveFailList fields carry its state.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using System;
using System.Linq;

public class UIEmail : MonoBehaviour
{
	Transform panelTrans;
	Transform listTrans;
	GameObject noEmailObj;

	EmailModel model;

	PBMessage.GM_Mail clickMail;

	//true if send "one key receive appdix" message;
	bool oneKeyReceive;
	//Indicates whether the function executed to "one key receiving item".
	bool receiveAllItem;
	/// <summary>
	/// Ids of mails already requested in the current one-key run. ReceiveNextEmail skips them so no
	/// mail is asked for twice, and an id leaves the list only when its attachments are gone.
	/// </summary>
	List<ulong> receiveFailList;

	/// <summary>
	/// Mails grouped by the time prefix built in UpdateReceiverBox; each key becomes a header row.
	/// </summary>
	Dictionary<string,List<PBMessage.GM_Mail>> reciveDic;

	#region unity interface

	// Use this for initialization
	void Start ()
	{
		panelTrans = transform.Find("Camera/Panel/Anchor");
		listTrans = panelTrans.Find("Panel/offset");
		
		noEmailObj = panelTrans.Find("Label (inform)").gameObject;
		
		FTFunctionClass.ChangeLabeText(panelTrans,"bk/title",Localization.Localize("email title"));
		FTFunctionClass.ChangeLabeText(panelTrans,"Button (receive)/Label",Localization.Localize("email one key receive"));
		FTFunctionClass.ChangeLabelText(noEmailObj,Localization.Localize("email no one email"));
		
		model = (EmailModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
		// The names given here match two of this class's methods.
		model.RegisterViewObject("UpdateReceiverBox",gameObject);
		model.RegisterViewObject("OneKeyReciveAppdixReturn",gameObject);
		
		// Creates receiveFailList, which ReceiveNextEmail uses without a null check.
		ResetOneKeyReceive();
		UpdateReceiverBox();
	}

	void OnDestroy()
	{
		if(model != null){
			model.UngisterViewObject(gameObject);
		}
		// Stops the "send" wait indicator so it does not outlast the window during a one-key run.
		Wait.stopWait("send");
	}

	void OnDisable()
	{
		FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
		FTCameraControlManage.GetInstance().gotoState((int)TypeCameraControl.TypeNormal);
		ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn,null);
	}

	#endregion

	#region create ui

	int CompareDate(PBMessage.GM_Mail mail1, PBMessage.GM_Mail mail2)
	{
		// Convert.ToDateTime throws if a time string cannot be parsed as a date.
		DateTime date1 = Convert.ToDateTime(mail1.time);
		DateTime date2 = Convert.ToDateTime(mail2.time);
		return date1.CompareTo(date2);
	}

	void UpdateReceiverBox()
	{
		Transform itemTrans = panelTrans.Find("item");
		Transform mailTrans = panelTrans.Find("mail");

		// Unity's Destroy is deferred to the end of the frame, so childCount and the indices stay
		// valid throughout this loop.
		for(int i = 0; i < listTrans.childCount; ++i)
		{
			Transform child = listTrans.GetChild(i);
			Destroy(child.gameObject);
		}

		EmailManager instance = EmailManager.GetInstance();
		List<PBMessage.GM_Mail> list = instance.ReceiveList;

		if(list == null || list.Count == 0)
		{
			noEmailObj.gameObject.SetActive(true);
			return;
		}

		if(noEmailObj.activeSelf){
			noEmailObj.gameObject.SetActive(false);
		}

		// Sorting is ascending, and the loop below walks from the end, so within each group the
		// newest mail is added first.
		list.Sort(CompareDate);

		if(reciveDic != null){
			reciveDic.Clear();
		}

		for(int i = list.Count -1; i >= 0; i--)
		{
			PBMessage.GM_Mail mail = list[i];
			// The key drops the last 9 characters of the time; a 19-character time gives a
			// 10-character key. Times of 9 characters or fewer are logged and skipped.
			int count = mail.time.Length - 9;
			if(count <= 0){
				Helper.LogError("email time length less than 10");
				continue;
			}
			string timeStr = mail.time.Substring(0,count);
			UpdateReceiveDictionary(timeStr,mail);
		}

		if(reciveDic == null){
			return;
		}

		Dictionary<string,List<PBMessage.GM_Mail>>.Enumerator enumerator = reciveDic.GetEnumerator();
		for(int i = 0; i < reciveDic.Count; ++i){

			enumerator.MoveNext();
			KeyValuePair<string,List<PBMessage.GM_Mail> > nameList = enumerator.Current;

			Transform nameTrans = MathOperation.Clone(itemTrans,listTrans).transform;
			nameTrans.gameObject.name = nameList.Key;
			FTFunctionClass.ChangeLabeText(nameTrans,"Label",nameList.Key);

			for(int j = 0; j < nameList.Value.Count; ++j)
			{
				PBMessage.GM_Mail mail = nameList.Value[j];

				GameObject listItemObj = MathOperation.Clone(mailTrans,nameTrans);
				Transform listItemTrans = listItemObj.transform;

				// The row is named after gmid so that ClickOneEmail and ChangeEmailTypeIcon can
				// find the mail from the row.
				listItemObj.name = mail.gmid.ToString();
				
				listItemObj.AddComponent<UIDragPanelContents>();
				UIEventListener.Get(listItemObj).onClick = ClickOneEmail;
				// Rows stack 80 units apart inside their group; the third row (j = 2) sits 160
				// below the template.
				listItemTrans.localPosition -= 80 * j * Vector3.up;

				ChangeEmailTypeIcon(mail,listItemTrans);

				FTFunctionClass.ChangeLabeText(listItemTrans,"Label",mail.subject);

			}
		}

		UITable table = listTrans.GetComponent<UITable>();
		if(table != null){
			table.repositionNow = true;
		}
	}

	/// <summary>
	/// Refreshes one mail's row by rebuilding its group key from the time and finding the row by
	/// gmid. It does nothing if the group is not shown.
	/// </summary>
	public void ChangeEmailTypeIcon(PBMessage.GM_Mail mail){
		if(mail == null){
			return;
		}

		int count = mail.time.Length - 9;
		if(count <= 0){
			Helper.LogError("email time length less than 10");
			return;
		}
		string timeStr = mail.time.Substring(0,count);

		Transform nameTrans = listTrans.Find(timeStr);
		if(nameTrans != null){
			Transform mailTrans = nameTrans.Find(mail.gmid.ToString());
			ChangeEmailTypeIcon(mail,mailTrans);
		}

	}

	void ChangeEmailTypeIcon(PBMessage.GM_Mail mail,Transform mailTrans){
		ChangeEmailReadState(mail,mailTrans);
		ChangeEmailItemState(mail,mailTrans);
	}

	void ChangeEmailReadState(PBMessage.GM_Mail mail,Transform mailTrans){
		if(mail == null || mailTrans == null){
			return;
		}

		// State 2 leaves both icons as they are, 0 shows the read icon, and any other value shows
		// the unread icon.
		if(mail.state != 2){
			Transform read = mailTrans.Find("readState");
			Transform noRead = mailTrans.Find("unReadState");

			if(mail.state == 0){
				noRead.gameObject.SetActive(false);
				read.gameObject.SetActive(true);
			}else{
				read.gameObject.SetActive(false);
				noRead.gameObject.SetActive(true);
			}
		}


	}

	void ChangeEmailItemState(PBMessage.GM_Mail mail,Transform mailTrans){
		if(mail == null || mailTrans == null){
			return;
		}

		Transform itemTrans = mailTrans.Find("itemState");

		List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
		if(itemList == null || itemList.Count == 0){
			itemTrans.gameObject.SetActive(false);
		}else{
			itemTrans.gameObject.SetActive(true);
		}
	}

	#endregion

	#region button fuction

	void ClickOneEmail(GameObject go)
	{
		FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3", 1.0f));
		long gmid = 0;

		if(!long.TryParse(go.name,out gmid)){
			return ;
		}

		PBMessage.GM_Mail mail = EmailManager.GetInstance().FindEmailInReceiveBox((ulong)gmid);
		// A mail that is not yet read is reported to the model and set to state 0 locally, so the
		// icon update below shows it as read.
		if(mail != null && mail.state != 0){
			model.notifyfunction("RequestReadEmail",gmid);
			mail.state = 0;
			model.RequestShowNewEmail();
		}
		ChangeEmailReadState(mail,go.transform);

		// clickMail must be set before opening the window, because OpenDetailWindowCallback hands
		// it to the detail view.
		clickMail = mail;

		OpenEmailDetailWindow();
	}

	void ClickGetAllItem(GameObject go)
	{
		// Ignores clicks while a one-key run is in progress.
		if(oneKeyReceive){
			return;
		}

		oneKeyReceive = true;
		receiveAllItem = true;
		if(!ReceiveNextEmail()){
			// When no mail with attachments is found, shows the "email item error -1" prompt.
			ReciveAppdixReturnPromotion(-1);
		}else{
			Wait.showLoad("send");
		}
	}

	bool ReceiveNextEmail()
	{
		List<PBMessage.GM_Mail> list = EmailManager.GetInstance().ReceiveList;

		if(list == null || list.Count == 0)
		{
			ResetOneKeyReceive();
			Wait.stopWait("send");
			return false;
		}

		PBMessage.GM_Mail mail = null;
		int i = 0;
		// Stops at the first mail that still has attachments and is not yet in receiveFailList; if
		// none matches, i ends at list.Count.
		for(; i < list.Count; i++){
			mail = list[i];

			List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
			if(itemList == null || itemList.Count == 0){
				continue;
			}

			if(receiveFailList.Contains(mail.gmid)){
				continue;
			}

			break;
		}

		if(list.Count <= i){
			ResetOneKeyReceive();
			Wait.stopWait("send");
			return false;
		}

		if(model != null){
			if(!receiveFailList.Contains(mail.gmid)){
				// The id is recorded before the request so that the next call moves on to another
				// mail.
				receiveFailList.Add(mail.gmid);
			}
			model.notifyfunction("ReceiveAllItem",(long)mail.gmid);
		}
		return true;
	}

	#endregion

	#region model function

	void OneKeyReciveAppdixReturn(PBMessage.GM_Result pdata){

		if(oneKeyReceive){
			OneKeyReciveAllAppdixReturn(pdata);
			return;
		}

	}

	void OneKeyReciveAllAppdixReturn(PBMessage.GM_Result pdata){

		if(pdata == null){
			return;
		}

		if(pdata.m_Result == 0){
			// userData begins with the mail id followed by ';'. If that mail has no items left, it
			// is marked read, its icons are refreshed, and it leaves receiveFailList.
			ulong deleteId = GetDeleteItemEmailId(pdata.userData);
			List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(deleteId);
			
			if(itemList == null || itemList.Count == 0){
				PBMessage.GM_Mail mail = EmailManager.GetInstance().FindEmailInReceiveBox(deleteId);
				if(mail != null && mail.state != 0){
					model.notifyfunction("RequestReadEmail",(long)mail.gmid);
					mail.state = 0;
				}
				ChangeEmailTypeIcon(mail);
				receiveFailList.Remove(deleteId);

			}else{
				// Any reply that leaves items behind turns the final prompt into the "-2" message.
				receiveAllItem = false;
			}

		}
		// A failed mail stays in receiveFailList, so the chain moves past it. A prompt appears
		// only when the chain ends and either some mail still had items or the last result was not
		// zero.
		if(!ReceiveNextEmail()){

			if(receiveAllItem && pdata.m_Result == 0){
				//一键领取成功
				
			}else{
				OneKeyReceiveInform(receiveAllItem,pdata.m_Result);
			}
		}
	}

	void OneKeyReceiveInform(bool receiveAll,int result)
	{
		// When every mail so far was cleared but the last result was not zero, that result code
		// picks the message.
		if(receiveAll){
			ReciveAppdixReturnPromotion(result);
		}else{
			ReciveAppdixReturnPromotion(-2);
			ResetOneKeyReceive();
		}
	}

	#endregion

	void ResetOneKeyReceive()
	{
		oneKeyReceive = false;
		if(receiveFailList == null){
			receiveFailList = new List<ulong>();
		}else{
			receiveFailList.Clear();
		}
	}

	ulong GetDeleteItemEmailId(string temp)
	{
		if(!string.IsNullOrEmpty(temp)){
			int index = temp.IndexOf(';');
			// Returns the text before the first ';' as the id, so "12345;…" gives 12345; empty or
			// null input gives 0.
			string idStr =temp.Substring(0,index);
			
			return ulong.Parse(idStr);
		}
		
		return 0;
	}

	void ReciveAppdixReturnPromotion(int result){
		// Builds the key "email item error " plus the code; for example, -2 gives "email item
		// error -2".
		string content = Localization.Localize(string.Join(" ",new string[]{"email item error",result.ToString()}));
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,content);
	}

	void UpdateReceiveDictionary(string dateStr,PBMessage.GM_Mail mail)
	{
		if(reciveDic == null){
			reciveDic = new Dictionary<string, List<PBMessage.GM_Mail>>();
		}

		if(reciveDic.ContainsKey(dateStr)){

			if(reciveDic[dateStr] == null){
				reciveDic[dateStr] = new List<PBMessage.GM_Mail>();
			}
			reciveDic[dateStr].Add(mail);

		}else{
			List<PBMessage.GM_Mail> list = new List<PBMessage.GM_Mail>();
			list.Add(mail);

			reciveDic.Add(dateStr,list);
		}
	}

	void OpenEmailDetailWindow()
	{
		GTScene s = FTCharacterManager.GetManager().GetScene();
		
		GTWindowManager.OpenWindow(s, "ui/scene_email/emailDetail", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowAddEmail),OpenDetailWindowCallback);
	}

	void OpenDetailWindowCallback(GTWindow ui)
	{
		if(ui == null){
			return;
		}

		UIEmailDetail detail = ui.GetComponent<UIEmailDetail>();
		if(detail != null){
			detail.uiEmailScript = this;
			detail.mail = clickMail;
			
			
			// While the detail panel's TweenAlpha plays, the inbox panel is hidden, and
			// PanelEnabel shows it again when the tween finishes. Without a TweenAlpha, the inbox
			// stays visible.
			TweenAlpha aph = ui.transform.Find("Camera/Panel").GetComponent<TweenAlpha>();
			
			if(aph != null){
				
				panelTrans.gameObject.SetActive(false);
				aph.onFinished = PanelEnabel;
				
			}
		}
	}

	void PanelEnabel(UITweener tween)
	{
		if(panelTrans != null){
			panelTrans.gameObject.SetActive(true);
		}
	}

}
