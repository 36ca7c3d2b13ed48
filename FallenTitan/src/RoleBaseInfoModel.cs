/*
 * Keeps the local player's role data in step with the server and the UI. On Start it registers
 * OnRecvMessage for the ids in COMMANDS on the logic client and subscribes to HP, MP and name
 * events. Incoming packets are deserialized, written into FTPlayerLocal.roleInfo and pushed to
 * views through updateView under keys such as RoleBaseInfoChange. Show_Attri_Change carries state
 * between packets: an int32 change to any property other than 2 sets it, and the next fight-data
 * packet passes it on and clears it. The class also sends pause, cancel-pause, wait and VIP
 * requests and opens role windows.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class RoleBaseInfoModel: BaseModel {
	public delegate void UpdateMutableDelegate(int max,int current);
	
	private  FTGameClient				client;
	/// <summary>
	/// The same array is given to register and unregister, so both calls cover the same command
	/// ids.
	/// </summary>
	private  static int[]				COMMANDS = 
	{
		10700,
		10701,
		10702,
		10708,
		10705,
		10706,
		10401,
		10714,
		10715,
		10718,
		10720,
		10719,
		10721,
		10717,
		522,
		110251,
		110253,
	};

	public RoleBaseInfoModel() : base(Model_Type.Model_RoleBaseInfo)
	{
	}
	
	public void registerBloodDelegate(UpdateMutableDelegate del)
	{

	}

    /// <summary>
    /// Set to true by an int32 change to any property other than 2, and to false by property 2 and
    /// after each fight-data packet; it is passed as the second argument of CompareFightData.
    /// </summary>
    bool Show_Attri_Change;

    //客户端注册部分
    //应该被调用的顺序是 Awake->OnEnable->Start 
	void Start () {
		base.Start();
		ModelID = Model_Type.Model_RoleBaseInfo;
		// The client stored here is the one OnDestory later uses to unregister the handlers.
		InitNetWorkCommand();
		// Each of these four subscriptions passes the local player as a third argument, and
		// OnDestroy unregisters each one with the same handler.
		ClientEvent.singleton().registerEvent(EventId.HpChange, HpChange, FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.MaxHpChange, MaxHpChange, FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.MpChange, MpChange, FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.MaxMpChange, MaxMpChange, FTPlayerLocal.Instance());

        // The equip button opens the bag window, which is given OpenOutfitCloth as its callback.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP, ForOpenOutfitUi);
        Show_Attri_Change = false;
        ClientEvent.singleton().registerEvent(EventId.RoleNameChange,UpdateName);
	}

	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, HpChange);
		ClientEvent.singleton().unregisterEvent(EventId.MaxHpChange, MaxHpChange);
		ClientEvent.singleton().unregisterEvent(EventId.MpChange, MpChange);
		ClientEvent.singleton().unregisterEvent(EventId.MaxMpChange, MaxMpChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleNameChange,UpdateName);
    }

    void UpdateName(EventId eve,EventBase eveData)
    {
        // Only a rename of the local player is copied into roleInfo; renames of other characters
        // are ignored.
        if (eveData.ch == FTPlayerLocal.Instance() && (Player)eveData.ch == FTPlayerLocal.Instance())
        {
            FTPlayerLocal.roleInfo.m_Name = eveData.ch.roleName;
        }
    }



    void ForOpenOutfitUi()
    {
        GTScene Scene = FTCharacterManager.GetManager().GetScene();
        // OpenOutfitCloth is passed as the callback, and it opens the outfit window as a second
        // sub window.
        GTWindowManager.OpenWindow(Scene, "ui/scene_role_info/bagui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenOutfitCloth);
    }

    void openwindow()
    {
        GTScene Scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(Scene, "ui/scene_role_info/ui", GTWindow.WindowLayer.Window, typeof(FTWindowSmithy));
    }

    void OpenOutfitCloth(GTWindow wind) {
        GTScene Scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(Scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }

	// Use this for initialization
	void Awake () {
		ModelID = Model_Type.Model_RoleBaseInfo;
	}
	
	//初始化网络命令监听
	private void InitNetWorkCommand()
	{
		// If the logic client is null, no handler is registered and SendVipCommand and OnDestory
		// do nothing.
		client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

    void  OnDestory()
	{
		if(client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	public void SendVipCommand()
	{
		if(client != null)
		{
			client.SendMessageEmpty(10400);
		}
	}

	void DiePausePlay()
	{
		GM_FBWaitRequest req = new GM_FBWaitRequest();
        // The wait and pause requests fetch the logic client again rather than using the stored
        // field.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		req.waitTime = 360;
        client.SendProtoBuf<GM_FBWaitRequest>(100061, req);
	}

	void SendPausePlay(int fbid)
	{
		GM_PauseGameRequest req = new GM_PauseGameRequest();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		req.m_FBid = fbid;
        client.SendProtoBuf<GM_PauseGameRequest>(110250, req);
	}
	
	void CancelPausePlay(int fbid)
	{
		GM_PauseGameRequest req = new GM_PauseGameRequest();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		req.m_FBid = fbid;
        client.SendProtoBuf<GM_PauseGameRequest>(110252, req);
	}

	//客户端收消息的处理
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
        // The packet's command number is cast to GameMessage; commands that have no case are
        // ignored.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
			case GameMessage.GM_NOTIFY_CHANGE_int32:
			{
				ProcessCommonChangeInt32(packet);
				break;
			}
			case GameMessage.GM_NOTIFY_CHANGE_float:
			{
				ProcessCommonChangeFloat(packet);
				break;
			}
			case GameMessage.GM_NOTIFY_CHANGE_LONG64:
			{
				ProcessCommonChangeLong(packet);
				break;
			}
			case GameMessage.GM_NOTIFY_CHANGE_xstring:
			{
				ProcessCommonChangeString(packet);
				break;
			}
			case GameMessage.GM_NOTIFY_FIGHTVAL_CHANGE:
			{
                GM_UPDATEFightVal req = FTGameClient.DeserializeProtoBuf<GM_UPDATEFightVal>(packet);
				// The fight value goes through the same ForChangeValue path as other properties,
				// under index 13, and the view is then refreshed.
				FTPlayerLocal.roleInfo.ForChangeValue(13, req.fightval);
				updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
				break;
			}
			case GameMessage.GM_NOTIFY_FIGHTDATA_CHANGE:
			{
				ProcessFightData(packet);
				break;
			}
            case GameMessage.GM_ROLE_BASEINFO_RETURN:
                {
                    GM_CheckRoleInfo req = FTGameClient.DeserializeProtoBuf<GM_CheckRoleInfo>(packet);

                    //玩家信息，可以主控，也可以用于查看其他玩家资料（PK角色）
                    if (req.id == FTPlayerLocal.roleInfo.m_RoleID)
                    {
                        FTPlayerLocal.Instance().parseRoleBaseInfo(req);
                        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
                    }
                    break;
                }
			case GameMessage.GM_PAUSEGAME_RETURN:
			{
				ProcessPauseResult(packet);
				break;
			}
			case GameMessage.GM_CANCELPAUSEGAME_RETURN:
			{
				ProcessCancelPauseResult(packet);
				break;
			}
		}
	}

	private void ProcessFightData(GTNetPacket packet)
	{
        GM_FightDataChangeNotify response = FTGameClient.DeserializeProtoBuf<GM_FightDataChangeNotify>(packet);
        if (response != null)
        {
            // The flag read here was set by an earlier int32 change; it is reset below whether or
            // not the packet deserialized.
            FTPlayerLocal.roleInfo.CompareFightData(response, Show_Attri_Change);
        }
        Show_Attri_Change = false;
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
	}
	
	private void ProcessCommonChangeInt32(GTNetPacket packet)
	{
        GM_Commonint32ChangeNotify notify = FTGameClient.DeserializeProtoBuf<GM_Commonint32ChangeNotify>(packet);
        if (notify != null)
        {
			FTPlayerLocal.roleInfo.ForChangeValue(notify.property, (float)notify.value);
        }
		updateView("RoleBaseInfoChange",FTPlayerLocal.roleInfo);

        //升级
		if(notify.property == 2)
		{
			updateView("RoleLVUp",null);
            if(FTPlayerLocal.roleInfo.m_Level != 1)
                FTPlayerLocal.Instance().lvUp();
            Show_Attri_Change = false;//只有等级变化才重新刷新主界面显示信息
            ClientEvent.singleton().sendEvent(EventId.LocalPlayerLvUp, new EventBase());
            FTPlayerLocal.Instance().lv = FTPlayerLocal.roleInfo.m_Level;
            FTPlayerLocal.Instance().stop();
		}
		else
		{
            Show_Attri_Change = true;
		}
		// Views listening on UpDateRole_Info receive roleInfo after every int32 change, whether or
		// not the level changed.
		broadcastRoleInfor();
	}
	
	private void ProcessCommonChangeFloat(GTNetPacket packet)
	{
        GM_CommonfloatChangeNotify notify = FTGameClient.DeserializeProtoBuf<GM_CommonfloatChangeNotify>(packet);
        if (notify != null)
        {
            // Float changes refresh only RoleBaseInfoChange; unlike int32 and long changes, they
            // do not broadcast UpDateRole_Info.
            FTPlayerLocal.roleInfo.ForChangeValue(notify.property, notify.value);
		}
		
		updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
	}
	
	private void ProcessCommonChangeLong(GTNetPacket packet)
	{
        GM_CommonLONG64ChangeNotify notify = FTGameClient.DeserializeProtoBuf<GM_CommonLONG64ChangeNotify>(packet);
        if (notify != null)
        {
            FTPlayerLocal.roleInfo.ForChangeValue(notify.property, notify.value);
        }
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);

		broadcastRoleInfor();
	}
	
	private void ProcessCommonChangeString(GTNetPacket packet)
	{
		
	}
	private void RequestRoleBaseInfo()
	{
		updateView("RoleBaseInfoChange",FTPlayerLocal.roleInfo);
	}
	
	private void UpdateMainViewInform(bool show)
	{
		updateView("UpdateMainViewInform",show);
	}

    public void broadcastRoleInfor()
    {
        updateView("UpDateRole_Info", FTPlayerLocal.roleInfo);
    }

	public  void HpChange(EventId eve, EventBase eveData)
	{
		// HP events for other characters cause no refresh.
		if(eveData.ch == FTPlayerLocal.Instance())
		{
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
		}
		else
		{

		}
	}
	public  void MaxHpChange(EventId eve, EventBase eveData)
	{
		if(eveData.ch == FTPlayerLocal.Instance())
		{
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
		else
		{
			
		}
	}
	public  void MpChange(EventId eve, EventBase eveData)
	{
		// The event is cast to CharacterIntEvent before ch is read, so this handler relies on that
		// event type.
		if(((CharacterIntEvent)eveData).ch == FTPlayerLocal.Instance())
		{
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
		else
		{
			
		}
	}
	public  void MaxMpChange(EventId eve, EventBase eveData)
	{
		if(eveData.ch == FTPlayerLocal.Instance())
		{
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
		else
		{
			
		}
	}
	
	//客户端收消息的处理
	private void ProcessPauseResult(GTNetPacket packet)
	{
        GM_PauseGameResult notify = FTGameClient.DeserializeProtoBuf<GM_PauseGameResult>(packet);
        
		updateView("Pausepay", notify.m_Result);
	}
	
   	private void ProcessCancelPauseResult(GTNetPacket packet)
	{
        // Pause and cancel-pause replies share GM_PauseGameResult and differ only in the view key
        // their result is sent under.
        GM_PauseGameResult notify = FTGameClient.DeserializeProtoBuf<GM_PauseGameResult>(packet);
        
		updateView("CanclePausePlay", notify.m_Result);
	}
}
