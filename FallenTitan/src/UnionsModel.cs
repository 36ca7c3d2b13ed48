/*
 * Client-side model for guild features. It builds protobuf requests, most stamped with the local
 * role id, and sends them through the logic client. Replies come back by command id, and it
 * forwards each to the views through updateView under a string key. Start registers the two reply
 * arrays and hooks the main-UI guild button, then waits for the city-UI-ready event before asking
 * for guild info and life-tree info. Guild membership lives in the static openedWindow: replies
 * write it, and OpenUnionWindow reads it to pick a window. Life-tree replies and a server clock
 * decide the guild button's red dot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class UnionsModel : BaseModel
{
    /// <summary>
    /// Static, so one value is shared by every UnionsModel instance and persists between window
    /// openings. The all-guild-info reply sets it to 0. The my-guild reply or an accepted
    /// application notice sets it to 1. A dismiss notice that names this role sets it to -1. Only
    /// the value 1 counts as membership in getAmIInUnion.
    /// </summary>
    static public int openedWindow = -1;    //-1是关 0是工会列表  1已加入工会

    /// <summary>
    /// Created in Start and cleared whenever the full guild list arrives. The list payload itself
    /// goes straight to the view under returnAllGangInfo instead of being stored here.
    /// </summary>
    private List<GM_GangInfo> unioninfos;
    /// <summary>
    /// Members of the player's own guild, rebuilt on each member-list reply. It is left empty when
    /// that reply is null or carries another role id, so the view then receives an empty list.
    /// </summary>
    private List<GM_GangRole> myunioninfos;

    /// <summary>
    /// Last guild shop payload received. Only a non-null shop reply replaces it, so a null reply
    /// keeps the previous shop.
    /// </summary>
    private GM_GangShop unionShop;

    /// <summary>
    /// Backing value for the life-tree red dot. Only SetLifeTreeRedPointState writes it, which
    /// keeps it in step with the guidance counter on the guild button.
    /// </summary>
    private bool lifetree_tipspoint = false;
    public SecondSystem openWinState;

    /// <summary>
    /// Command ids that InitCommand routes to OnRecvMessageUnion. That handler switches on the id
    /// cast to GameMessage with no default case. An id listed here whose enum value has no case
    /// arrives and does nothing, and an id missing from this array never reaches the switch even if
    /// a case exists for it.
    /// </summary>
    static int[] COMMANDS_Union = new int[]   
    {    
         10901, 10903, 10904, 10906, 10908, 10909, 10911, 10913, 10915, 10917,
         10919, 10922, 10923, 10925, 10927, 10931, 10929, 10709, 10935, 10937,
         10940, 10942, 10944, 10946, 10948, 10950, 10933, 10952, 10956, 10954,
         10958, 5004, 10920, 10968, 10970, 10972, 10978, 10982, 23003, 23001,
         23101, 23103, 23105, 22303, 22305, 1201, 1203, 1204, 10994,
    };

    /// <summary>
    /// Command ids that InitCommand routes to OnRecvMessageFight. A reply case added there only
    /// runs if its id is also listed here.
    /// </summary>
    static int[] COMMANDS_Fight = new int[]
    {
        5001, 5002, 5004, 5006, 5007, 5009, 5011, 5012, 5013,
        10990, 10992, 13013, 5015, 100058,
    };

    /// <summary>
    /// Read-only view of the red-dot flag for outside callers. The flag changes only through
    /// life-tree info replies and the cooldown callback.
    /// </summary>
    public bool LifetreePointState
    {
        get { return lifetree_tipspoint; }
    }

    /// <summary>
    /// Only passes the model id to BaseModel. The lists and handlers are set up in Start, so the
    /// lists are null until Start has run.
    /// </summary>
    public UnionsModel( Model_Type modelid ): base( modelid )
    {

    }
    /// <summary>
    /// Only defers to the base class. No guild request is sent at login; the first requests wait
    /// for the CityUIInited event registered in Start.
    /// </summary>
    public override void OnPlayerLogin()
    {
        base.OnPlayerLogin();
    }
    /// <summary>
    /// Order matters here. The lists are created before InitCommand registers the reply handlers,
    /// because the reply cases call Clear and Add on them and would fail on null lists.
    /// </summary>
    private void Start()
    {
        base.Start();

        unioninfos = new List<GM_GangInfo>();
        myunioninfos = new List<GM_GangRole>();
        InitCommand();

        // Clicking the guild button on the main UI calls OpenUnionWindow, which picks the window
        // from the current openedWindow value.
        UIMain.getInstance().registerButtonClick( SYSTEM_UNLOCK_LIST.NPG_GUILD, new UIMain.OnUIMainButtonClick(OpenUnionWindow) );

        // The first requests are held back until the city UI reports it is initialised, then
        // StartSendRequest sends them.
        ClientEvent.singleton().registerEvent(EventId.CityUIInited, StartSendRequest);

        openWinState = SecondSystem.Union_HomePage;

    }

    /// <summary>
    /// Ignores the event and its data. It sends the guild-info request, whose reply sets
    /// openedWindow, then the life-tree request, whose reply sets the red dot.
    /// </summary>
    private void StartSendRequest(EventId eve,EventBase eveData)
    {
        SendRequestAllUnionInfo();
        SendLifeTreeInfoRequest();

    }
    // 打开工会窗口, 已加入打开我的工会,未加入打开申请主界面
    public void OpenUnionWindow()
    {
        // The window is opened in the scene the character manager reports as current.
        GTScene tTargetScene = FTCharacterManager.GetManager().GetScene();
        // Relies on openedWindow having been set by an earlier reply. Before any reply it is still
        // -1, so the apply window opens.
        if( getAmIInUnion() )
            GTWindowManager.OpenWindow( tTargetScene, "ui/scene_union/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsMyUnion) );
        else
            GTWindowManager.OpenWindow( tTargetScene, "ui/scene_union/apply", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsApply) );
    }

    /// <summary>
    /// Dialog callback shown when an application is accepted. That case sets openedWindow to 1
    /// before this runs, so on OK the non-main windows close and the my-guild window is chosen. Any
    /// other dialog action leaves the windows as they are.
    /// </summary>
    private void FirstIntoUnion( GTDialog dialog, GTDialog.Action action )
    {
        if( action == GTDialog.Action.OK )
        {
            GTWindowManager.CloseNoMain();
            OpenUnionWindow();
        }
    }

    /// <summary>
    /// True only for 1. The values 0 and -1 both mean the player is not in a guild.
    /// </summary>
    public bool getAmIInUnion()
    {
        return ( openedWindow == 1 );
    }

    void InitCommand()
    {
        // If the logic client is not available when Start runs, neither command array is
        // registered, and replies for these ids are not handled by this model.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS_Union, OnRecvMessageUnion);
            client.RegisterMessageHandler(COMMANDS_Fight, OnRecvMessageFight);
        }   
    }

    //----------send message----------
    void SendRequestAllUnionInfo()
    {
        // Shared pattern of the senders below: build the payload with the local role id, look up
        // the logic client, return if it is null, and send with a fixed command id. The reply
        // arrives later and asynchronously in one of the two dispatchers.
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Returning here drops the request with no error and no retry, so the caller simply never
        // gets a reply.
        if (client == null)
            return;
        client.SendProtoBuf(10900, data);
    }

    /// <summary>
    /// Sends the target gmid together with the caller's role id under command 10977.
    /// </summary>
    void SendCancleRequest( long gmid )
    {
        GM_GmidRequest data = new GM_GmidRequest();
        data.gmid = gmid;
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendProtoBuf(10977, data);
    }

    /// <summary>
    /// The guild to join travels in gmid and the applicant in roleId. The result is handled later
    /// by the reply switch, not here.
    /// </summary>
    private void SendReuestJoininUnion(long unionid)
    {
        GM_GmidRequest data = new GM_GmidRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.gmid = unionid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10902, data);
    }

    /// <summary>
    /// The name is sent exactly as given. No length, empty or duplicate check is made on the client
    /// side.
    /// </summary>
    private void SendRequestCreateUnion(string unionName)
    {
        GM_CreateGang data = new GM_CreateGang();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.name = unionName;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10905, data);
    }
    /// <summary>
    /// The amount goes as an int in value with no range check here, so zero or negative amounts are
    /// sent unchanged.
    /// </summary>
    private void SendDonationToUnion(int donatinMoney)
    {
        GM_GangPresent data = new GM_GangPresent();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.value = donatinMoney;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10930, data);
    }

    /// <summary>
    /// Unlike most senders, the role id comes from the argument instead of FTPlayerLocal.
    /// </summary>
    private void SendFastJoinUnion(int roleid)
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = roleid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client == null)
            return;
        client.SendProtoBuf(10926, data);
    }

    /// <summary>
    /// In GM_GangRoleOperate, roleId is the acting player and operId the target. The leader change,
    /// skill upgrade and badge senders reuse the same convention.
    /// </summary>
    private void SendTickoutUnion(int roleid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = roleid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10907, data);
    }

    /// <summary>
    /// Accepting and rejecting share command 10918 and differ only in isAgree: this method sends 0.
    /// </summary>
    private void SendCheckMemberJoininUnion(int roleid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = roleid;
        data.isAgree = 0;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if ( client == null )
            return;
        client.SendProtoBuf(10918, data);
    }

    /// <summary>
    /// Same command as SendCheckMemberJoininUnion, but with isAgree set to 1.
    /// </summary>
    private void SendRejectMemberJoininUnion(int roleid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = roleid;
        data.isAgree = 1;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if ( client == null )
            return;
        client.SendProtoBuf(10918, data);
    }

    private void SendRequestAllApplyMemberInfo()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10916, data);
    }

    /// <summary>
    /// The new notice text is sent as given. The reply echoes back a GM_GangNoticeChange, which is
    /// forwarded whole to the view.
    /// </summary>
    private void SendRequstModifyNotic(string strcontent)
    {
        GM_GangNoticeChange data = new GM_GangNoticeChange();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.notice = strcontent;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10928, data);
    }

    /// <summary>
    /// The caller must fill every field, roleId included. This method adds nothing to the message
    /// and only sends it.
    /// </summary>
    void SendJobChange( GM_GangRoleOperate joboperation )
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10912, joboperation);
    }

    /// <summary>
    /// operId carries the role id of the member who is to become leader.
    /// </summary>
    private void SendUnionLeaderChange(int targetid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = targetid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10914, data);
    }

    /// <summary>
    /// Carries only the local role id. Which guild is left is not chosen by the client.
    /// </summary>
    private void SendExistUnion()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10924, data);
    }

    /// <summary>
    /// Requests the member list. Its reply rebuilds myunioninfos only when the returned roleId
    /// matches the local role.
    /// </summary>
    private void SendRequestUnionPlayerList()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10910, data);
    }

    void SendRequestUnionActivityList()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10967, data);
    }

    void SendRequestUnionActivityStart()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10969, data);
    }

    /// <summary>
    /// Sends the local role id under command 10971.
    /// </summary>
    private void SendRequestUnionActivitySignIn()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf(10971, data);
    }

    private void SendRequestUnionSkill()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10932, data);
    }

    /// <summary>
    /// The skill id travels in operId, reusing the role-operate message.
    /// </summary>
    private void SendRequestUpgradeUnionSill(int skillid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = skillid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10934, data);
    }

    private void SendRequestResetUnionSkill()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10936, data);
    }

    /// <summary>
    /// operId is left unset, so only the role id identifies the request.
    /// </summary>
    private void SendRequestAllBadgeInfo()
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10939, data);
    }

    private void SendRequestBuyBadge(int targetid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = targetid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10941, data);
    }

    private void SendRequestEquitBadge(int targetid)
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        data.operId = targetid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10943, data);
    }

    /// <summary>
    /// Only the role id is sent, so which badge comes off is not chosen by the client.
    /// </summary>
    private void SendRequestDropBadge()
    {
        GM_GangRoleOperate data = new GM_GangRoleOperate();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10945, data);
    }

    /// <summary>
    /// Copies only operId and operName into a new message, so any other fields of the argument are
    /// not sent.
    /// </summary>
    void SendInviteUnion(GM_InviteData roleinfo)
    {
        GM_InviteData data = new GM_InviteData();
        data.operId = roleinfo.operId;
        data.operName = roleinfo.operName;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf(10981, data);
        }
    }

    private void SendRequestAllUnionShopInfo()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10947, data);
    }

    private void SendRequestLog()
    {
        GM_RoleIdRequest data = new GM_RoleIdRequest();
        data.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendProtoBuf(10957, data);
    }

    /// <summary>
    /// Empty-body message 5003. requestFightApply also sends 5003.
    /// </summary>
    private void SendApplyJoninUninRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(5003);
    }

    /// <summary>
    /// Empty-body message 5005. requestGangRaceInfo sends the same id.
    /// </summary>
    private void SendUnionRaceInfoRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(5005);
    }

    /// <summary>
    /// Body-less request. A reply with m_Result 0 shows the reward goods; any other code shows a
    /// localized prompt.
    /// </summary>
    private void SendLifeTreeWateringRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(23002);
    }

    /// <summary>
    /// Body-less request. Its reply passes through RecieveLifeTreeBaseInfo, which sets the red dot,
    /// before the view sees it.
    /// </summary>
    private void SendLifeTreeInfoRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(23000);
    }

    private void SendUnionShopRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(23100);
    }

    private void SendShopRefreshRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(23102);
    }

    private void SendShopBuyRequest(GM_NewGangStoreBuy_Request senddata)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        // The client is checked first, and a null payload is then dropped without sending.
        if (senddata != null)
            client.SendProtoBuf(23104, senddata);
    }

    private void SendPrayBaseInfoRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(22302);
    }

    /// <summary>
    /// The chosen bless id goes in m_blessid, and no role id is attached.
    /// </summary>
    private void SendPrayRequest(int blessid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        GM_BlessOperRequest req = new GM_BlessOperRequest();
        req.m_blessid = blessid;
        client.SendProtoBuf(22304, req);
    }
    private void SendUnionFBBaseInfoRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        // fbid is fixed at 0 here instead of taken from a caller.
        GM_GangFB_FBInfo_Request req = new GM_GangFB_FBInfo_Request();
        req.fbid = 0;
        client.SendProtoBuf(1200, req);
    }

    /// <summary>
    /// Unlike the base-info request, the fb id comes from the caller.
    /// </summary>
    private void SendUnionFBAttackRankRequest(int fbid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        GM_GangFB_RankInfo_Request req = new GM_GangFB_RankInfo_Request();
        req.fbid = fbid;
        client.SendProtoBuf(1202, req);
    }

    /// <summary>
    /// Body-less request under 10993. Its lock-state reply is forwarded to the view only when it is
    /// non-null.
    /// </summary>
    private void SendUnionContributeLockState()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        client.SendMessageEmpty(10993);
    }

    /// <summary>
    /// Casts packet.command to GameMessage. Each case deserializes its own payload type and
    /// forwards it under a string key. The keys are plain strings, so renaming one here or in a
    /// view is not caught by the compiler.
    /// </summary>
    void OnRecvMessageUnion(FTGameClient client, GTNetPacket packet)
    {
        GameMessage subcommand = (GameMessage)packet.command;
        switch ( subcommand ) 
        {
            case GameMessage.GM_ALL_GANG_INFO_RETURN: //所有工会信息返回
                {
                    // Clears the cached list and marks the player as not in a guild. This case and
                    // the my-guild case both write openedWindow, so whichever reply arrives last
                    // decides the value.
                    unioninfos.Clear();
                    GM_AllGangInfo data = FTGameClient.DeserializeProtoBuf<GM_AllGangInfo>(packet);
                    openedWindow = 0;
                    updateView("returnAllGangInfo", data);
                    // A second view update with null follows the payload update, so views
                    // listening for either key are refreshed.
                    updateView("getAllGangPlayerInfo", null);
                }
                break;
            case GameMessage.GM_MY_GANG_INFO_RETURN:        //我所在工会信息返回
                {
                    GM_MyGang data = FTGameClient.DeserializeProtoBuf<GM_MyGang>(packet);
                    // On a null payload, openedWindow and the views are left untouched.
                    if (data != null)
                    {
                        openedWindow = 1;
                        updateView("getMyganginfo", data);

                        updateView("getGangPlayerInfo", data);
                    }
                }
                break;
            case GameMessage.GM_REQUEST_JOIN_GANG_RETURN:   //申请加入工会返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("JoininUnionReturn", data);
                }
                break;
            case GameMessage.GM_REQUEST_CREATE_GANG_RETURN: //创建工会返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    // Only m_Result is forwarded, not the whole GM_Result.
                    updateView("CreateUnionReturn", data.m_Result);
            }
                break;
            case GameMessage.GM_KICK_OUT_GANG_RETURN:       //踢出工会RETURN
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("tickoutUnionPromotion", data );
                }
                break;
            case GameMessage.GM_NOTIFY_KICKED_OUT_GANG:     //你被踢出工会通知
                {
                    // Shows a localized dialog and re-requests guild info at once. openedWindow is
                    // then refreshed by whichever guild-info reply comes back, not by this case.
                    string str = Localization.Localize("union warn 11");
                    GTDialogManager.DialogBox(string.Empty, str, KickedOutUnionCallback);
                    SendRequestAllUnionInfo();
                }
                break;
            case GameMessage.GM_GANG_MEMBER_RETURN:         //工会成员列表返回
                {
                    GM_AllGangRole data = FTGameClient.DeserializeProtoBuf<GM_AllGangRole>(packet);
                    // The list is cleared before the role check, so stale members never survive a
                    // reply. For example, a reply for role 1001 arriving while the local role is
                    // 1002 yields an empty list.
                    myunioninfos.Clear();
                    if((data != null) && (data.roleId == FTPlayerLocal.roleInfo.m_RoleID))
                    {
                        foreach(var role in data.roles)
                        {
                            myunioninfos.Add(role);
                        }
                    }

                    // Both keys receive the same list instance held in myunioninfos. A view that
                    // keeps the reference sees it cleared and refilled on the next member reply.
                    updateView("updateUnionPlayerList", myunioninfos);                  
                    updateView("getUnionPlayerList", myunioninfos);
                }
                break;
            case GameMessage.GM_GANG_ROLE_JOB_CHANGE_RETURN://职务变更返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("modifyUnionJobPromotion", data );
                }
                break;
            case GameMessage.GM_CHANGE_LEADER_RETURN:       //会长变更返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("unionLeaderTransferPromotion", data);
                }
                break;
            case GameMessage.GM_GANG_APPLY_RETURN:          //工会成员申请列表返回
                {
                    GM_AllGangRole data = FTGameClient.DeserializeProtoBuf<GM_AllGangRole>(packet);
                    if (data != null)
                    {
                        updateView("updateUI", data);
                    }
                }
                break;
            case GameMessage.GM_INVITE_JOIN_GANG_RETURN:    //邀请加入工会是否成功
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    // A nonzero code picks a localized key by number; for example, 3 gives "union
                    // invite 3". Zero shows userData followed by the "union invite 0" text.
                    if (data.m_Result != 0)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union invite " + data.m_Result));
                    }
                    else
                    {
                        string strShow = data.userData + Localization.Localize("union invite 0");
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, strShow);
                    }
                }
                break;
            case GameMessage.GM_HANDLE_GANG_APPLY_RETURN:   //同意/拒绝加入工会申请返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("checkApplyReturn", data );
                }
                break;
            case GameMessage.GM_GANG_APPLY_HANDLE_NOTIFY:   //通知玩家申请加入工会的反馈结果
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    // 0 means accepted. openedWindow is set to 1 before the dialog is answered, so
                    // FirstIntoUnion opens the my-guild window, and guild info is then
                    // re-requested. Any other code only shows a prompt built from userData and
                    // "union warn 17".
                    if(data.m_Result == 0)
                    {
                        string tmpStr = data.userData + Localization.Localize("union warn 9");
                        GTDialogManager.DialogBox(string.Empty, tmpStr, FirstIntoUnion);
                        openedWindow = 1;
                        SendRequestAllUnionInfo();
                    }
                    else
                    {
                        string tmpStr = data.userData + Localization.Localize("union warn 17");
                        PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, tmpStr );
                    }
                }
                break;
            case GameMessage.GM_DISMISS_GANG_RETURN:        //解散工会返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("dismissUninPromotion", data.m_Result );
                }
		        break;
            case GameMessage.GM_NOTIFY_DISMISS_GANG:        //解散工会通知
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    // Here m_Result is compared with the local role id instead of read as a status
                    // code. Only the matching role resets openedWindow to -1 and sees the dialog,
                    // with userData formatted into the localized text.
                    if( data.m_Result == FTPlayerLocal.roleInfo.m_RoleID )
                    {
                        openedWindow = -1;
                        string dialogcontent = Localization.Localize("union warn 10");
                        dialogcontent = string.Format(dialogcontent, data.userData);
                        GTDialogManager.DialogBox(dialogcontent);
                    }
                }
                break;
            case GameMessage.GM_QUIT_GANG_RETURN:           //推出工会返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("quitUninPromotion", data );
                }
                break;
            case GameMessage.GM_QUICK_JOIN_RETURN:          //快速加入工会
                {
                    GM_GangQuickJoin data = FTGameClient.DeserializeProtoBuf<GM_GangQuickJoin>(packet);

                    // Builds a flat list with the result code first, followed by each candidate
                    // gmid. For example, result 0 with gmids 12 and 34 gives [0, 12, 34], so the
                    // view must read index 0 as the status.
                    List<long> templist = new List<long>();
                    templist.Add( data.result );
                    foreach(var gmid in data.gangGmid)
                        templist.Add( gmid );

                    updateView("FastJoininUnionReturn", templist);
                }
                break;
            case GameMessage.GM_CHANGE_GANG_NOTICE_RETURN:  //修改工会公告返回
                {
                    GM_GangNoticeChange data = FTGameClient.DeserializeProtoBuf<GM_GangNoticeChange>(packet);
                    updateView("noticeModifyUnionPromotion", data);
                }
                break;
            case GameMessage.GM_GANG_PRESENT_RETURN:        //工会捐赠返回
                {
                    GM_PresentResult data = FTGameClient.DeserializeProtoBuf<GM_PresentResult>(packet);
                    updateView("returnNowPersent", data);
                }
                break;
            case GameMessage.GM_NOTIFY_GANG_RICHIES_CHANG:
                {
                    GM_UpdateGangRichies data = FTGameClient.DeserializeProtoBuf<GM_UpdateGangRichies>(packet);
                    // Negative values are ignored, while zero is accepted. The value is stored on
                    // FTPlayerLocal.roleInfo and the view is notified with null, so it must read
                    // the amount from roleInfo.
                    if( data.richies >= 0 )
                    {
                        FTPlayerLocal.roleInfo.m_gangrich = data.richies;
                        updateView("NotifyGangRichChange", null);
                    }
                }
                break;
            case GameMessage.GM_GANG_SKILL_RETURN:          //工会技能返回
                {
                    GM_GangSkill data = FTGameClient.DeserializeProtoBuf<GM_GangSkill>(packet);
                    if (data != null)
                    {
                        updateView("updateUnionSkill", data);
                    }
                }
                break;
            case GameMessage.GM_GANG_SKILL_LVUP_RETURN:     //工会技能升级返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("upgradeUnionSkillPromotion", data);
                }
                break;
            case GameMessage.GM_RESET_GANG_SKILL_RETURN:    //重置工会技能返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("resetUnionSkillPromotion", data.m_Result );
                }
                break;
            case GameMessage.GM_GANG_BADGE_RETURN:          //工会军衔
                {
                    GM_AllGangBadge data = FTGameClient.DeserializeProtoBuf<GM_AllGangBadge>(packet);
                    if (data != null)
                    {
                        updateView("updateUnionBadgePromotion", data);
                    }
                }
                break;
            case GameMessage.GM_GANG_BUY_BADGE_RETURN:      //购买工会军衔
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("buyUnionBadgePromotion", data.m_Result);
                }
                break;
            case GameMessage.GM_GANG_EQUIP_BADGE_RETURN:    //装备工会军衔
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("equipUnionBadgePromotion", data.m_Result);
                }
                break;
            case GameMessage.GM_GANG_UNEQUIP_BADGE_RETURN:  //脱下工会军衔
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("dropUnionBadgePromotion", data.m_Result);
                }
                break;
            case GameMessage.GM_GANG_SHOP_RETURN:           //工会商店返回
                {
                    GM_GangShop data = FTGameClient.DeserializeProtoBuf<GM_GangShop>(packet);
                    if(data != null)
                    {
                        // Cached before the view update, so unionShop holds the last non-null shop
                        // even after the window closes.
                        unionShop = data;
                        updateView("updateUnionShop", unionShop);
                    }
                }
                break;
            case GameMessage.GM_GANG_BUY_ITEM_RETURN:       //购买工会商店物品返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("buyUnionShopItemPromotion", data.m_Result);
                }
                break;
            case GameMessage.GM_GANG_ORE_RETURN:            //工会矿石返回
                {
                    GM_GangOreDepot data = FTGameClient.DeserializeProtoBuf<GM_GangOreDepot>(packet);
                    if (data != null)
                    {
                        updateView("updateUnionDepot", data);
                    }
                }
                break;
            case GameMessage.GM_GANG_BUY_ORE_RETURN:        //购买工会矿石返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("buyUnionDepotPromotion", data );
                }
                break;
            case GameMessage.GM_GANG_PRESENT_ORE_RETURN:    //捐赠矿石返回
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("donateUnionDepotPromotion", data);
                }
                break;
            case GameMessage.GM_GANG_LOG_RETURN:            //工会日志
                {
                    GM_AllGangLog data = FTGameClient.DeserializeProtoBuf<GM_AllGangLog>(packet);
                    if (data != null)
                    {
                        updateView("updateUnionLog", data);
                    }
                }
                break;
            case GameMessage.GM_RETURN_APPLY:               //矿工会申请返回
                break;
            case GameMessage.GM_RETURN_GANG_RACEINFO:       //矿工会战争信息返回
                break;
            case GameMessage.GM_ACTIVE_PRIZES_RETURN:       //今日活动奖励
                {
                    GM_ActivePrizesReturn data = FTGameClient.DeserializeProtoBuf<GM_ActivePrizesReturn>(packet);
                    updateView("setActivityIconShow", data);
                }
                break;
            case GameMessage.GM_LUCK_PRIZE_RETURN:          //领取奖励
                {
                    GM_GetPrize data = FTGameClient.DeserializeProtoBuf<GM_GetPrize>(packet);
                    updateView("setPrizeResult", data);
                }
                break;
            case GameMessage.GM_GANG_SIGN_RETURN:           //工会签到
                {
                    GM_SignResult data = FTGameClient.DeserializeProtoBuf<GM_SignResult>(packet);
                    updateView("setSignInResult", data );
                }
                break;
            case GameMessage.GM_CANCLE_GANG_RETURN:         //取消解散军团
                {
                    GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("returnCancleResult", data);
                }
                break;
            case GameMessage.GM_NEWGANG_LIFETREE_WATERING_RETURN:       //生命树领取&浇水
                {
                    GM_LifeTreeWatering_Return data = FTGameClient.DeserializeProtoBuf<GM_LifeTreeWatering_Return>(packet);
                    if(data != null)
                    {
                        // 0 shows the reward goods. Any other code becomes a prompt keyed "Union
                        // lifetree watering result <code>".
                        if(data.m_Result == 0)
                        {
                            updateView("ShowRewardGoods", data );
                        }
                        else
                        {
                            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("Union lifetree watering result " + data.m_Result.ToString()));
                        }
                    }
                }
                break;
            case GameMessage.GM_NEWGANG_LIFETREE_RETURN:        //生命树信息
                {
                    GM_LifeTreeInfo_Return data = FTGameClient.DeserializeProtoBuf<GM_LifeTreeInfo_Return>(packet);
                    // The red-dot state is updated before the view receives the same data.
                    RecieveLifeTreeBaseInfo(data);
                    updateView("ShowLifeTreeBaseInfo", data );
                }
                break;
            case GameMessage.GM_NEWGANGSTORE_OPEN_RETURN:       //工会商店信息
                {
                    GM_NewGangStoreInfo_Return data = FTGameClient.DeserializeProtoBuf<GM_NewGangStoreInfo_Return>(packet);
                    updateView("ShowUnionShopGoods", data );
                }
                break;
            case GameMessage.GM_NEWGANGSTORE_REFRESH_RETURN:    //工会商店刷新
                {
                    GM_NewGangStoreRe_Return data = FTGameClient.DeserializeProtoBuf<GM_NewGangStoreRe_Return>(packet);
                    if (data != null)
                    {
                        // Result 1 goes to the DiamondNotEnough view update. Every other value, 0
                        // included, becomes a prompt from the key "UnionShopRefresh <code>".
                        if(data.m_Result != 1)
                        {
                            string tempstr = Localization.Localize("UnionShopRefresh " + data.m_Result.ToString());
                            PromptMessage.GetInterface().notifyOneEvent(tempstr); 
                        }
                        else
                        {
                            updateView("DiamondNotEnough", null);
                        }
                    }
                }
                break;
            case GameMessage.GM_NEWGANGSTORE_BUY_RETURN:        //工会商店购买
                {
                    GM_NewGangStoreBuy_Return data = FTGameClient.DeserializeProtoBuf<GM_NewGangStoreBuy_Return>(packet);
                    updateView("UpdateGoodsBuyInfo", data );
                }
                break;
            case GameMessage.GM_GANGBLESS_LIST_RETURN:          //获取祝福信息
                {
                    GM_BlessListReturn data = FTGameClient.DeserializeProtoBuf<GM_BlessListReturn>(packet);
                    updateView("NotifyPrayInfo", data );
                }
                break;
            case GameMessage.GM_GANGBLESS_OPER_RETURN:          //祝福操作 返回
                {
                    GM_BlessOperReturn data = FTGameClient.DeserializeProtoBuf<GM_BlessOperReturn>(packet);
                    // Only result 1 updates the player's pray data, but the prompt keyed "union
                    // pray result <code>" is shown for every result, 1 included.
                    if(data.m_result == 1)
                    {
                        updateView("NotifyMyPrayData", data);
                    }

                    PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("union pray result " + data.m_result));
                }
                break;
            case GameMessage.GM_GANGFB_FBINFO_RETURN:           //军团BOSS信息
                {
                    GM_GangFB_FBInfo_Return data = FTGameClient.DeserializeProtoBuf<GM_GangFB_FBInfo_Return>(packet);
                    // 0 forwards the boss info. Other codes prompt with the underscore key
                    // "union_fb_result <code>", the same key family the rank reply uses.
                    if(data.result == 0)
                    {
                        updateView("UpdateUnionFB", data );
                    }
                    else
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("union_fb_result " + data.result.ToString()));
                    }
                }
                break;
            case GameMessage.GM_GANGFB_FBRANK_RETURN:           //军团BOSS
                {
                    GM_GangFB_RankInfo_Return data = FTGameClient.DeserializeProtoBuf<GM_GangFB_RankInfo_Return>(packet);
                    if (data.result == 0)
                    {
                        updateView("ShowAttackRanking", data);
                    }
                    else
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("union_fb_result " + data.result.ToString()));
                    }
                }
                break;
            case GameMessage.GM_GANGFB_TAKEFIGHT_REWARD:
                {
                    PBMessage.GM_GangFB_TakeFight data = FTGameClient.DeserializeProtoBuf<GM_GangFB_TakeFight>(packet);

                    // The result UI opens only when a main scene exists and is not the city. In
                    // the city, or with a null payload, nothing is shown.
                    if( data != null )
                        if( FTSceneManager.GetManager().getMainScene() != null
                            && FTSceneManager.GetManager().getMainScene().type != SceneType.ST_City )
                        {
                            BattleResultUI.GetInstance().OpenByUnionFB( data );
                        }

                }
                break;
            case GameMessage.GM_GANGMODULELOCKINFO_RETURN:          //军团贡献锁定状态返回
                {
                    GM_GangModuleInfoList data = FTGameClient.DeserializeProtoBuf<GM_GangModuleInfoList>(packet);
                    if (data != null)
                    {
                        updateView("RecieveLockInfo", data);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Decides the red dot from one life-tree reply. Examples: now 3 with max 3 turns the dot off
    /// and returns without a timer. Now 1 with max 3 and no time left turns it on. Now 1 with max 3
    /// and 120 left turns it off and schedules LifeTreeColudTimeOver for that delay.
    /// </summary>
    void RecieveLifeTreeBaseInfo(GM_LifeTreeInfo_Return data)
    {
        // 次数已满
        if(data.m_NowCount >= data.m_MaxCount)
        {
            SetLifeTreeRedPointState(false);
            return;
        }

        // 时间已满
        if(data.m_LeftTime <= 0)
        {
            SetLifeTreeRedPointState(true);
        }
        else
        {
            // m_LeftTime is passed to the server timer unchanged. The dot stays off until the
            // callback turns it on.
            FTServerTimer.Instance().registerClockFun(data.m_LeftTime, new onTimeFunction(LifeTreeColudTimeOver));
            SetLifeTreeRedPointState(false);
        }
    }

    /// <summary>
    /// Called by the server timer. It removes its own registration and then shows the red dot.
    /// </summary>
    void LifeTreeColudTimeOver()
    {
        FTServerTimer.Instance().unregisterClockFun(new onTimeFunction(LifeTreeColudTimeOver));
        SetLifeTreeRedPointState(true);
    }

    /// <summary>
    /// Sets the guild button's guidance number to 1 or 0 and stores the same state in
    /// lifetree_tipspoint, so both are changed together, then pushes the state to the view.
    /// </summary>
    void SetLifeTreeRedPointState(bool show)
    {
        if(show)
        {
            NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_GUILD, 1);
            lifetree_tipspoint = true;
        }
        else
        {
            NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_GUILD, 0);
            lifetree_tipspoint = false;
        }

        NotifyLifeTreeRedPointState();
    }

    /// <summary>
    /// Sends the current flag under UpdateLifeTreeRedPointTips. It reads the field, so it must run
    /// after the field is set.
    /// </summary>
    void NotifyLifeTreeRedPointState()
    {
        updateView("UpdateLifeTreeRedPointTips", lifetree_tipspoint);
    }

    // 请求活动信息
    void requestFightInfo()
    {
        // Empty-body request 5000, sent only when the logic client exists.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty(5000);
        }
    }

    // 请求报名
    void requestFightApply()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty(5003);
        }
    }
    void requestGangRaceInfo()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty(5005);
        }
    }
    void requestJoinGangFight()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Empty-body request 5008 to join the fight.
            client.SendMessageEmpty(5008);
        }
    }
    void requestExitFightReady()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Empty-body request 5010 to leave the fight-ready state.
            client.SendMessageEmpty(5010);
        }
    }
    void requestUnionDetail(GM_GmidRequest m_gmId)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Forwards the caller's GM_GmidRequest unchanged, so the caller must fill it in.
            client.SendProtoBuf(10989, m_gmId);
        }
    }

    void requestPresentRank()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Unlike requestUnionDetail, this builds its own request from the local role id.
            GM_RoleIdRequest req = new GM_RoleIdRequest();
            req.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf(10991, req);
        }
    }

    /// <summary>
    /// Dispatcher for the fight command array. Only the introduction, contribution rank, battle
    /// start and end-time cases read a payload or reach the view.
    /// </summary>
    void OnRecvMessageFight(FTGameClient client, GTNetPacket packet)
    {
        GameMessage subcommand = (GameMessage)packet.command;
        switch (subcommand)
        {
            case GameMessage.GM_RETURN_GANGFIGHTAPPLY_INFO: //军团战货物运单信息返回
            {
                break;
            }
            case GameMessage.GM_RETURN_GANGFIGHTRACE_INFO: //军团战成员竞赛信息返回
            {
                break;
            }
            case GameMessage.GM_RETURN_APPLY: //矿工会申请返回
            {
                break;
            }
            case GameMessage.GM_RETURN_GANG_RACEINFO: //矿工会战争信息返回
            {
                break;
            }
            case GameMessage.GM_RETURN_GANGLEADER_INFO: //军团领袖信息首页
            {
                break;
            }
            case GameMessage.GM_NOTIFY_FIGHT_RESULT: //战斗结束返回胜负
            {
                break;
            }
            case GameMessage.GM_RETURN_JOIN_GANGFIGHT: //加入军团战返回
            {
                break;
            }
            case GameMessage.GM_NOTIFY_JOIN_GANGFIGHT: //有人加入军团战通知
            {
                break;
            }
            case GameMessage.GM_NOTIFY_LEAVE_GANGFIGHT: //有人离开军团战
            {
                break;
            }
            case GameMessage.GM_GANG_INTRODUCTION_RETURN://军团说明返回
                {
                    GM_GangIntroduction data = FTGameClient.DeserializeProtoBuf<GM_GangIntroduction>(packet);
                    updateView("returnGangIntroduction", data);
                }
                break;
            case GameMessage.GM_GANG_PRESENT_RANK_RETURN://军团贡献排行榜返回
                {
                    GM_AllPresent data = FTGameClient.DeserializeProtoBuf<GM_AllPresent>(packet);
                    updateView("returnAllContribution", data);
                }
                break;
            case GameMessage.GM_CENTERBATTLE_START://军团战开始
                {
                    // The model's own GameObject is passed instead of packet data, and the packet
                    // body is not read.
                    updateView("returnCenterOpen", base.gameObject);
                }
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME://军团战倒计时
                {
                    GM_NotifyBattleEndTime data = FTGameClient.DeserializeProtoBuf<GM_NotifyBattleEndTime>(packet);
                    // Only timelast is forwarded, not the whole message.
                    updateView("returnFBEndTime", data.timelast);
                }
                break;
            case GameMessage.GM_NOTIFY_PEOPLECOUNT://军团战人数通知
                {
                    break;
                }
            case GameMessage.GM_NOTIFY_VIEWSTATE:
                {
                    break;
                }
        }
    }

    private void KickedOutUnionCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // On OK, the city closes the guild window through the CloseWindow view key, while any
            // other scene returns the character to the city. Other dialog actions do nothing.
            if (FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
            {
                updateView("CloseWindow", null);
            }
            else
                FTCharacterManager.GetManager().ReturnCity(false);
        }
    }

    void ReturnToCity(GameObject obj)
    {
        // Returns to the city with the same false argument that KickedOutUnionCallback uses.
        FTCharacterManager.GetManager().ReturnCity(false);
    }

    void requestGangFightResult()
    {
    }
}
