/*
 * Drives the team window for a dungeon: Start caches widgets by hierarchy path, registers this
 * game object with the team model for named callbacks, and asks the model for the room, the team
 * list and the base team info. The model then calls ShowTeamList, the invite handler and the
 * countdown handlers by name. These rebuild the other-team rows, the four member slots of the
 * player's own team, and a capped invite feed. CheckShowBtnState rewrites the main button's target
 * method name, so one button creates, starts, cancels or leaves depending on team state. Clicking
 * a member slot opens one of four option panels over a mask, with curplayer holding the selected
 * member until ClickBtn_Mask clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;

/// <summary>
/// Derives from GTWindow, so CloseWindow hands this instance to GTWindowManager.CloseWindow instead
/// of destroying itself.
/// </summary>
public class TeamUIWindow : GTWindow
{
	private string strLeave = string.Empty;
	private string strStart = string.Empty;
	private string strStop = string.Empty;
	private string strCreate = string.Empty;
	private UILabel Lab_UITitle = null;
	private UILabel Lab_Btn = null;

	private UISprite imgBtn = null; 
	private UIButtonMessage btnMsg = null;
	private UILabel Lab_WarTarget = null;
	private UILabel Label_Count = null;
	private UILabel Label_Des = null;
	//List
	private GameObject templeteOneTeam = null;
	private UITable table = null;
	
	private TeamSystem_Model teamModel = null;
	
	protected List<Transform> showTeamUIList = new List<Transform>();
	/// <summary>
	/// Cap on the number of other-team rows collected by ShowTeamList; the check runs before each
	/// add, so with 20 up to 21 rows can be kept.
	/// </summary>
	protected int maxShowTeamCount = 20;
	
	private GameObject templeteInvideMsg = null;
	
	private Friend_Model mFriendModel = null;
	
	/// <summary>
	/// Limit for the invite feed; UpdateGetInviteInfo destroys the oldest entries until the count
	/// is back at this value.
	/// </summary>
	private int MaxMsgNum = 20;
	
	private List<InvideMsgTeamItem> msgUIList = new List<InvideMsgTeamItem>();
	
	private UITable tableMsg = null;

	private Transform panelLeaderOP = null;
	private Transform panelRestLocOP = null;
	private Transform panelPlayerLocOP = null;
	private Transform panelKictNPCOP = null;
	private Transform MaskUI = null;
	private Transform Rest_OtherUI = null;
	private Transform Rest_GuildUI = null;
	private Transform btn_KictPlayer = null;
	private Transform btn_InvideAll = null;
	private Transform btn_InvideNPC = null;
	private Transform btn_CheckPlayer = null;
	private Transform btn_InvideAllGuild = null;
	private UISprite btnBack = null;
	private UISprite btnBack2 = null;
	private UITable btnListTable = null;
	private Transform NoTeamUI = null;
	private Transform teamInfoUI = null;
	/// <summary>
	/// Read once in Start; decides whether the check-profile button appears and adds one row to the
	/// player panel's height.
	/// </summary>
	private bool bUnlockCheckPlayer = false;
	private bool bDataOK = false;
	private TeamSystem_TeamList mTeamManager = null;
	/// <summary>
	/// Member picked in Click_CheckPlayer, read by the profile, friend and kick handlers, and reset
	/// to null by ClickBtn_Mask.
	/// </summary>
	private GM_TeamPlayerInfo curplayer = null;
	/// <summary>
	/// Shared throttle for both invite-all handlers. It starts at DateTime's default value, so the
	/// first click always passes the five-second check, and a team invite also delays a guild
	/// invite.
	/// </summary>
	private DateTime Last_click_time;


	private void Start()
	{
		// Looked up only here, so an unlock that happens while the window is open has no effect
		// until it is opened again.
		bUnlockCheckPlayer = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_LOOKPROPERTY, false);
		
		remainDes = Localization.Localize("TeamUI RemainTime");
		
		mTeamManager = TeamSystem_TeamList.GetInstance();
		
		teamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
		mFriendModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend) as Friend_Model; 
		
		strLeave = Localization.Localize("TeamUI BtnLabel Leave");
		strStart = Localization.Localize("TeamUI BtnLabel Start");
		strStop = Localization.Localize("TeamUI BtnLabel Cancle");
		strCreate = Localization.Localize("TeamUI BtnLabel Create");
		
		Transform curTrans = transform.Find("Camera/Anchor/PlayerLOcPanel");
		if(curTrans != null)
		{
			panelPlayerLocOP = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/LeaderOPPanel");
		if(curTrans != null)
		{
			panelLeaderOP = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/LeaderNPCPanel");
		if(curTrans != null)
		{
			panelKictNPCOP = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/restLocOPPanel");
		if(curTrans != null)
		{
			panelRestLocOP = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/PlayerLOcPanel/btnList/btn_Kict");
		if(curTrans != null)
		{
			btn_KictPlayer = curTrans;
		}
		curTrans = transform.Find("Camera/Anchor/PlayerLOcPanel/btnList/btn_Check");
		if(curTrans != null)
		{
			btn_CheckPlayer = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/PlayerLOcPanel/bk_Img");
		if(curTrans != null)
		{
			btnBack = curTrans.GetComponent<UISprite>();
		}
		
		curTrans = transform.Find("Camera/Anchor/PlayerLOcPanel/btnList");
		if(curTrans != null)
		{
			btnListTable = curTrans.GetComponent<UITable>();
		}
		
		curTrans = transform.Find("Camera/Anchor/restLocOPPanel/bk_Img");
		if(curTrans != null)
		{
			btnBack2 = curTrans.GetComponent<UISprite>();
		}
		
		// These two containers are switched in Click_CheckPlayer, so the empty-slot panel shows
		// either the guild invite set or the other invite set.
		Rest_OtherUI = transform.Find("Camera/Anchor/restLocOPPanel/OtherUI");
		Rest_GuildUI = transform.Find("Camera/Anchor/restLocOPPanel/GuildUI");
		
		curTrans = transform.Find("Camera/Anchor/restLocOPPanel/OtherUI/btn_InvideAll");
		if(curTrans != null)
		{
			btn_InvideAll = curTrans;
		}
		curTrans = transform.Find("Camera/Anchor/restLocOPPanel/OtherUI/btn_InvideNPC");
		if(curTrans != null)
		{
			btn_InvideNPC = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/restLocOPPanel/GuildUI/btn_InvideAllGuild");
		if(curTrans != null)
		{
			btn_InvideAllGuild = curTrans;
		}
		
		// All optional option buttons start hidden; Click_CheckPlayer enables them per click
		// according to captaincy, dungeon type and unlock state.
		if(btn_KictPlayer != null)
		{
			btn_KictPlayer.gameObject.SetActive(false);
		}
		
		if(btn_InvideAll != null)
		{
			btn_InvideAll.gameObject.SetActive(false);
		}
		
		if(btn_CheckPlayer != null)
		{
			btn_CheckPlayer.gameObject.SetActive(false);
		}
		
		if(btn_InvideNPC != null)
		{
			btn_InvideNPC.gameObject.SetActive(false);
		}
		
		if(btn_InvideAllGuild != null)
		{
			btn_InvideAllGuild.gameObject.SetActive(false);
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/funContent/Label_Count");
		if(curTrans != null)
		{
			Label_Count = curTrans.GetComponent<UILabel>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/funContent/Label_Des");
		if(curTrans != null)
		{
			Label_Des = curTrans.GetComponent<UILabel>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/curTeam/NoTeamInfo");
		if(curTrans != null)
		{
			NoTeamUI = curTrans;
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/curTeam/teamInfo");
		if(curTrans != null)
		{
			teamInfoUI = curTrans;
		}
		
		if(Label_Des != null && teamModel.TeamType == teamType.LarfulFB)
		{
			Label_Des.gameObject.SetActive(true);
			// The count passed to the format comes from the activity manager for activity id 500.
			Label_Des.text = string.Format(Localization.Localize("TeamUI Reamin TimeNum"), LimitedActivityManager.GetManager().GetActivityJoinTimesByID(500));
		}
		
		curTrans = transform.Find("Camera/Anchor/mask");
		if(curTrans != null)
		{
			MaskUI = curTrans;
		}
		
		// The mask also covers the window during the locked part of the war countdown, so it must
		// start hidden.
		if(MaskUI != null)
		{
			MaskUI.gameObject.SetActive(false);
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/bk/title");
		if(curTrans != null)
		{
			Lab_UITitle = curTrans.GetComponent<UILabel>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/curTeam/NormalTitle/Label_CurWar");
		if(curTrans != null)
		{
			Lab_WarTarget = curTrans.GetComponent<UILabel>();
		}
		
		// Only the Larful and Devil types get their own title; Normal and every other type share
		// the default key.
		if(Lab_UITitle != null)
		{
			if(teamModel.TeamType == teamType.LarfulFB)
			{
				Lab_UITitle.text = Localization.Localize("larful title");
			}
			else if(teamModel.TeamType == teamType.DevilFB)
			{
				Lab_UITitle.text = Localization.Localize("boss name");
			}
			else if(teamModel.TeamType == teamType.NormalFB)
			{
				Lab_UITitle.text = Localization.Localize("TeamUI Title");
			}
			else
			{
				Lab_UITitle.text = Localization.Localize("TeamUI Title");
			}
		}
		
		//List
		curTrans = transform.Find("Camera/Anchor/Panel/TeamMsg/table/templete");
		if(curTrans != null)
		{
			templeteInvideMsg = curTrans.gameObject;
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/TeamMsg/table");
		if(curTrans != null)
		{
			tableMsg = curTrans.GetComponent<UITable>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/TeamList/table/teamTem");
		if(curTrans != null)
		{
			templeteOneTeam = curTrans.gameObject;
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/TeamList/table");
		if(curTrans != null)
		{
			table = curTrans.GetComponent<UITable>();
		}
				
		curTrans = transform.Find("Camera/Anchor/Panel/funContent/btn_Function");
		if(curTrans != null)
		{
			btnMsg = curTrans.GetComponent<UIButtonMessage>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/funContent/btn_Function/img_Btn");
		if(curTrans != null)
		{
			imgBtn = curTrans.GetComponent<UISprite>();
		}
		
		curTrans = transform.Find("Camera/Anchor/Panel/funContent/btn_Function/Lab_Btn");
		if(curTrans != null)
		{
			Lab_Btn = curTrans.GetComponent<UILabel>();
		}
		
		if(Lab_Btn != null)
		{
			// Blanked until the first ShowTeamList, so the button does nothing before team state
			// is known.
			Lab_Btn.text = string.Empty;
		}
		
		if(btnMsg != null)
		{
			btnMsg.functionName = string.Empty;
		}
		
		if(teamModel != null)
		{
			// These names are methods of this class that the model invokes on the registered
			// object. Registering them before the three requests lets the replies find this view.
			teamModel.RegisterViewObject("ShowTeamList",gameObject);
			teamModel.RegisterViewObject("UpdataStartCountToWar",gameObject);
			teamModel.RegisterViewObject("UpdataCancleStartCountToWar",gameObject);
			teamModel.RegisterViewObject("UpdateGetInviteInfo",gameObject);

			teamModel.notifyfunction("SendJoinRoom",null);
			teamModel.notifyfunction("SendTeamListRequest",null);
			teamModel.notifyfunction("SendGetTeamBaseInfo",null);
			
			teamModel.RegisterViewObject("EndResultJoinTeam",gameObject);
			teamModel.RegisterViewObject("EndResultCreateTeam",gameObject);

		}
		
		Transform tmCtrl = transform.Find("Camera/Anchor/Panel/funContent/GuidePoint");
		// If both guide flags are set, the team guide runs second and overwrites m_NewGuidelines
		// and m_UnlockList, so ClickBtn_StartWar closes only that guide.
		bool bGuideActivity = Guide_Model.guide_num[(int)NewGuidelines.NG_LimitActivity];
		if(bGuideActivity)
		{
			m_NewGuidelines = NewGuidelines.NG_LimitActivity;
			m_UnlockList = SYSTEM_UNLOCK_LIST.NPG_GUARDRAFFIL;
			//限时活动
			GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_LimitActivity, tmCtrl, Vector3.zero);
		}
		
		//组队
		bGuideActivity = Guide_Model.guide_num[(int)NewGuidelines.NG_CopyTeam];
		if(bGuideActivity)
		{
			m_NewGuidelines = NewGuidelines.NG_CopyTeam;
			m_UnlockList = SYSTEM_UNLOCK_LIST.NPG_COPYTEAM;
			GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_CopyTeam, tmCtrl, Vector3.zero);
		}
	}

	/// <summary>
	/// The join and create results only set bDataOK; the list itself is refreshed through
	/// ShowTeamList.
	/// </summary>
	void EndResultJoinTeam(bool bJoinIn)
	{
		bDataOK = true;
	}
	
	void EndResultCreateTeam(bool bCreateDone)
	{
		bDataOK = true;
	}
	
	/// <summary>
	/// Splits the manager's teams into the player's own team, which fills the member slots, and
	/// other teams. Teams with the model's current hard level and dungeon id are listed first, then
	/// the rest. The cap is applied in dictionary order, so which other teams survive depends on
	/// that order.
	/// </summary>
	void ShowTeamList()
	{
		Dictionary<uint, GM_TeamInfo> list = new Dictionary<uint, GM_TeamInfo>();
		
		list = mTeamManager.TeamList;
		
		List<GM_TeamInfo> showList = new List<GM_TeamInfo>();
		List<GM_TeamInfo> otherList = new List<GM_TeamInfo>();
		
		bool bShowMyTeam = false;
		
		foreach(KeyValuePair<uint, GM_TeamInfo> teaminfo in list)
		{
			bool bMyTeam = mTeamManager.IsMyTeam(teaminfo.Value);
			
			if(bMyTeam)
			{
				bShowMyTeam = true;
				ShowMyTeamMember(teaminfo.Value);
			}
			else
			{
				if((showList.Count + otherList.Count) <= maxShowTeamCount)
				{		
					if(teaminfo.Value.hardlevel == teamModel.HardLevel && teaminfo.Value.fbtypeID == teamModel.FbId)
					{
						showList.Add(teaminfo.Value);
					}
					else
					{
						otherList.Add(teaminfo.Value);
					}
				}
			}
		}
		
		// Without an own team, the member slots are blanked and the no-team panel replaces the
		// team info panel.
		if(!bShowMyTeam)
		{
			ClearMyTeamMemberShow();
			
			if(NoTeamUI != null)
			{
				NoTeamUI.gameObject.SetActive(true);
			}
			
			if(teamInfoUI != null)
			{
				teamInfoUI.gameObject.SetActive(false);
			}
		}
		else
		{
			if(NoTeamUI != null)
			{
				NoTeamUI.gameObject.SetActive(false);
			}
			
			if(teamInfoUI != null)
			{
				teamInfoUI.gameObject.SetActive(true);
			}
		}
		
		// Every row is destroyed and rebuilt on each call, so no row keeps state between
		// refreshes.
		ClearAllOtherTeamUI();
		
		ShowOtherTeamList(showList);
		ShowOtherTeamList(otherList);
		
		CheckShowBtnState();
	}
	
	/// <summary>
	/// Sets the method that the main UIButtonMessage calls. With no team it becomes Create. A
	/// captain gets Start, or Stop while bStartWarCount is set. A plain member gets Leave.
	/// </summary>
	void CheckShowBtnState()
	{
		if(btnMsg != null && Lab_Btn != null)
		{
			GM_TeamInfo myself = mTeamManager.FindMyTeam();
			
			if(myself == null)
			{
				btnMsg.functionName = "ClickBtn_Create";
				Lab_Btn.text = strCreate;
				
				// Losing the team during a running countdown stops the repeating tick and restores
				// the button colour that OneSecondPass may have darkened.
				if(bCountint)
				{
					CancelInvoke("OneSecondPass");
					Label_Count.gameObject.SetActive(false);
					
					if(imgBtn != null)
					{
						imgBtn.color = Color.white;
					}
					bCountint = false;
				}
			}
			else
			{
				if(mTeamManager.AmICaption())
				{
					if(!bStartWarCount)
					{
						btnMsg.functionName = "ClickBtn_StartWar";
						Lab_Btn.text = strStart;
					}
					else
					{
						btnMsg.functionName = "ClickBtn_StopWar";
						Lab_Btn.text = strStop;
					}
				}
				else
				{
					btnMsg.functionName = "ClickBtn_Leave";
					Lab_Btn.text = strLeave;
				}
			}
		}
	}
	
	void ClearAllOtherTeamUI()
	{
		for(int i = 0; i < showTeamUIList.Count; i++)
		{
			Transform itemtmp = showTeamUIList[i];
			
			if(itemtmp != null)
			{
				itemtmp.gameObject.SetActive(false);
				// Detaching before Destroy, which Unity only carries out at the end of the frame,
				// keeps the table's next reposition from laying out rows that are about to vanish.
				itemtmp.parent = null;
				Destroy(itemtmp.gameObject);
			}
		}
		showTeamUIList.Clear();
	}
	
	void ClearMyTeamMemberShow()
	{
		string strName = string.Empty;
		localItem fbItem;
		// The loop keeps the name column of the last row read from "type_copy" for the model's
		// dungeon id; with no row the name stays empty.
		LocalConifg.getInstance().getLocalItem("type_copy", (uint)teamModel.FbId, out fbItem);
		while (fbItem != null && fbItem.read())
		{
			strName = fbItem.getByColumnName("name", "0");
		}
		fbItem.close();
		
		if(teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.UnionFB)
		{
			Lab_WarTarget.text = strName;
		}
		else
		{
			// Hard level 2, for example, localizes the key "hard 2" and appends it in parentheses
			// after the dungeon name.
			Lab_WarTarget.text = strName + "( " + Localization.Localize("hard " + teamModel.HardLevel) + " )";
		}
		
		Transform btnTran = null;
		
		// The four slots member1 to member4 are reset, so a later ShowMyTeamMember starts from
		// empty slots.
		for(int i=0; i < 4; i++)
		{
			btnTran = transform.Find("Camera/Anchor/Panel/curTeam/teamInfo/member"+ (i+1));
			if(btnTran != null)
			{
				TeamMemberItem tmMemUI = btnTran.GetComponent<TeamMemberItem>();
				
				if(tmMemUI != null)
				{
					tmMemUI.SetPlayerInfo(null);
				}
			}
		}
	}
	
	/// <summary>
	/// Same title logic as ClearMyTeamMemberShow, but it uses the team's own dungeon id and hard
	/// level rather than the model's.
	/// </summary>
	void ShowMyTeamMember(GM_TeamInfo team)
	{
		string strName = string.Empty;
		localItem fbItem;
		LocalConifg.getInstance().getLocalItem("type_copy", team.fbtypeID, out fbItem);
		while (fbItem != null && fbItem.read())
		{
			strName = fbItem.getByColumnName("name", "0");
		}
		fbItem.close();
		
		if(teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.UnionFB)
		{
			Lab_WarTarget.text = strName;
		}
		else
		{
			Lab_WarTarget.text = strName + "( " + Localization.Localize("hard " + team.hardlevel) + " )";
		}
		
		Transform btnTran = null;
		
		
		List<GM_TeamPlayerInfo> outlist = new List<GM_TeamPlayerInfo>();
		
		bool bNeedChangeWz = false;
		
		for(int i = 0; i < team.players.Count; i++)
		{
			GM_TeamPlayerInfo tmPalyer = team.players[i];
			
			if(tmPalyer == null)
			{
				continue;
			}
			
			// When the first player has isRoot 1 and others follow, a blank placeholder takes
			// index 0 and the next non-root player is moved into it. For [R, A, B] the list
			// becomes [placeholder, R], then [A, R], then [A, R, B]. If no non-root player
			// follows, the blank placeholder stays in slot 0.
			if(tmPalyer.isRoot == 1 && i == 0 && team.players.Count > 1)
			{
				bNeedChangeWz = true;
				outlist.Add(new GM_TeamPlayerInfo());
			}
			
			if(bNeedChangeWz && tmPalyer.isRoot != 1)
			{
				outlist[0] = tmPalyer;
				bNeedChangeWz = false;
			}
			else
			{
				outlist.Add(tmPalyer);
			}
		}
		
		// Players beyond the fourth are not shown; slots with no player get null so they show as
		// empty.
		for(int i=0; i < 4; i++)
		{
			btnTran = transform.Find("Camera/Anchor/Panel/curTeam/teamInfo/member"+ (i+1));
			
			if(btnTran != null)
			{
				TeamMemberItem tmMemUI = btnTran.GetComponent<TeamMemberItem>();
				
				if(tmMemUI != null)
				{
					if(i < outlist.Count)
					{
						tmMemUI.SetPlayerInfo(outlist[i]);
					}
					else
					{
						tmMemUI.SetPlayerInfo(null);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Appends one row per team from the template. It is called twice per refresh, so matching
	/// teams come before the others in the table.
	/// </summary>
	void ShowOtherTeamList(List<GM_TeamInfo> teamList)
	{
		if(templeteOneTeam != null && table != null)
		{
			for(int i = 0; i < teamList.Count; i++)
			{
				GameObject teamUnItem = Instantiate(templeteOneTeam) as GameObject;
				
				TeamOneUIItem OneTeamUi = teamUnItem.GetComponent<TeamOneUIItem>();
				OneTeamUi.SetTeamInfo(teamList[i]);
				
				// The transform.parent setter keeps world position, so local position and scale
				// are reset afterwards to fit the row into the table.
				teamUnItem.transform.parent = table.transform;
				
				teamUnItem.SetActive(true);
				teamUnItem.transform.localPosition = Vector3.zero;
				teamUnItem.transform.localScale = Vector3.one;
				
				showTeamUIList.Add(teamUnItem.transform);
			}
			
			table.repositionNow = true;
		}
	}
	
	void ShowInfoAboutTeam()
	{}
	
	void ClickBtn_Leave()
	{
		teamModel.notifyfunction("SendLeaveTeamRequest",null);		
	}

	/// <summary>
	/// Besides asking the model to start, this finishes whichever guide Start launched, if its flag
	/// is still set. NG_MAX means Start launched none.
	/// </summary>
	void ClickBtn_StartWar()
	{
		
		teamModel.notifyfunction("SendStartToTeamWar",null);
		
		
		// 更新教学认证
		// 隐藏限时活动的教学小手指
		if (m_NewGuidelines != NewGuidelines.NG_MAX) 
		{
			bool guide = Guide_Model.guide_num[(int)m_NewGuidelines];
			if (guide)
			{
				GuideManage.GetInterface().CloseGuide(m_NewGuidelines);
				NewGuidanceManage.GetInterface().nofityFinishGuide(m_NewGuidelines);
				NewGuidanceManage.GetInterface().notifyDisplayEffect(m_UnlockList, false);
			}
		}
		
	}

	void ClickBtn_StopWar()
	{
		teamModel.notifyfunction("SendCancleStartToTeamWar",null);
	}

	void ClickBtn_Create()
	{
		teamModel.notifyfunction("SendCreateTeamRequest",null);		
	}

	
	void ClickBtn_JoinTeam(GameObject obj)
	{
		TeamOneUIItem ontTm = obj.GetComponent<TeamOneUIItem>();
		
		if(ontTm != null)
		{
			GM_TeamInfo team = ontTm.GetCurTeam();
			
			// Full teams of four are ignored here, matching the four member slots.
			if(team.players.Count < 4)
			{
				teamModel.notifyfunction("SendJoinTeamRequestWhenInAlso",team.teamID);
			}
		}
	}
	
	
	/// <summary>
	/// Opens the option panel for a member slot, but only while the player has a team. Counts
	/// decide panel heights: count starts at 1 for the friend button and adds kick for a captain
	/// and check when unlocked. count1 starts at 1 and adds invite-all for a captain and invite-NPC
	/// for a captain in a Devil or Larful dungeon.
	/// </summary>
	void Click_CheckPlayer(GameObject obj)
	{
		GM_TeamInfo myself = mTeamManager.FindMyTeam();
		
		if(myself == null)
		{
			return;
		}
		
		TeamMemberItem memItem = obj.GetComponent<TeamMemberItem>();
		
		if(memItem != null)
		{
			Rest_OtherUI.gameObject.SetActive(teamModel.TeamType != teamType.UnionFB);
			Rest_GuildUI.gameObject.SetActive(teamModel.TeamType == teamType.UnionFB);
			
			bool bACaption = mTeamManager.AmICaption();
			int count = 1;//好友按钮
			int count1 = 1;
			
			if(btn_KictPlayer != null)
			{
				btn_KictPlayer.gameObject.SetActive(bACaption);
			}
			
			if(btn_InvideAll != null)
			{
				btn_InvideAll.gameObject.SetActive(bACaption);
			}
			
			if(btn_InvideAllGuild != null)
			{
				btn_InvideAllGuild.gameObject.SetActive(bACaption);
			}
			
			if(btn_InvideNPC != null)
			{
				btn_InvideNPC.gameObject.SetActive((bACaption && (teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.LarfulFB)) ? true : false);
			}
			
			if(btn_CheckPlayer != null)
			{
				btn_CheckPlayer.gameObject.SetActive(bUnlockCheckPlayer);
			}
			
			if(bACaption)
			{
				count++;
				count1++;
			}
			
			if(bUnlockCheckPlayer)
			{
				count ++;
			}
			
			if(bACaption)
			{
				if(teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.LarfulFB)
				{
					count1 ++;
				}
			}
			
			
			// Height is 50 per button plus 24; a captain with check unlocked gets count 3, so 50 *
			// 3 + 24 = 174.
			if(btnBack != null)
			{
				Vector3 scale = btnBack.transform.localScale;
				btnBack.transform.localScale = new Vector3(scale.x, (50 * count + 24), scale.z);
			}
			
			if(btnBack2 != null)
			{
				Vector3 scale = btnBack2.transform.localScale;
				btnBack2.transform.localScale = new Vector3(scale.x, (50 * count1 + 24), scale.z);
			}
			
			if(btnListTable != null)
			{
				btnListTable.repositionNow = true;
			}
			
			curplayer = memItem.CurPlayer();
			
			// The panel depends on the slot. A member with isRoot 1 opens the kick panel, for
			// captains only. Another player opens the player panel, and the local player opens the
			// leader panel. An empty slot opens the rest panel.
			if(curplayer != null)
			{
				if(curplayer.isRoot == 1)
				{
					if(bACaption)
					{
						if(panelKictNPCOP != null)
						{
							panelKictNPCOP.gameObject.SetActive(true);
						}
						
						SetOPPanelPos(panelKictNPCOP, obj.transform.localPosition);
						
						if(MaskUI != null)
						{
							MaskUI.gameObject.SetActive(true);
						}
					}
				}
				else
				{
					if(curplayer.roleID != FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
					{
						if(panelPlayerLocOP != null)
						{
							panelPlayerLocOP.gameObject.SetActive(true);
						}
						
						SetOPPanelPos(panelPlayerLocOP, obj.transform.localPosition);
						
						if(MaskUI != null)
						{
							MaskUI.gameObject.SetActive(true);
						}
					}
					else
					{
						if(panelLeaderOP != null)
						{
							panelLeaderOP.gameObject.SetActive(true);
						}
						
						SetOPPanelPos(panelLeaderOP, obj.transform.localPosition);
						
						if(MaskUI != null)
						{
							MaskUI.gameObject.SetActive(true);
						}
					}
				}
			}
			else
			{
				if(panelRestLocOP != null)
				{
					panelRestLocOP.gameObject.SetActive(true);
				}
				
				SetOPPanelPos(panelRestLocOP, obj.transform.localPosition);
				
				if(MaskUI != null)
				{
					MaskUI.gameObject.SetActive(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Only x moves: the panel is placed 380 units left of the clicked slot and keeps its own y and
	/// z.
	/// </summary>
	void SetOPPanelPos(Transform uiPanel, Vector3 pos)
	{
		uiPanel.localPosition = new Vector3(pos.x - 380.0f, uiPanel.localPosition.y, uiPanel.localPosition.z);
	}
	
	/// <summary>
	/// Common exit for every option: clears the selection and hides all four panels and the mask.
	/// </summary>
	void ClickBtn_Mask()
	{
		curplayer = null;
		
		if(panelLeaderOP != null)
		{
			panelLeaderOP.gameObject.SetActive(false);
		}
		
		if(panelPlayerLocOP != null)
		{
			panelPlayerLocOP.gameObject.SetActive(false);
		}
		
		if(panelRestLocOP != null)
		{
			panelRestLocOP.gameObject.SetActive(false);
		}
		
		if(panelKictNPCOP != null)
		{
			panelKictNPCOP.gameObject.SetActive(false);
		}
		
		if(MaskUI != null)
		{
			MaskUI.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Leaving the window while in a team first sends a leave request, so closing it also leaves
	/// the team.
	/// </summary>
	void CloseWindow()
	{
		if(mTeamManager != null)
		{
			GM_TeamInfo team = mTeamManager.FindMyTeam();
			
			if(team != null)
			{
				teamModel.notifyfunction("SendLeaveTeamRequest",null);
			}
		}
		
		GTWindow wd = this;
		GTWindowManager.CloseWindow(ref wd);
	}
	
	void ClickBtn_InvideAll() 
	{
		GM_TeamInfo myself = mTeamManager.FindMyTeam();
		
		if(myself != null)
		{
			if(mTeamManager.IsCaption(myself))
			{
				// Invites are limited to one per five seconds; a faster click shows the wait
				// prompt and sends nothing.
				TimeSpan ts = DateTime.Now - Last_click_time;
				
				if( ts.TotalSeconds > 5d )
				{
					//sendMessage
					Last_click_time = DateTime.Now;
					
					// For team 12, dungeon 3, hard level 1, the payload is "#team12;3;1;".
					string msg = "#team" + myself.teamID + ";" + myself.fbtypeID + ";" + myself.hardlevel + ";";
					ChannelManage.GetInterface().sendOneTeamNofity(msg);
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("ChatUI SendSuccess Invide"));
				}
				else
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no tidy 0"));
				}
			}
		}
		
		// Runs whether or not anything was sent, so the panel always closes.
		ClickBtn_Mask();
	}

	void ClickBtn_InvideAllGuildMember() 
	{
		GM_TeamInfo myself = mTeamManager.FindMyTeam();
		
		if(myself != null)
		{
			if(mTeamManager.IsCaption(myself))
			{
				TimeSpan ts = DateTime.Now - Last_click_time;
				
				if( ts.TotalSeconds > 5d )
				{
					//sendMessage
					Last_click_time = DateTime.Now;
					
					string msg = "#team" + myself.teamID + ";" + myself.fbtypeID + ";" + myself.hardlevel + ";";
					ChannelManage.GetInterface().sendOneGuildNofity(msg);
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("ChatUI SendSuccess Invide"));
				}
				else
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no tidy 0"));
				}
			}
		}
		
		ClickBtn_Mask();
	}
	
	
	void ClickBtn_LeaveTeam()
	{
		
		teamModel.notifyfunction("SendLeaveTeamRequest",null);
		ClickBtn_Mask();
	}
	void ClickBtn_InvideFriend()
	{
		// The flag tells the model which invite list to open; this handler passes true and the
		// guild-member handler passes false.
		teamModel.notifyfunction("OpenTeamInvidPlayer",true);
		ClickBtn_Mask();
	}
	
	void ClickBtn_InvideSomeGuildMember()
	{
		teamModel.notifyfunction("OpenTeamInvidPlayer",false);
		ClickBtn_Mask();
	}
	
	void ClickBtn_InvideNPC()
	{
		teamModel.notifyfunction("SendWantAddNPC",null);
		ClickBtn_Mask();
	}
	
	void ClickBtn_CheckPlayer()
	{
		if(curplayer != null)
		{
			ViewProfileManager.GetInstance().OpenViewProfileUI((int)curplayer.roleID);
		}
		
		ClickBtn_Mask();
	}
	
	void ClickBtn_AddFriend()
	{
		if(curplayer != null)
		{
			if(FriendManager.GetInstance().JudgeIsMyFriendByPlayerId((int)curplayer.roleID) == true)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add friend 1"));
			}
			else {
				mFriendModel.notifyfunction("RequestAddFriend",(int)curplayer.roleID);
			}
		}
		
		ClickBtn_Mask();
	}
	
	/// <summary>
	/// A member with isRoot 1 needs a confirm dialog first, and the panels stay open until OK. On
	/// Cancel they and curplayer remain. Any other member is kicked at once.
	/// </summary>
	void ClickBtn_KictPlayer()
	{
		if(curplayer != null)
		{
			if(curplayer.isRoot == 1)
			{
				GTDialogManager.DialogBox(string.Empty,Localization.Localize("TeamUI KictNPC TipDes"), GTDialog.DialogStyle.OKCancel, ClickKictNPC);
			}
			else
			{
				teamModel.notifyfunction("SendKickOutRequest",curplayer.roleID);
				ClickBtn_Mask();
			}
			
		}
	}
	
	/// <summary>
	/// Reads curplayer when the dialog closes, so it depends on the selection still being set.
	/// </summary>
	void ClickKictNPC(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
			teamModel.notifyfunction("SendKickOutRequest",curplayer.roleID);
			ClickBtn_Mask();
		}
	}
	
	/// <summary>
	/// Same handler for the kick button on the isRoot panel, so both paths share the dialog rule.
	/// </summary>
	void ClickBtn_KictNPC()
	{
		ClickBtn_KictPlayer();
	}
	
	void UpdateGetInviteInfo(RequestTeamData tempdata)
	{		
		// Invites for the team the player is already in are dropped before any entry is created.
		if(tempdata != null && mTeamManager != null)
		{
			GM_TeamInfo myself = mTeamManager.FindMyTeam();
			
			if(myself != null && tempdata.team_id == myself.teamID)
			{
				return;
			}
		}
		
		if(templeteInvideMsg != null)
		{
			GameObject invideU = Instantiate(templeteInvideMsg) as GameObject;
			
			InvideMsgTeamItem invideItem = invideU.GetComponent<InvideMsgTeamItem>();
			
			invideItem.SetInvideData(tempdata);
			
			invideU.transform.parent = tableMsg.transform;
			
			invideU.transform.localPosition = Vector3.zero;
			invideU.transform.localScale = Vector3.one;
			
			invideU.gameObject.SetActive(true);
			
			//显示特殊 战队也显示
			if(tempdata != null && mTeamManager != null)
			{
				GM_TeamInfo myself = mTeamManager.FindMyTeam();
				
				if(myself != null && tempdata.team_id == myself.teamID)
				{
					Transform tmpT = invideU.transform.Find("Label_Btn");
					if(tmpT != null)
					{
						tmpT.gameObject.SetActive(false);
					}
				}
			}
			
			msgUIList.Add(invideItem);
		}
		
		tableMsg.repositionNow = true;
		
		// Oldest entries sit at index 0, so with MaxMsgNum 20 the 21st invite removes the first
		// one.
		while (msgUIList.Count > MaxMsgNum) 
		{
			InvideMsgTeamItem uiItem = msgUIList[0];
			
			uiItem.gameObject.SetActive(false);
			uiItem.transform.parent = null;
			Destroy(uiItem.gameObject);
			
			msgUIList.RemoveAt(0);
		}
		
		tableMsg.repositionNow = true;
	}
	
	/// <summary>
	/// Seconds left in the war countdown, taken from the broadcast and lowered once per
	/// OneSecondPass.
	/// </summary>
	private int remainTime = 0;
	
	/// <summary>
	/// Threshold in seconds; once remainTime reaches it, the button darkens and the mask blocks the
	/// window.
	/// </summary>
	private int lockTime = 0;
	
	/// <summary>
	/// Chooses between Start and Stop for a captain in CheckShowBtnState.
	/// </summary>
	private bool bStartWarCount = false;
	
	private string remainDes = string.Empty;
	
	/// <summary>
	/// NG_MAX marks that Start launched no guide; the unlock entry is passed to the guidance
	/// manager when that guide finishes.
	/// </summary>
	private NewGuidelines m_NewGuidelines = NewGuidelines.NG_MAX;
	private SYSTEM_UNLOCK_LIST m_UnlockList = SYSTEM_UNLOCK_LIST.NPG_COUNT;
	
	/// <summary>
	/// Handles the start broadcast: it stores the countdown and lock times, shows the label, flips
	/// the captain's button to Stop, and starts a tick that first runs one second later.
	/// </summary>
	void UpdataStartCountToWar(GM_BrocastStarCutDown result)
	{
		bStartWarCount = true;
		
		remainTime = result.cutdownTime;
		
		lockTime = result.lockTime;
		
		if(Label_Count != null)
		{
			Label_Count.gameObject.SetActive(true);
			
			Label_Count.text = string.Format(remainDes, remainTime);
		}
		
		CheckShowBtnState();
		
		bCountint = true;
		
		InvokeRepeating("OneSecondPass", 1f, 1f);
	}
	
	/// <summary>
	/// True while the repeating tick is running; CheckShowBtnState reads it to stop the countdown
	/// when the team disappears.
	/// </summary>
	private bool bCountint = false;
	
	/// <summary>
	/// Each tick lowers remainTime by one. For a cutdown of 10 and lock time 3, the seventh tick
	/// reaches 3 and locks the window. The eleventh tick reaches -1, stops the repetition and hides
	/// the label.
	/// </summary>
	void OneSecondPass()
	{
		// Without a team the countdown ends at once and the button colour is restored.
		if(mTeamManager.FindMyTeam() == null)
		{
			CancelInvoke("OneSecondPass");
			
			Label_Count.gameObject.SetActive(false);
			
			if(imgBtn != null)
			{
				imgBtn.color = Color.white;
			}
			
			bCountint = false;
			
			return;
		}
		
		remainTime -= 1;
		
		if(remainTime <= lockTime)
		{
			if(imgBtn != null)
			{
				imgBtn.color = Color.black;
			}
			
			if(MaskUI != null)
			{
				MaskUI.gameObject.SetActive(true);
			}
		}
		
		if(Label_Count != null)
		{
			if(remainTime < 0)
			{
				CancelInvoke("OneSecondPass");
				bCountint = false;
				Label_Count.gameObject.SetActive(false);
			}
			
			Label_Count.text = string.Format(remainDes, remainTime);
		}
	}
	
	/// <summary>
	/// Cancels the countdown, hides the mask and label, and puts the captain's button back to Start
	/// before stopping the tick.
	/// </summary>
	void UpdataCancleStartCountToWar()
	{
		bStartWarCount = false;
		
		if(MaskUI != null)
		{
			MaskUI.gameObject.SetActive(false);
		}
		
		if(Label_Count != null)
		{
			Label_Count.gameObject.SetActive(false);
		}
		
		CheckShowBtnState();

		CancelInvoke("OneSecondPass");
	}
}
