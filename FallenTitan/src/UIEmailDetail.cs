/*
 * Shows one mail whose data UIEmail sets in the mail and uiEmailScript fields before Start runs.
 * For mail types 0 and 2, FilterEmail rewrites the body, turning item tags into coloured name and
 * count text. When the mail has attachments, an attachment block is placed below the body and the
 * receive button is shown. Collect and delete requests go to the email model, and the replies
 * either rebuild the item rows or close the window. After a successful collect, the inbox row is
 * refreshed through uiEmailScript.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Detail window for one mail. It shows formatted text and the attachment list, and lets the player
/// collect the attachments or delete the mail.
/// </summary>
public class UIEmailDetail : MonoBehaviour
{

	public UIEmail uiEmailScript;
	public PBMessage.GM_Mail mail;

	Transform panelTrans;
	Transform listTrans;

	BaseModel model;

	#region unity interface
	// Use this for initialization
	void Start ()
	{
		// Without a mail nothing is set up or registered, and OnDestroy checks the same condition
		// before unregistering.
		if(mail == null){
			return;
		}

		panelTrans = transform.Find("Camera/Panel/Anchor");
		FTFunctionClass.ChangeLabeText(panelTrans,"bk/title",mail.subject);

		listTrans = panelTrans.Find("Panel/offset");

		FTFunctionClass.ChangeLabeText(listTrans,"Label (player)",Localization.Localize("email dear player"));

		UILabel contentLbl = listTrans.Find("Label").GetComponent<UILabel>();
		if(mail.type == 0 || mail.type == 2){
			contentLbl.text = FilterEmail(mail.word);
		}else{
			contentLbl.text = mail.word;
		}

		List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
		if(itemList == null || itemList.Count == 0){
		}else{

			// The attachment block sits below the body text with a 20-unit gap; an empty body puts
			// it at the top.
			float height = Utility.ComputeLabelSize(contentLbl).y;
			if(height > 0){
				height += 20;
			}

			Transform attach = listTrans.Find("attach");
			attach.localPosition = height * Vector3.down;

			FTFunctionClass.ChangeLabeText(attach,"bk/Label",Localization.Localize("email kit"));

			Transform bkgrd = attach.Find("bk/Sprite (bk)");
			Vector3 temp = bkgrd.localScale;
			// The background grows by 50 per item on a base of 62; for example, 3 items give 62 +
			// 4 × 50 = 262.
			temp.y = 62f + (itemList.Count + 1)  * 50;
			bkgrd.localScale = temp;

			CreateItem(itemList);

			attach.gameObject.SetActive(true);

			SetReceiveBtn(true);
		}

		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
		model.RegisterViewObject("OneKeyReciveAppdixReturn",gameObject);
		model.RegisterViewObject("DelReceiveBoxEmailReturn",gameObject);
	}

	void OnDestroy()
	{
		if(mail != null && model != null){
			model.UngisterViewObject(gameObject);
		}
	}


	#endregion

	/// <summary>
	/// Replaces each "[id:count]" tag with the item's colour code, the localized "special symbol"
	/// text with the item name inserted at index 1, then "x", the count and NGUI's "[-]" close tag.
	/// It then recurses on the rest of the text. A bracket without a colon, such as a colour tag,
	/// is copied unchanged. Null or empty input returns null.
	/// </summary>
	string FilterEmail(string content)
	{
		if(string.IsNullOrEmpty(content)){
			return null;
		}			
		
		int startIndex = content.IndexOf("[");
		if(startIndex < 0){
			return content;
		}
		
		int endIndex = content.IndexOf("]");
		// The first "]" anywhere in the text is used; if it comes before or directly after the
		// first "[", the text is returned unchanged.
		if(endIndex < 0 || endIndex <= startIndex + 1){
			return content;
		}
		
		string cutStr = content.Substring(startIndex + 1,endIndex - startIndex -1);
		int index = cutStr.IndexOf(":");
		
		if(index <= 0)
		{
			
			return string.Join(string.Empty,new string[]{content.Substring(0,endIndex+1),FilterEmail(content.Substring(endIndex+1))});
		}else{
			
			// Tags with an unknown or non-numeric id keep white.
			string color = "[FFFFFF]";
			string name = string.Empty;
			
			int id;
			if(int.TryParse(cutStr.Substring(0,index),out id)){
				Type_Object obj = Local_Type_Object.getInstance().GetObj ((uint)id);
				if(obj != null){
					// Sets the item name for this tag; a tag with an unknown id leaves it
					// empty.
					name = obj.m_name;
					// Builds the colour key from the item's colour value; for example, 3 gives the
					// key "color 3".
					color = Localization.Localize(obj.m_color.ToString().Insert(0,"color "));
				}
			}

			string special = Localization.Localize("special symbol");
			cutStr = string.Join(string.Empty,new string[]{color,special.Insert(1,name),"x",cutStr.Substring(index+1),"[-]"});
			
			
			string first = content.Substring(0,startIndex);
			string second =content.Substring(endIndex+1);
			
			return string.Join(string.Empty,new string[]{first,cutStr,FilterEmail(second)});
			
		}
	}
	
	#region button fuction

	void GetAllItem(GameObject go)
	{
		if(mail == null){
			return;
		}
		List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
		// With no attachments left, shows the same "-1" prompt that the inbox uses.
		if(itemList == null || itemList.Count == 0){
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("email item error -1"));
			return;
		}

		if(model != null){
			model.notifyfunction("ReceiveAllItem",(long)mail.gmid);
		}
	}

	void SetReceiveBtn(bool enable)
	{
		Transform btn = panelTrans.Find("Button (receive)");

		if(enable){
			FTFunctionClass.ChangeLabeText(btn,"Label",Localization.Localize("email receive"));
		}

		btn.gameObject.SetActive(enable);
	}

	#endregion

	#region model function

	void OneKeyReciveAppdixReturn(PBMessage.GM_Result pdata)
	{
		if(pdata == null){
			return;
		}

		if(pdata.m_Result == 0){
			ulong deleteId = GetDeleteItemEmailId(pdata.userData);
			// Replies for other mails, such as those from the inbox's one-key run, are ignored.
			if(mail.gmid != deleteId){
				return;
			}
			
			Transform listStore = listTrans.Find("attach");
			
			List<EmailItemProp> itemList = EmailManager.GetInstance().FindItemInReceiveBox(deleteId);
			// When every attachment is taken, the inbox row is refreshed and the window closes. If
			// items remain, the list is rebuilt and the "-2" prompt is shown.
			if(itemList == null || itemList.Count == 0){
				listStore.gameObject.SetActive(false);
				if(uiEmailScript != null){
					uiEmailScript.ChangeEmailTypeIcon(mail);
				}
				CloseWindow();
			}else{
				CreateItem(itemList);
				string content = Localization.Localize("email item error -2");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,content);
			}
			
		}else{
			string content = Localization.Localize("email item error -2");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,content);
		}

	}

	ulong GetDeleteItemEmailId(string temp)
	{
		if(!string.IsNullOrEmpty(temp)){
			int index = temp.IndexOf(';');
			string idStr =temp.Substring(0,index);

			return ulong.Parse(idStr);
		}

		return 0;
	}

	#endregion

	void CreateItem(List<EmailItemProp> list)
	{

		Transform itemTrans = listTrans.Find("attach/item");
		Transform offsetTrans = listTrans.Find("attach/offset");
		
		// Old rows are removed with Unity's deferred Destroy before the new rows are built.
		for(int i = 0; i < offsetTrans.childCount; ++i)
		{
			Destroy(offsetTrans.GetChild(i).gameObject);
		}

		for(int i = 0; i < list.Count; ++i)
		{
			EmailItemProp prop = list[i];
			GameObject item = MathOperation.Clone(itemTrans,offsetTrans);
			Transform itemInList = item.transform;
			
			// Rows are named by their index, which ClickGood parses back to find the item.
			item.name = i.ToString();
			itemInList.localPosition -= 57 * i * Vector3.up;

			UITexture icon = itemInList.Find("Texture").GetComponent<UITexture>();

			Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)prop.TypeId);
			if(obj != null){
				Utility.SetTexture(obj,icon);
			}else{
				// Items missing from the local table get a UI_DynamicIcon that holds the texture
				// and type id.
				UI_DynamicIcon dyIcon = item.AddComponent<UI_DynamicIcon>();
				dyIcon.texture = icon;
				dyIcon.typeId = (uint)prop.TypeId;
			}

			FTFunctionClass.ChangeLabeText(itemInList,"Label (num)",prop.Num);

			UIEventListener.Get(item).onClick = ClickGood;
		}
	}

	void ClickGood(GameObject go)
	{
		int index = 0;
		if(int.TryParse(go.name,out index)){
			// The list is fetched again on each click, and the index is checked against the
			// current count.
			List<EmailItemProp> list = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
			if(index >= 0 && index < list.Count){
				// The dialog position is set before ShowGoodsDialog is called.
				UtilityDialogFactory.pos.x = 483f;
				UtilityDialogFactory.pos.z = -5f;
				UtilityDialogFactory.ShowGoodsDialog((uint)list[index].TypeId,list[index].Num,null,false);
			}
		}
	}

	void DeleteEmail(GameObject go)
	{
		if(mail != null && model != null){
			model.notifyfunction("DeleteEmail",(long)mail.gmid);
		}
	}

	// The server's result of the delete; the list drops the mail on the server's delete notice.
	void DelReceiveBoxEmailReturn(int result)
	{
		// Any non-zero result keeps the window open.
		if(result == 0){
			CloseWindow();
		}
	}

	void CloseWindow()
	{
		// Closes any goods dialog opened from ClickGood so it does not stay up after this window
		// closes.
		UtilityDialogFactory.CloseOpenDialog();
		GTWindowManager.closeWindow(gameObject);
	}

}
