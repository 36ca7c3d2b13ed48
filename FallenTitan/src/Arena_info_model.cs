/*
 * Client-side state for the arena ladder, its honor shop and its ladder score shop. It sends
 * requests to the logic server and decodes the replies, then passes the results to the arena
 * window through updateView under string keys. Start sets it up by registering the COMMANDS
 * handler, the ladder unlock button and the scene-entered event. Login then asks for statue data
 * and score-shop data. OnRecvMessage casts each packet's command to GameMessage and routes it to
 * one Process method. Some of these cache the statue, the score info or the last reward, which
 * getters and later scene events read back; logout drops the statue and score info.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class Arena_info_model : BaseModel
{
	/// <summary>
	/// Written only by SaveOpen and reset to false in Start. When true, entering a city scene
	/// reopens the arena window (see CityUIInitedListen).
	/// </summary>
	private bool m_openjjc;
	
	/// <summary>
	/// The current sub-page of the arena window. It is set before the window is opened or switched,
	/// and the window reads it through GetSecondmenu.
	/// </summary>
	private SecondSystem m_secondmenu;
	
	/// <summary>
	/// The last decoded prestige reward. ProcessGetPrestige stores it and GetRewardResult hands it
	/// to the view.
	/// </summary>
	private LadderResult m_rewardresult;
	
	/// <summary>
	/// Statue data from the server, sent to the city inside a StatueCreate event and set to null on
	/// logout.
	/// </summary>
	private GM_LadderStatue m_StatueInfo;
	
	private GM_LadderSorceRewardInfo_Return m_scoreInfo;
	
	/// <summary>
	/// Command ids whose replies are routed to OnRecvMessage. The same array is passed to register
	/// and unregister, so the handlers added and removed match. A listed id with no matching case
	/// in the OnRecvMessage switch lands in the default branch and is ignored.
	/// </summary>
	private static int[] COMMANDS = new int[19]
	{
		16501,
		16503,
		16505,
		16507,
		16509,
		16511,
		16513,
		522,
		16515,
		16516,
		16518,
		22202,
		21101,
		21103,
		21105,
		16530,
		16520,
		16522,
		16528
	};
	
	/// <summary>
	/// Set by OpenArenaCallback once openwindow's window has loaded. While it is null,
	/// GotoSecondMenu opens the window instead of switching pages. It is also the parent of the
	/// dialog shown when honor is too low.
	/// </summary>
	private GTWindow m_window;
	
	private GameObject m_Player_fbx;
	
	/// <summary>
	/// Passes Model_Arena to the base constructor as this model's type.
	/// </summary>
	public Arena_info_model()
		: base(Model_Type.Model_Arena)
	{
	}

	private void Start()
	{
		base.Start();
		// Start sets the default page, so the first open from the unlock button shows the Arena
		// page.
		SetSecondmenu(SecondSystem.Arena);
		InitNetWorkCommand();

		// Replies only reach OnRecvMessage if the logic client already exists at this point.
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (null != client)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
		
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_LADDER, openwindow);

		// EnterSceneFinished drives the reopen-after-scene-change path in CityUIInitedListen.
		ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, CityUIInitedListen);
		m_openjjc = false;
	}

	/// <summary>
	/// Runs on every scene load between login and logout; NotityCreatePlayerStatue decides whether
	/// anything is sent.
	/// </summary>
	void onSceneLoadEnd(EventId eve, EventBase eveData)
	{
		// Notify city to create the statue.
		NotityCreatePlayerStatue();
	}

	void CityUIInitedListen(EventId eve, EventBase eveData)
	{
		// Reopens the arena only when the main scene is a city and m_openjjc is set. The page is
		// reset to Arena first, so a page chosen on an earlier visit is not reused.
		if( (FTSceneManager.GetManager().getMainScene() != null)
            && (FTSceneManager.GetManager().getMainScene().type== SceneType.ST_City)
			&& m_openjjc)
		{
			SetSecondmenu(SecondSystem.Arena);
			openwindow();
		}
	}

	// Notify city to create the statue.
	void NotityCreatePlayerStatue()
	{
		// Only sends inside a city. This runs both when a scene finishes loading and when statue
		// data arrives, so whichever happens second finds both the city and the data.
		if( (FTSceneManager.GetManager().getMainScene() != null)
			&& (FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
			)
		{
			ClientEvent.singleton().sendEvent(EventId.CreateStatue, new StatueCreate(m_StatueInfo));
		}
	}

	void ArenaStatueOnclicked(GameObject obj)
	{
		OpenStatuewindow();
	}

	/// <summary>
	/// Sets the page before anything else. A closed window then opens on that page, and an open one
	/// is told to switch through the OpenSecondMenu key.
	/// </summary>
	public void GotoSecondMenu(SecondSystem sys)
	{
		SetSecondmenu(sys);
		if( null == m_window )
		{
			openwindow();
		}
		else
		{
			updateView("OpenSecondMenu", null);
		}
	}

	public override void OnPlayerLogin()
	{
		// The scene-load listener is active from login until OnPlayerLogout removes it.
		ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd, onSceneLoadEnd);

		// Request to get statue.
		SendArenaFirstMsg();

		RequestLadderScoreInfo();
	}

	// Recyle the statue.
	public override void OnPlayerLogout()
	{
		// Removes the listener added in OnPlayerLogin, then drops the cached server data.
		ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);

		m_StatueInfo = null;
		m_scoreInfo = null;
	}

	public SecondSystem GetSecondmenu()
	{
		return m_secondmenu;
	}
	
	public void SetSecondmenu(SecondSystem sys)
	{
		m_secondmenu = sys;
	}
	public GM_LadderStatue GetStatueInfo()
	{
		return m_StatueInfo;
	}
	public GM_LadderSorceRewardInfo_Return GetScoreInfo()
	{
		return m_scoreInfo;
	}
	
	/// <summary>
	/// Uses the main scene. The window comes back through OpenArenaCallback, which fills m_window.
	/// </summary>
	private void openwindow()
	{
		GTScene kScene = FTSceneManager.GetManager().getMainScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_arena/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindow_Arena),OpenArenaCallback);
	}
	private void OpenStatuewindow()
	{
		GTScene kScene = FTSceneManager.GetManager().getMainScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_arena/statue", GTWindow.WindowLayer.SubWindow, typeof(FTWindow_ArenaStatue));
	}

	/// <summary>
	/// Unlike openwindow, this and OpenRewardUI use the character manager's current scene and a
	/// battle prefab, but the same FTWindow_Arena type. Neither passes a callback, so m_window is
	/// not set by them.
	/// </summary>
	private void OpenArenaUi()
	{
		GTScene kScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_fb_battle/Arena_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindow_Arena));
	}

	/// <summary>
	/// Opened when a prestige reward notice arrives; the reward data stays in m_rewardresult.
	/// </summary>
	private void OpenRewardUI()
	{
		GTScene kScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_fb_battle/jjc_result", GTWindow.WindowLayer.SubWindow, typeof(FTWindow_Arena));
	}
	// GTWindowManager接口的触发函数
	private void OpenArenaCallback(GTWindow wind)
	{
		this.m_window = wind;
	}

	/// <summary>
	/// Undoes the registrations from Start and OnPlayerLogin using the same handlers and the same
	/// COMMANDS array.
	/// </summary>
	private void OnDestory()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (null != client)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}

		ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, CityUIInitedListen);

		ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
	}

	private void InitNetWorkCommand()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (null != client)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	private void SendArenaListMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// Empty-body request. It is also sent after a won challenge, so the view gets a fresh
		// challenge list.
		client.SendMessageEmpty(16500);
	}

	private void SendArenaFirstMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		if( null != client)
			client.SendMessageEmpty(22201);
	}

	private void SendTopListMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(16512); 
	}

	private void SendClearCdMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(16508);
	}

	private void SendPurchasePkCountMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(16510);
	}

    private void SendBuyCountInfo()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty(16517);
    }

    private void DealSocket_ReturnBuyCountInfo(GTNetPacket packet)
    {
        // The decoded buy-count data goes straight to the view without being cached.
        LadderBuyInfo result = FTGameClient.DeserializeProtoBuf<LadderBuyInfo>(packet);
        updateView("ShowBuyCountData", result);
    }
	
	/// <summary>
	/// Wraps the target role id in a SendtakeChallenge message. The reply is handled in
	/// ProcessTakeChallenge, which only acts on a nonzero result.
	/// </summary>
	private void SendStartChallengeMsg(uint roleid)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		SendtakeChallenge ChallengeStart = new SendtakeChallenge();
		ChallengeStart.targetRoleID = roleid;
		client.SendProtoBuf<SendtakeChallenge>(16504, ChallengeStart);
	}
	
	/// <summary>
	/// Copies the result code and target id from the local challengeresult into the wire message.
	/// </summary>
	private void SendChallengeResultMsg(challengeresult chall_result)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		SendChallengeResult chall_msg = new SendChallengeResult();
		chall_msg.result = chall_result.result;
		chall_msg.targetRoleID = chall_result.targetRoleid;
		client.SendProtoBuf<SendChallengeResult>(16506, chall_msg);
	}
	
	private void SendReportMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(16502);
	}
	
	private void SendChallengerInfo(uint roleid)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_RoleIdRequest chang_role = new GM_RoleIdRequest();
		
		// The request field is a signed int, so the unchecked cast wraps large ids: for example,
		// 3000000000 becomes -1294967296.
		chang_role.roleId = (int)roleid;
		client.SendProtoBuf<GM_RoleIdRequest>(520, chang_role);
	}
	
	private void SendGetReward()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(16514);
	}

	// 荣誉商店 - 请求主界面信息
	private void RequestHonorShopInfo()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if( null != client)
			client.SendMessageEmpty(21100);
	}
	
	// 荣誉商店 - 请求商品刷新
	private void RequestHonorShopRefresh()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if( null != client)
			client.SendMessageEmpty(21102);
	}
	
	// 荣誉商店 - 请求购买商品
	private void RequestHonorShopBuy(PBMessage.GM_HonorShopBuy_Request buyinfo)
	{
		// A null purchase request sends nothing.
		if( null != buyinfo)
		{
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			
			if( null != client)
				client.SendProtoBuf(21104, buyinfo);
		}
	}
	
	// 竞技格斗积分商店 - 请求信息
	private void RequestLadderScoreInfo()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if( null != client)
			client.SendMessageEmpty(16519);
	}
	
	// 竞技格斗积分商店 - 请求购买
	private void RequestLadderScoreBuy(uint rewardid)
	{
		// 请求消息
		GM_LadderSorceBuy_Request buyinfo = new GM_LadderSorceBuy_Request();
		buyinfo.rewardid = rewardid;
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if( null != client)
			client.SendProtoBuf(16521, buyinfo);
		
	}
	
	// 请求格斗奖酬列表
	private void RequestRankRewardList()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if( null != client )
			client.SendMessageEmpty(16527);
	}
	
	private void RequestClearCDTimes()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if( null != client )
			client.SendMessageEmpty(16529);
	}
	
	
	private void SaveBattleresult(bool result)
	{
		
	}
	
	private void SaveOpen(bool open)
	{
		// m_openjjc only has an effect the next time EnterSceneFinished fires in a city.
		m_openjjc = open;
	}
	
	public bool getifopen{
		get { return m_openjjc; }
	}
	
	
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// The cast works because the registered ids are matched against GameMessage values. Each
		// command is logged before it is dispatched.
		GameMessage msg = (GameMessage)packet.command;
		Helper.Log(msg);
		switch( msg )
		{
		case GameMessage.GM_RETURN_LADDER:
			ProcessLadderReturn(packet);
			break;
		case GameMessage.GM_RETURN_REPORT:
			ProcessLadderReport(packet);
			break;
		case GameMessage.GM_RETURN_CHALLENGE:
			ProcessTakeChallenge(packet);
			break;
		case GameMessage.GM_RETURN_CHALLENGE_RESULT:
			ProcessTakeChallengeResult(packet);
			break;
		case GameMessage.GM_REQUEST_KILLCD_RETURN:
			ProcessKillCd(packet);
			break;
		case GameMessage.GM_RETURN_ADDCHALLENGENUM:
			ProcessPurchasePKCount(packet);
			break;
		case GameMessage.GM_RETURN_TOPLIST:
			ProcessShowRank(packet);
			break;
		case GameMessage.GM_ROLE_BASEINFO_RETURN:
			ProcessSaveChallengerInfo(packet);
			break;
		case GameMessage.GM_RETURN_GETLADDERREWARD:
			ProcessGetReward(packet);
			break;
		case GameMessage.GM_NOTIFY_REWARD_PRESTIGE:
			ProcessGetPrestige(packet);
			break;
        case GameMessage.GM_RETURN_LADDER_BUYINFO:
            DealSocket_ReturnBuyCountInfo(packet);
			break;
			
		case GameMessage.GM_HONORSHOP_OPEN_RETURN:
			ProcessHonorShopOpenReturn(packet);
			break;
		case GameMessage.GM_HONORSHOP_BUY_RETURN:
			ProcessHonorShopBuyReturn(packet);
			break;
		case GameMessage.GM_HONORSHOP_REFRESH_RETURN:
			ProcessHonorShopRefreshReturn(packet);
			break;
			
		case GameMessage.GM_LADDERSOCRE_RETURN:
			ProcessLadderScoreAllInfoReturn(packet);
			break;
		case GameMessage.GM_LADDERSOCREBUY_RETURN:
			ProcessLadderScoreBuyReturn(packet);
			break;
		case GameMessage.GM_LADDERRANKREWARD_RETURN:
			ProcessLadderRankReward(packet);
			break;
		case GameMessage.GM_LADDERCLEAR_CD_TIME_RETURN:
			ProcessClearCDTimeReturn(packet);
			break;
		case GameMessage.GM_LADDERFIRST_RETURN:
			ProcessLadderStatueReturn(packet);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Caches the statue, refreshes an open window and, if the player is already in a city, asks
	/// for the statue to be created right away.
	/// </summary>
	void ProcessLadderStatueReturn(GTNetPacket packet)
	{
		GM_LadderStatue result = FTGameClient.DeserializeProtoBuf<GM_LadderStatue>(packet);
		if (null == result)
		{
			return;
		}

		m_StatueInfo = result;

		updateView("ShowStatueInfo",result);

		// Notify city to create the statue.
		NotityCreatePlayerStatue();
	}
	
	void ProcessClearCDTimeReturn(GTNetPacket packet)
	{
		GM_LadderClearCDTimeReturn result = FTGameClient.DeserializeProtoBuf<GM_LadderClearCDTimeReturn>(packet);
		if( null == result )
		{
			return ;
		}
		updateView("UpdateCDtime", result);
	}
	
	void ProcessLadderRankReward(GTNetPacket packet)
	{
		GM_LadderRankReward_Collect result = FTGameClient.DeserializeProtoBuf<GM_LadderRankReward_Collect>(packet);
		if( null == result )
		{
			return ;
		}
		updateView("ShowRankRewardList", result);
	}
	
	void ProcessLadderReturn(GTNetPacket packet)
	{
		// A null decode is dropped silently, as in the other handlers.
		ladderList result = FTGameClient.DeserializeProtoBuf<ladderList>(packet);
		
		if(null == result)
		{
			return;
		}
		
		updateView("ShowWaitForChallenge", result);
		
		return;
	}
	
	void ProcessLadderReport(GTNetPacket packet)
	{
		ladderReportList result = FTGameClient.DeserializeProtoBuf<ladderReportList>(packet);
		
		if(null == result)
		{
			return;
		}
		
		updateView("ChangeToLocalReportList", result.reports as object);
	}
	
	/// <summary>
	/// A nonzero result is an error code and is only shown as a prompt; zero tells the view to
	/// clear the cooldown. For example, result 3 shows the text for the key "arena result 3".
	/// </summary>
	void ProcessKillCd(GTNetPacket packet)
	{
		ChallengeResult result = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);
		if(null == result)
		{
			return;
		}
		if( result.result != 0 ){
			ShowChallengeResult(result);
			return;
		}
		updateView("ClearCdTime");
	}
	
	/// <summary>
	/// Same pattern as ProcessKillCd; success tells the view to refresh the challenge count.
	/// </summary>
	void ProcessPurchasePKCount(GTNetPacket packet)
	{
		ChallengeResult result = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);
		if(null == result)
		{
			return;
		}
		if( result.result != 0 ){
			ShowChallengeResult(result);
			return;
		}
		updateView("UpdateChallengeTimes");
	}
	
	void ProcessShowRank(GTNetPacket packet)
	{
		LadderTopList result = FTGameClient.DeserializeProtoBuf<LadderTopList>(packet);
		if( null == result )
		{
			return;
		}
		updateView("ShowRank",result.topPlayer as object);
	}
	
	/// <summary>
	/// A result of 0 does nothing here; any other code is shown as a prompt.
	/// </summary>
	void ProcessTakeChallenge(GTNetPacket packet)
	{
		ChallengeResult result = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);
		if(null == result)
		{
			return;
		}
		
		if(result.result != 0)
		{
			ShowChallengeResult(result);
		}
		
		return;
	}
	
	/// <summary>
	/// On success it asks the server again for the report list and the challenge list, and their
	/// replies refresh the view. On failure the ChallengeResult goes to ShowWaitForChallenge, the
	/// same key ProcessLadderReturn uses with a ladderList, so that view key receives two payload
	/// types.
	/// </summary>
	void ProcessTakeChallengeResult(GTNetPacket packet)
	{
		ChallengeResult result = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);
		
		if(null == result)
		{
			return;
		}
		
		if(result.result == 0)
		{
			SendReportMsg();
			SendArenaListMsg();
			return;
		}
		
		//must be fail
		updateView("ShowWaitForChallenge", result);
	}
	
	/// <summary>
	/// The looked-up role data goes into the ChallengerInfo singleton, not the view.
	/// </summary>
	void ProcessSaveChallengerInfo(GTNetPacket packet)
	{
		GM_CheckRoleInfo result = FTGameClient.DeserializeProtoBuf<GM_CheckRoleInfo>(packet);
		
		if (null == result)
		{
			return;
		}
	
		ChallengerInfo challenger = ChallengerInfo.getinstance();
		challenger.InitData(result);
	}
	
	void ProcessGetReward(GTNetPacket packet)
	{
		LadderRewardResult result = FTGameClient.DeserializeProtoBuf<LadderRewardResult>(packet);
		
		if (null == result)
		{
			return;
		}
		
		updateView("GetRewardCallBack",result.result as object);
	}
	
	/// <summary>
	/// Keeps the reward and opens the result prefab. GetRewardResult later pushes the stored reward
	/// to the view as ShowResult.
	/// </summary>
	void ProcessGetPrestige(GTNetPacket packet)
	{
		LadderResult result = FTGameClient.DeserializeProtoBuf<LadderResult>(packet);
		
		if (null == result)
		{
			return;
		}
		
		m_rewardresult = result;
		
		OpenRewardUI();
	}
	
	
	
	// ============================== 功能[荣誉商店] ===========================

	// 处理消息 - 荣誉商店 - 主界面信息返回
	private void ProcessHonorShopOpenReturn(GTNetPacket packet)
	{
		GM_HonorShopInfo_Return result = FTGameClient.DeserializeProtoBuf<GM_HonorShopInfo_Return>(packet);
		
		if (null == result)
		{
			return;
		}
		
		updateView("ShowShopInfo", result);
	}
	
	// 处理消息 - 荣誉商店 - 刷新返回
	private void ProcessHonorShopRefreshReturn(GTNetPacket packet)
	{
		// The reply's m_Result selects the prompt text by being appended to a fixed key prefix;
		// for example, 2 looks up "arena_shop_refresh 2". The prompt is shown at the zero
		// position.
		GM_HonorShopRe_Return result = FTGameClient.DeserializeProtoBuf<GM_HonorShopRe_Return>(packet);
		
		if (null == result)
		{
			return;
		}
		
		// 内容
		string szReturn = Localization.Localize("arena_shop_refresh "+result.m_Result);
		UnityEngine.Vector3 v3Pos = Vector3.zero;
		PromptMessage.GetInterface().notifyOneEvent(v3Pos, szReturn);
	}
	
	// 处理消息 - 荣誉商店 - 请求购买返回
	private void ProcessHonorShopBuyReturn(GTNetPacket packet)
	{
		// Result 0 refreshes the honor count and shows the buy-result prompt. Result 1 opens a
		// fixed dialog over m_window. Any other code shows the prompt for that code, so
		// "arena_shop_buyresult 0" and, for example, "arena_shop_buyresult 4" share one key
		// scheme.
		GM_HonorShopBuy_Return result = FTGameClient.DeserializeProtoBuf<GM_HonorShopBuy_Return>(packet);
		
		if (null == result)
		{
			return;
		}
		
		if( 0== result.m_Result )
		{
			updateView("ShowHonorCount");
			// 内容
			string szReturn = Localization.Localize("arena_shop_buyresult "+result.m_Result);
			UnityEngine.Vector3 v3Pos = Vector3.zero;
			PromptMessage.GetInterface().notifyOneEvent(v3Pos, szReturn);
		}
		else if(1 == result.m_Result )
		{
			// 荣誉不足
			uint dialogID = 0;

            try
            {
				dialogID = 1308930001;
			}
			catch
			{
				Helper.LogError("Arena_info_model/ProcessHonorShopBuyReturn");
			}
			
			GTDialogManager.OpenDialogNormal (dialogID, m_window);
		}
		else
		{
			// 内容
			string szReturn = Localization.Localize("arena_shop_buyresult "+result.m_Result);
			UnityEngine.Vector3 v3Pos = Vector3.zero;
			PromptMessage.GetInterface().notifyOneEvent(v3Pos, szReturn);

		}
	}
	
	// ============================== 功能[竞技格斗积分商店] ===========================
	
	// 处理消息 - 格斗积分商店
	private void ProcessLadderScoreAllInfoReturn(GTNetPacket packet)
	{
		// Stored before the view is notified. The notification carries no payload, and
		// GetScoreInfo returns this stored value.
		GM_LadderSorceRewardInfo_Return result = FTGameClient.DeserializeProtoBuf<GM_LadderSorceRewardInfo_Return>(packet);
		
		if( null != result )
		{
			m_scoreInfo = result;
			updateView("ShowLadderScoreInfo");
		}
	}
	
	private void ProcessLadderScoreBuyReturn(GTNetPacket packet)
	{
		GM_LadderSorceBuy_Return result = FTGameClient.DeserializeProtoBuf<GM_LadderSorceBuy_Return>(packet);
		
		// Every decoded reply, success or not, shows a prompt whose key is "arena_value " followed
		// by the result code.
		if( null != result )
		{
			// 内容
			string szReturn = Localization.Localize(("arena_value "+result.result));
			UnityEngine.Vector3 v3Pos = Vector3.zero;
			PromptMessage.GetInterface().notifyOneEvent(v3Pos, szReturn);
		}
	}

	// 提示不成功的返回
	private void ShowChallengeResult(ChallengeResult result)
	{
		// Zero means success and shows nothing, so callers can pass any ChallengeResult.
		if (result.result == 0)
		{
			return;	
		}
		
		Vector3 v3Pos = Vector3.zero;
		
		string szReturn = Localization.Localize(("arena result "+result.result));
		PromptMessage.GetInterface().notifyOneEvent(v3Pos, szReturn);
	}
	
	private void GetRewardResult()
	{
		// Passes null if no prestige notice has arrived since the model was created.
		updateView("ShowResult", m_rewardresult);
		return;
	}
	
}
