/*
 * Click handler for a piece of chat text. OnClick uses Unity SendMessage to call the method named
 * in textDetail.funtionName, passing textDetail.content, so methods such as DebugLog and
 * PrivateChat run by name. setBoxCollider turns the collider on only while the object's screen
 * position lies inside a given rect. TextStruct holds the link data the handlers read.
 */
using UnityEngine;
using System;
using PBMessage;
using FallenTitan;

public class ChatPopupEvent : MonoBehaviour
{
	public TextStruct textDetail;	
	private BoxCollider box;
	private TeamSystem_Model model  = null;
	void	Start()
	{
		box = transform.GetComponent<BoxCollider> ();
		if (box == null) {
			Helper.LogError("ChatPopupEvent.cs box is null....");
		}
	}
	
	public void OnClick()
	{
		// A null textDetail or an empty method name logs an error and dispatches nothing.
		if(textDetail == null || textDetail.funtionName == string.Empty)
		{
			Helper.LogError("ChatPopupEvent.cs textDetail is  null .....");
			return;
		}
		
		SendMessage(textDetail.funtionName,textDetail.content,SendMessageOptions.DontRequireReceiver);
	}
	
	public void DebugLog(string str)
	{
		bool isMyself = false;
		// isMyself is passed to the goods dialog when the linked role is the local player.
		if (textDetail.roleId 
			== FTPlayerLocal.roleInfo.m_RoleID)
		{
			isMyself = true;
		}else{
			isMyself = false;
		}
		
		// 如果是宠物跟玩家的装备。
		if( textDetail.GMId != 0 && 
		    textDetail.typeId != 0)
		{
			//玩家装备.
			UtilityDialogFactory.ShowGoodsDialog(textDetail.roleId, textDetail.GMId, textDetail.typeId, null,false,isMyself);
		}
		else if ((textDetail.GMId == 0) &&
			 (textDetail.typeId != 0))
		{	// 如果是物品，all pet item. 
			UtilityDialogFactory.ShowGoodsDialog(textDetail.typeId,1,null,false);
		}
	}

	public void PrivateChat(string str)
	{
		// Only positive role ids start a private chat.
		if(textDetail.roleId > 0)
			PromptMessage.GetInterface().notifyPlayerFunction(textDetail.content,textDetail.roleId,textDetail.vip_lv);
	}


	private void ClickJionTeam()
	{
		if(textDetail != null)
		{
			// The team model is looked up once and cached for later clicks.
			if(model == null)
				model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
			if(model != null)
			{
				// ChapterId ends as 1 and HardLevel as 0 before the join request is sent with the
				// team id cast to uint.
				model.ChapterId = 0;
				model.FbId = textDetail.fbId;
				model.HardLevel = 0;
				model.ChapterId = 1;
				model.TeamId = textDetail.teamId;
				model.IsInvite = true;
				model.notifyfunction("SendJoinTeamRequestWhenInAlso",(uint)textDetail.teamId);
			}
		}
	}
	
	public void setBoxCollider(Rect rect)
	{
		if(box == null)
			return;
		
		// Projects the world position through the current UI camera to screen pixels. Only x and y
		// are compared with the rect.
		Vector3 temp = UICamera.currentCamera.WorldToScreenPoint(transform.position);
		
		Vector2 posi = new Vector2(temp.x,temp.y);
		bool w = rect.Contains(posi);
		
		if(w)
		{
			box.enabled = true;
		}else{
			box.enabled = false;
		}
	}
}

public class TextStruct
{
	public TextType type;
	public string info;
	public string funtionName;
	public string content;
	public int line;
	
	//扩展使用
	public int roleId;
	public long GMId;
	//1为打开技能面板，2为打开成就面板，3为物品，4为装备，5为组队.
	public int eventType;
	public uint typeId;
	public int vip_lv;
	public int fbId;//副本Id
	public int fblv;//副本难度
	public int teamId;	
}
