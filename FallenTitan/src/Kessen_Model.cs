/*
 * Connects the top-fight ranking screens to the logic network client: requests go out as commands
 * on that client, and replies come back through one handler. Start registers the COMMANDS list
 * with OnRecvMessage, asks for backframe reward info, and hooks the NPG_TOPDUEL unlock button so
 * that a click requests the player's ranking info. OnRecvMessage switches on the packet command,
 * deserializes the matching protobuf message and hands it to updateView under a string key,
 * sometimes after storing it in Kessen_Manage or rewardData. A role-info reply with result 0 is
 * what opens the Kessen window, so opening the screen is a request followed by a reply.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;
//战力排名系统


public class Kessen_Model : BaseModel
{
    /// <summary>
    /// Command ids passed to RegisterMessageHandler with OnRecvMessage in InitNetWorkCommand and to
    /// UnRegisterMessageHandler in OnDestory; the same array is used for both, so registration and
    /// removal cover the same ids.
    /// </summary>
    private int[] COMMANDS = new int[]{
       (int)GameMessage.GM_RETURN_PVPINFO,
       (int)GameMessage.GM_RETURN_PVPMATCH,
       (int)GameMessage.GM_RETURN_PVPMATCH_RESULT,
       (int)GameMessage.GM_SEND_PVP_RESULT,
       100031,
       13013,
       100047,
       100048,
       (int)GameMessage.GM_RETURN_BUY_TOPFIGHT_TIME,

       (int)GameMessage.GM_TOPFIGHT_RANKLIST_RETURN,
       (int)GameMessage.GM_TOPFIGHT_REWARD_RETURN,

       (int)GameMessage.GM_TOPFIGHT_BACKFRAME_RETURN,
       5109
    };

    public delegate void SendPVPFightResult(PVPTopFightResult m_result);
    public SendPVPFightResult m_dele_SendPVPFightResult;
    /// <summary>
    /// Logic client. Each request method fetches it again from FTClientManager before sending, so
    /// it holds the latest lookup, and every send is skipped while it is null.
    /// </summary>
    private FTGameClient m_client;

    // 战力排行活动奖励
    #region ADD TopFightRewardData
    protected GM_TopfightRewardAll rewardData;
    #endregion

    public Kessen_Model()
        : base(Model_Type.Model_Kessen)
	{
	}

	/// <summary>
	/// Calls the base Start first, then registers the handlers. The unlock button callback only
	/// sends a request; the window itself opens later, in CollectRoleInfo.
	/// </summary>
	void Start()
	{
		base.Start();
        InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL, openWindows);
    }

   
	/// <summary>
	/// On logout, clears the chat messages held by ChannelManage and the system message list.
	/// </summary>
	public override void OnPlayerLogout()
	{
		ChannelManage.GetInterface().ClearChatMessage();
		SystemMessage.ClearSystemMessage();
	}

    private void openWindows()
    {
        // Opens no window here; the GM_RETURN_PVPINFO reply decides in CollectRoleInfo whether
        // Kessenwindow opens.
        this.RequestRoleInfo();    
    }
    
    void InitNetWorkCommand()
    {
        // When no logic client exists, no handler is registered, but the backframe request below
        // is still attempted and does its own null check.
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

        // 获取战力活动的百人斩排行奖励信息
        requsestBorderInfo();
    }

    void OnDestory()
    {
        if (m_client != null)
        {
            m_client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 请求个人战力排名信息,成功后打开界面
    /// </summary>
    void RequestRoleInfo()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PVPINFO);
        }
    }
    /// <summary>
    /// 战力排名匹配
    /// </summary>
    void RequestMarryPVPinfo()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PVPMATCH);
        }
    }
    /// <summary>
    /// 取消战力排名匹配
    /// </summary>
    void RequestSend()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_CANEL_PVPMATCH);
            // The view is told 'MarryBreakInfo' right after the cancel is sent, without waiting
            // for any reply; when no logic client exists, nothing is sent or updated.
            updateView("MarryBreakInfo", null);
        }
    }
    //战力排名购买
    void BuyRequestMarryPVPinfo()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_BUY_TOPFIGHT_TIME);
        }
    }
    void OnRecvMessage(FTGameClient cliter, GTNetPacket packet)
    {
        // The raw command is cast to GameMessage; a command with no matching case falls through
        // the switch and is ignored.
        GameMessage msg = (GameMessage)packet.command;
        switch (msg)
        {
            case GameMessage.GM_RETURN_PVPINFO:
                CollectRoleInfo(packet);
                break;
            case GameMessage.GM_RETURN_PVPMATCH:
                CollectEnemyInfo(packet);
                break;
            case GameMessage.GM_RETURN_PVPMATCH_RESULT:
                CollectEnemyResult(packet);
                break;
            case GameMessage.GM_SEND_PVP_RESULT:
                CollectEnemyFightResult(packet);
                break;
            case GameMessage.GM_RETURN_BUY_TOPFIGHT_TIME:
                BuyTopNumber(packet);
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                FightGameTime(packet);
                break;

            case GameMessage.GM_TOPFIGHT_RANKLIST_RETURN:
                getRankList(packet);
                break;

            case GameMessage.GM_TOPFIGHT_REWARD_RETURN:
                dealReturnDuelRewardInfo(packet);
                break;
			case GameMessage.GM_TOPFIGHT_BACKFRAME_RETURN: // 请求 百人斩 奖励信息
                dealReturnBorderInfo(packet);
				break;
            case GameMessage.SM_REGISTER_TMP_TOPFIGHT_CLIENT:// 等待库存人物匹配时 取消 等待
                DealCancelMatch(packet);
                break;

        }
    }

    /// <summary>
    /// 处理 期间退出匹配
    /// </summary>
    /// <param name="packet"></param>
    private void DealCancelMatch(GTNetPacket packet)
    {
        GM_Request result = FTGameClient.DeserializeProtoBuf<GM_Request>(packet);

        if(result.request == 0)
        {

        }
    }

    void CollectRoleInfo(GTNetPacket packet)  //获得玩家自身信息
    {

        GM_TopFightInfo result = FTGameClient.DeserializeProtoBuf<GM_TopFightInfo>(packet);
        if (null != result)
        {
            // Stores the reply in Kessen_Manage and refreshes the 'UpdateRoleInfo' view before the
            // result code is checked, so the data is kept even when the window does not open.
            Kessen_Manage.GetInstance().ServerIdRoleInfo(result);
            updateView("UpdateRoleInfo", result);
        }
        if (null != result)
        {
            // Result 0 opens Kessenwindow from ui/scene_kessen/ui on the SubWindow layer of the
            // current scene. Result 1 shows the localized 'Kessen Tip RewardSendTime' prompt
            // instead. Any other value only gets the view update above.
            if (result.result == 0)
            {
                GTScene guideScene = GTSceneManager.GetManager().GetCurrentScene();

                GTWindowManager.OpenWindow(guideScene, "ui/scene_kessen/ui", GTWindow.WindowLayer.SubWindow,
                   typeof(Kessenwindow));
            }
            else if (result.result == 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Kessen Tip RewardSendTime"), true);
            }
        }
    }

    void CollectEnemyInfo(GTNetPacket packet)//匹配时弹出的对话框
    {
        GM_StartMatch result = FTGameClient.DeserializeProtoBuf<GM_StartMatch>(packet);
        // A null message stops here, so the 'UpdateEnemyInfoTime' view only receives decoded match
        // data.
        if (null == result)
        {
            return;
        }
        updateView("UpdateEnemyInfoTime", result);
    }

    void CollectEnemyResult(GTNetPacket packet)
    {
        GM_FightMatchResult result = FTGameClient.DeserializeProtoBuf<GM_FightMatchResult>(packet);
        if (null != result)
        {
            updateView("UpdateEnemyInfoList", result);
        }
    }

    void CollectEnemyFightResult(GTNetPacket packet)//接收对战结果
    {
        GM_TopFightResult result = FTGameClient.DeserializeProtoBuf<GM_TopFightResult>(packet);
        // The decoded fight result is handed to Kessen_Manage.SeverRoleInfo first and then sent to
        // the 'DataComeAndUpdata' view.
        Kessen_Manage.GetInstance().SeverRoleInfo(result);
        updateView("DataComeAndUpdata", result);
    }

    void BuyTopNumber(GTNetPacket packet)
    {
        GM_BuyTopFightTimeRet result = FTGameClient.DeserializeProtoBuf<GM_BuyTopFightTimeRet>(packet);
        updateView("BuyReturnInfo", result);
    }

    void FightGameTime(GTNetPacket packet)
    {
        // Reached through the GM_NOTIFY_BATTLEENDTIME case; the end-time notice goes straight to
        // the 'timeSecondsStart' view.
        GM_NotifyBattleEndTime result = FTGameClient.DeserializeProtoBuf<GM_NotifyBattleEndTime>(packet);
        updateView("timeSecondsStart", result);
    }

    void BagFullMateril(GTNetPacket packet)
    {
        GM_BagFullNotify result = FTGameClient.DeserializeProtoBuf<GM_BagFullNotify>(packet);
        if (result != null)
        {
            updateView("BagFullCapion", result);
        }
    }

    void OpenDuelHelpPanel()
    {

    }
    
    #region 20120321 你的荣誉 报名等信息 请求 奖励数据

    /// <summary>
    /// 请求 奖励数据
    /// </summary>
    void requsestDuelRewardInfo()
    {
        // Kessen_RewardWindow.Start passes this method's name to notifyfunction. The reply arrives
        // as GM_TOPFIGHT_REWARD_RETURN and is handled by dealReturnDuelRewardInfo.
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_TOPFIGHT_REWARD_REQUEST);
        }

    }

    #region 等待返回奖励信息超时时 结束等待状态

    private void WaitTimeOut(string reason)
    {
        // Ends the wait registered under 'sendDuelRd'; the reason text plays no part.
        Wait.stopWait("sendDuelRd");
    }
    #endregion

    #region 竞技请求数据
    /// <summary>
    /// 竞技请求数据
    /// </summary>
    public GM_TopfightRewardAll GetRewardData()
    {
        return this.rewardData;
    }
    #endregion
    #region 20120320 接受 详细奖励信息 成功返回 Request
    /// <summary>
    /// 接受 详细奖励信息 成功返回 Request
    /// </summary>
    /// <param name="packet"></param>
    void dealReturnDuelRewardInfo(GTNetPacket packet)
    {
        GM_TopfightRewardAll result = FTGameClient.DeserializeProtoBuf<GM_TopfightRewardAll>(packet);



        // Each reply replaces the stored table that GetRewardData returns, which is null until the
        // first reply. The table is then pushed under 'UpdataDuelRewardInfo', the key
        // Kessen_RewardWindow registers for and the name of its handler, so the two strings must
        // stay identical.
        rewardData = result;
        updateView("UpdataDuelRewardInfo", rewardData);

    }
    #endregion
    #endregion

    #region 20120321 显示排名列表 请求 信息

    #region 发送请求排名列表信息
    private void requestRankList()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            GM_Request requeseInfo = new GM_Request();
            requeseInfo.request = 0; // 当 type ==0 时为 排名列表
            // Sent with a protobuf body rather than as an empty message, so the request field can
            // select the list. The reply is handled by getRankList.
            m_client.SendProtoBuf<GM_Request>((int)GameMessage.GM_TOPFIGHT_RANKLIST_REQUEST, requeseInfo);
        }
    }
    #endregion

    #region 接受并处理 排名列表
    /// <summary>
    /// 接受到请求的包后 处理信息 调用 刷新界面
    /// </summary>
    /// <param name="packet"></param>
    void getRankList(GTNetPacket packet)
    {
        GM_TopFightRank rankingList = FTGameClient.DeserializeProtoBuf<GM_TopFightRank>(packet);
        if (null != rankingList)
        {
            updateView("recieveRankList", rankingList);
        }
    }
    #endregion
    #endregion

    #region 打开结果对话框窗口

    private void OpenResultInfoUI()
    {
        // Takes the scene from FTCharacterManager, not from the GTSceneManager current scene used
        // in CollectRoleInfo, and opens FTwindowforopen from ui/scene_kessen/dialog_ui.
        GTScene guideScene = FTCharacterManager.GetManager().GetScene();

        GTWindowManager.OpenWindow(guideScene, "ui/scene_kessen/dialog_ui", GTWindow.WindowLayer.SubWindow,
                   typeof(FTwindowforopen));
    }
    #endregion

    #region 20120507 百人斩在战力排名界面所需主要逻辑

    /// <summary>
    /// 获得百人斩奖励信息
    /// </summary>
    private void requsestBorderInfo()
    {
        // Called from InitNetWorkCommand at startup; its GM_TOPFIGHT_BACKFRAME_RETURN reply goes
        // to dealReturnBorderInfo.
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(null != m_client)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_TOPFIGHT_BACKFRAME_REQUEST);
        }
    }

    /// <summary>
    /// 请求返回百人斩 奖励信息
    /// </summary>
    /// <param name="packet"></param>
    void dealReturnBorderInfo(GTNetPacket packet)
    {
        GM_Request result = FTGameClient.DeserializeProtoBuf<GM_Request>(packet);
    }
    #endregion
}
