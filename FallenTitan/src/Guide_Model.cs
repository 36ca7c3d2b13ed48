/*
 * The guide model loads the game's feature-unlock table and the beginner-guide state, then pushes
 * changes to the views. At login, `FindAllFuntionId` reads every row of `type_systemfunction` from
 * the local `game.db` into the static `m_unLock` tree and into `allFunSysList`. Only then does it
 * ask the server for unlocked systems (11156). That reply marks systems open and triggers the
 * request for guides (11150), whose reply sets `guide_num` marks and effect flags. Later server
 * notices unlock, close or start single systems and guides, each forwarded to views by name
 * through `updateView`. Static helpers let other code ask whether a system is unlocked or a guide
 * is pending.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class Guide_Model : BaseModel {

	public static UnLockSystem m_unLock;
	/// <summary>
	/// Indexed directly by the server's guide index. Its size is 100, so a larger index throws in
	/// `OnRecvMessage`, while `GetHasGuide` checks bounds.
	/// </summary>
	static public bool[] guide_num; 
	
	/// <summary>
	/// The same command array is registered in `InitNet` and unregistered at logout.
	/// </summary>
	int[] COMMDS = {
		11157, 
		11155, 
		11159,
		11151,
		11153,
		11154,
		11166,
	};
	
	public Guide_Model():base(Model_Type.Model_Guide)
	{
	}

	/// <summary>
	/// A flat id-to-system map. It holds objects separate from those in `m_unLock`, so a flag set
	/// on one is not seen on the other. `setAllFuntionState` marks both.
	/// </summary>
	static public Dictionary<int, UnLockSystem> allFunSysList = new Dictionary<int, UnLockSystem>();
	void Start()
	{
		base.Start();
		// The models are made anew at each login, after the city's views left the manager holding
		// the cleared one (or none): the next GetInterface takes this one.
		NewGuidanceManage.GetInterface().DestoryNewGuidance();
		InitNet ();
		// Fresh guide marks and an empty root tree, filled later by `FindAllFuntionId` at login.
		guide_num = new bool[100];
		m_unLock = new UnLockSystem(-1,-1,string.Empty,-1,-1,-1);
	}
	
	void InitNet()
	{
		FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (_client == null)
			return;
		// Without a logic client, this returns before `InitCampaign`, so the four main-menu
		// buttons get no handlers.
		_client.RegisterMessageHandler(COMMDS, new OnRecvMessageDelegate(OnRecvMessage));
		InitCampaign ();
	}
	
	void InitCampaign()
	{
		UIMain.getInstance().registerButtonClick (SYSTEM_UNLOCK_LIST.NPG_FIGHT,OpenCampaign);
		UIMain.getInstance().registerButtonClick (SYSTEM_UNLOCK_LIST.NPG_ELITECOPY,OpenEliteCopy);
		UIMain.getInstance().registerButtonClick (SYSTEM_UNLOCK_LIST.NPG_MAGICCOPY,OpenMageCopy);
		UIMain.getInstance().registerButtonClick (SYSTEM_UNLOCK_LIST.NPG_MAP,OpenMap);
	}	
	void OpenMap()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(s, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChooseFB));
    }
	void OpenCampaign()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(s, "ui/scene_main/Campaign", GTWindow.WindowLayer.SubWindow, typeof(CampaignUIWindow));
    }
	
	void OpenEliteCopy()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(s, "ui/scene_chooseFB/elite", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsElite));
	}
	
	void OpenMageCopy()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // Opens the same window type as the elite copy, with a different prefab path.
        ZalveFen.GTWindowManager.OpenWindow(s, "ui/scene_chooseFB/Prince", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsElite));
    }
	
	public override void OnPlayerLogin ()
	{
        // These are rebuilt only after logout has nulled `m_unLock`. On a first login after
        // `Start`, the existing arrays are kept.
        if(m_unLock == null)
        {   
			guide_num = new bool[100];
			m_unLock = new UnLockSystem(-1,-1,string.Empty,-1,-1,-1);
        }
        FindAllFuntionId();
	}

	public override void OnPlayerLogout ()
	{   
		NewGuidanceManage.GetInterface().DestoryNewGuidance();
		ChannelManage.GetInterface().is_loading_model = false;
		// From here until the next login, `SystemIsUnlock` returns false for every id.
		m_unLock = null;
		FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (_client == null)return;
		_client.UnRegisterMessageHandler(COMMDS, new OnRecvMessageDelegate(OnRecvMessage));
	}
	
	//when the player is login the client is request all function state
	void requestUnLockSystemList()
	{
		FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (_client == null)
			return;
		_client.SendMessageEmpty(11156);
	}
    
    void requestNowGuide()
    {
		FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (_client == null)
			return;
		_client.SendMessageEmpty(11150);
	}

	void requestFinishGuide(int type)
	{
		FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (_client == null)
			return;
		PBMessage.GM_Request request = new PBMessage.GM_Request();
		// The request field carries the guide index.
		request.request = type;
		_client.SendProtoBuf<PBMessage.GM_Request>(11152,request);
	}

    //all recv message of function from server notify
    void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket pack)
	{
		switch ((GameMessage)pack.command)
		{   
			case GameMessage.GM_UNLOCKSYSTEMLIST_RETURN:
				 PBMessage.GM_UnlockSystemList lock_list = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_UnlockSystemList>(pack);
				 setAllFuntionState(lock_list);
				 // Guides are requested only after the unlock states are applied.
				 requestNowGuide();
				break;

			case GameMessage.GM_UNLOCKSYSTEM://notify a new function level to unlock
				PBMessage.GM_UnlockSystem unlockSys = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_UnlockSystem>(pack);
				UnLockSystem sys = m_unLock.GetNowTypeSystem(unlockSys.enumID);
				if(sys==null)
				{
					return;	
				}
				// Both flags are set before any view hears of the unlock.
				sys.is_showEffect = true;
				sys.is_open = true;
				updateView("UpdataOneSysUnlock",unlockSys);
				// An `isSpecialEffect` of 0 adds the system straight to the menu, and 1 plays the
				// `openOneFuntion` animation. Any other value only sends `UpdataOneSysUnlock`.
				if(unlockSys.isSpecialEffect == 0){
					if(NewGuidanceManage.GetInterface().addOne != null)
					{
						NewGuidanceManage.GetInterface().addOne(sys);
					}
					return;
				}
				
				if(unlockSys == null || unlockSys.isSpecialEffect == 1){
				     updateView("openOneFuntion", unlockSys);	
				}
				break;
			case GameMessage.GM_SIGLESYSTEMUNLOCKSTATE_RETURN://now is never use
				break;
            case GameMessage.GM_GET_NEWPLAYERGUIDE_RETURN://get the all guide of already finish
				PBMessage.GM_Guides guides = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Guides>(pack);
				foreach (GM_Guide g in guides.guides)
				{
					guide_num[g.guideindex] = true;
					// A `systemindex` of 0 means the guide has no linked system.
					if(g.systemindex == 0)
					{
						continue;
					}
					UnLockSystem u = m_unLock.GetNowTypeSystem(g.systemindex);
					if(u != null)
					{
						u.is_showEffect = true;
					}
				}
			      // Sent once, after every guide in the list is applied.
			      updateView("DisplayRightMenu",null);
				break;
			case GameMessage.GM_NEWGUIDE_INDEX_NOTIFY://notify next nees guidance fuction be triggered(CG: shopping mall SKILL:)
				PBMessage.GM_Guide guide_data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Guide>(pack);
				guide_num[guide_data.guideindex] = true;
				if(guide_data.systemindex == 0)
				{
					// With no linked system, the guide mark is set but no view hears of it.
					return;
				}
				UnLockSystem sys1 = m_unLock.GetNowTypeSystem(guide_data.systemindex);
				if(sys1 != null)
				{
					sys1.is_showEffect = true;
					NewGuidanceManage.GetInterface().notifyDisplayEffect((SYSTEM_UNLOCK_LIST)sys1.m_Id,true);
				}
				updateView("startOneGuide",guide_data.guideindex);
				break;

			case GameMessage.GM_SYSTEM_LOCK_STATE_NOTIFY://refresh one system function when some logic will be add!
				PBMessage.GM_SyetemState state = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_SyetemState>(pack);
				updateView("removeOneFunction",state);
				break;


			case GameMessage.GM_FINISH_NEWPLAYERGUIDE_RETURN:
				PBMessage.GM_Request req = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Request>(pack);
				// A result of 1 is success, and any other value shows the failure text.
				if(req.request == 1)
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,"Guide Success!!!");
				}else
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,"Guide Faill!!!");
				}
				break;
			default:
				break;	
		}
	}       
	
	//set all function already open
	void setAllFuntionState(GM_UnlockSystemList lock_list)
	{
		if(lock_list.enumID != null)
		{
			// Each id is marked open in both stores. Ids missing from the local table are skipped
			// silently.
			for(int i = 0;i < lock_list.enumID.Count;i++)
			{
				int one_id = lock_list.enumID[i];
				if(allFunSysList.ContainsKey(one_id)){
					UnLockSystem us = allFunSysList[one_id];
					if(us != null){
						us.is_open = true;
					}
				}

				UnLockSystem single = m_unLock.GetNowTypeSystem(one_id);
				if(single != null)
				{
				  single.is_open = true; 
				}
			}
		}
        // Runs even when the list is null, so views always refresh after the reply.
        LimitedActivityManager.GetManager().StartAddLoalTips();
		updateView("UpdataAllSysLockInfo",null);
	}
	
	//read all function detail from local sql
	void FindAllFuntionId()
	{
		LocalConifg local_data = LocalConifg.getInstance();
		bool is_open = local_data.open("game.db");
		if(!is_open)
		{
			// Failing to open only logs. The query result below decides whether loading continues.
			Helper.LogError("open local db failed");
		}
		localItem item = null;
		string sql = "select * from type_systemfunction;";
		is_open = local_data.getLocalItem(sql,out item);
		if(item == null)
		{
			Helper.LogError("game.db not find type_systemfunction!!!");
			return;
		}
		
		allFunSysList.Clear();
		List<UnLockSystem> list = new List<UnLockSystem>();
		for(;item.read();)
		{
			int id = item.getByColumnName("id", -1);
			string name = item.getByColumnName("name",string.Empty);
			int parentId = item.getByColumnName("parentid",-1);
			int position = item.getByColumnName("gradeposition", -1);
			int gradetier = item.getByColumnName("gradetier",-1);
			int unblock = item.getByColumnName("unlocklevel",-1);
			// Rows the tree rejects on the first pass are retried once, in read order, after all
			// rows are in. The retry result is not checked, so a row rejected twice stays only in
			// `allFunSysList`.
			bool is_succ_add = m_unLock.AddOneLockSystem(id,parentId,name,position,gradetier,unblock);
			if(!is_succ_add)
			{
				UnLockSystem one_sys = new UnLockSystem(id,parentId,name,position,gradetier,unblock);
				list.Add(one_sys);
			}
			UnLockSystem temp_sys = new UnLockSystem (id,parentId,name,position,gradetier,unblock);
			// `Dictionary.Add` throws if the table holds a duplicate id.
			allFunSysList.Add(id,temp_sys);
		}
		
		for(int i = 0;i < list.Count;i++)
		{
			UnLockSystem sys = list[i];
			m_unLock.AddOneLockSystem(sys.m_Id,sys.m_parentId,sys.m_name,sys.m_position,sys.m_gradetier,sys.unlocklevel);
		}
		item.close();
		// Asked only after the table is loaded, so the reply's ids find their systems.
		requestUnLockSystemList();
	}
    static public bool GetHasGuide(NewGuidelines guide)
    {
		int ty = (int)guide;
		// Returns false before the first init and for any index past the array.
		if(guide_num != null && guide_num.Length > ty)
		{
			return guide_num[ty];
		}
		return false;
	}
    
    static public bool SystemIsUnlock(SYSTEM_UNLOCK_LIST sys,bool showMessage)
    {
		int ty = (int)sys;
		return SystemIsUnlock(ty,showMessage);
	}

	static public bool SystemIsUnlock(int id,bool showMessage)
	{
		if(m_unLock == null)
		{
			return false;
		}
		UnLockSystem system = null;
		if(system == null)
		{
			system = m_unLock.GetNowTypeSystem(id);
		}
		// An id missing from the table counts as unlocked. A known but closed system returns false
		// and can show the localized lock message, with its unlock level as the format argument.
		if(system == null)
		{
			return true;
		}
		if(system.is_open)
		{
			return true;
		}
		if(showMessage)
		{
			string message = string.Format(Localization.Localize("system LockInLevel"),system.unlocklevel);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,message);
		}
		return false;
	}
	
	static public UnLockSystem GetCurSysUnlock(SYSTEM_UNLOCK_LIST buttontype)
	{
		// The indexer throws `KeyNotFoundException` if the type is not in the loaded table.
		UnLockSystem sys = allFunSysList[(int)buttontype];
		return sys;
	}

    private void ClickMainUIFunNeedSave(SYSTEM_UNLOCK_LIST m_ButtonType)
    {
        // Five types are excluded. Any other button sends its id with command 22190.
        if (m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_SYSTEM && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_VIP && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_EQUIP && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_FREETRIED && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_TASK)
        {
            GM_EnterSystemData smallguide = new GM_EnterSystemData();
            smallguide.systemid = (int)m_ButtonType;
            FallenTitan.FTGameClient _client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
            _client.SendProtoBuf<GM_EnterSystemData>(22190, smallguide);
        }
    }
}
