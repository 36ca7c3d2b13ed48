/*
 * Client-side model for dungeon team play: it sends team requests to the logic server and turns
 * the server's replies into view updates, prompts and follow-up requests. Start must run first,
 * because it registers OnRecvMessage for every id in COMMANDS and fetches the shared team list
 * manager; OnPlayerLogout removes that registration. UI entry goes through an OpenTeamUI overload
 * into OpenTeamInit, which stores the dungeon id, chapter, difficulty and team type in fields that
 * later requests read. Replies arrive in OnRecvMessage, which dispatches by message id to one
 * handler per case. The handlers update the shared team list, the unlock map, the tired-value
 * info, the NPC cost and the m_update_symbol flag, then notify views through updateView by string
 * key.
 */
using UnityEngine;
using System.Collections.Generic;

using PBMessage;
using FallenTitan;

using ZalveFen;

/// <summary>
/// team system model
/// </summary>
public class TeamSystem_Model : BaseModel
{
    /// <summary>
    /// Chapter, dungeon and difficulty of the current selection, written by OpenTeamInit, copy or a
    /// broadcast for the player's own team; SendJoinRoom and SendCreateTeamRequest cast them to
    /// uint for outgoing messages.
    /// </summary>
    int mChapterId;//chapterId;
    int mFbId;//fbId;
    int mHardLevel;//hardlevel;
    /// <summary>
    /// Set when the UI opens, and rewritten by processBroadCast from the chapter of the broadcast
    /// dungeon when the broadcast is for the player's own team.
    /// </summary>
    teamType _teamType;
    /// <summary>
    /// -1 means no target team, which lets ProcessTeamList auto-join or auto-create; an invite or
    /// SendJoinTeamRequestWhenInAlso stores the target team id here instead.
    /// </summary>
    int mTeamId;
    /// <summary>
    /// True only from opening the UI through an invite until the join reply arrives; while set,
    /// OpenTeamInit sends a join request instead of opening the window.
    /// </summary>
    bool mIsInvite;

    /// <summary>
    /// Keyed by dungeon type id; it stays null until the first unlock reply, and each later reply
    /// replaces the whole map rather than merging into it.
    /// </summary>
    private Dictionary<uint, GM_UnlockState> m_fb_unlock_info;
    public Dictionary<uint, GM_UnlockState> FbUnlockInfo { get { return m_fb_unlock_info; } }
    /// <summary>
    /// Formatted into the invite-NPC dialog text; it keeps the default of 10 until a cost reply
    /// overwrites it.
    /// </summary>
    protected int costForAddNPC = 10;//增加NPC的费用

    /// <summary>
    /// Logic-server client cached by initNetwork; SendJoinRoom and SendFbUnlockInfoMsg send through
    /// it, while most other senders look the client up again on each call.
    /// </summary>
    private FTGameClient m_Client;

    /// <summary>
    /// Shared singleton team list, fetched in Start; the list, broadcast and leave-room handlers
    /// read and update it.
    /// </summary>
    TeamSystem_TeamList mTeamManager = null;

    /// <summary>
    /// Message ids this model registers for on the logic client. OnRecvMessage switches on the same
    /// ids, so a new reply needs both an entry here and a case there; an id listed here without a
    /// case is received and ignored.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_RETURN_JOINROOM,//进入副本组队房间返回
        (int)GameMessage.GM_RETURN_LEAVEROOM,//离开房间返回
        (int)GameMessage.GM_TEAMLIST_RETURN,//队伍列表
        (int)GameMessage.GM_CREATETEAM_RETURN,//创建队伍返回
        (int)GameMessage.GM_NOTIFYINVIDE_JOIN,//有人邀请你入队
        (int)GameMessage.GM_JOINTEAM_RETURN,//加入队伍返回
        (int)GameMessage.GM_LEAVETEAM_RETURN,//离开队伍返回
        (int)GameMessage.GM_TEAMBATTLE_RETURN,//点击开始，副本返回
        (int)GameMessage.GM_NOTIFY_KICKOUT,// 被队长踢出队伍
        (int)GameMessage.GM_INVITEJOINTEAM_RETURN,//邀请好友添加队伍 返回
        (int)GameMessage.GM_BROADCAST_TEAMACTION, // 广播的队伍操作
        (int)GameMessage.GM_TEAMSTARTCUTDOWN_RETURN, //队长开始倒计时后返回
        (int)GameMessage.GM_TEAMCANCELCUTDOWN_RETURN, //队长停止倒计时后返回
        (int)GameMessage.GM_BROCASTSTARCUTDOWN, //广播开始
        (int)GameMessage.GM_BROCASTCANCELCUTDOWN, //广播停止
        (int)GameMessage.GM_RETURN_TIREDVALUE_INFO,  //返回CG疲劳值的信息
        (int)GameMessage.GM_RETURN_FBUNLOCKINFO,//发送各个副本的解锁状态
        (int)GameMessage.GM_REFUSE_JOINTEAM,//发送OR回复拒绝组队信息
        (int)GameMessage.GM_FBSERVERINFO_RETURN, //玩家开始游戏出服务器信息
        (int)GameMessage.GM_TEAMINVITENPC_RETURN, //队长发送NPC邀请后
        (int)GameMessage.GM_COSTINVITENPC_RETURN,  //返回由队长付费的邀请NPC进图的花费
        (int)GameMessage.GM_TEAMINVITENPCERROR, //发送你的NPC箱子和奖励不匹配
    };

    public TeamSystem_Model(Model_Type modeltype)
        : base(modeltype)
    {
    }
    /// <summary>
    /// Registration happens before the team manager is fetched and the tired info is created, so a
    /// reply must not reach a handler that needs those fields in between.
    /// </summary>
    public override void Start()
    {
        base.Start();
        initNetwork();
        mTeamManager = TeamSystem_TeamList.GetInstance();

        m_tired_value_info = new GM_TiredValueInfo();
    }

    #region 重写父类方法
    /// <summary>
    /// 登出
    /// </summary>
    public override void OnPlayerLogout()
    {
        //解除网络协议
        if (m_Client != null)
        {
            // Uses the same COMMANDS array and handler that initNetwork registered, so exactly
            // that registration is removed.
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
    public override void OnPlayerLogin()
    {
        base.OnPlayerLogin();
        // The reply, GM_RETURN_TIREDVALUE_INFO, is stored by SendTriedInfo into
        // m_tired_value_info.
        SendRequestTiredInfoMsg();
    }
    #endregion

    #region 组队基本信息

    /// <summary>
    /// Becomes true once a cost reply is parsed, after which SendGetTeamBaseInfo stops asking the
    /// server for the NPC cost.
    /// </summary>
    private bool bGetBaseData = false;
    //发送获取组队信息
    private void SendGetTeamBaseInfo()
    {
        // Sends the same request id as SendInvideNPCByCost; both replies land in
        // DealGetTeamBaseInfo.
        if (bGetBaseData == false)
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            client.SendMessageEmpty((ushort)GameMessage.GM_COSTINVITENPC_REQUEST);
        }
    }

    /// <summary>
    /// Handles GM_COSTINVITENPC_RETURN: a parsed reply marks the base data as loaded and replaces
    /// the NPC cost shown in the invite dialog. A null parse leaves both the flag and the cost
    /// unchanged.
    /// </summary>
    private void DealGetTeamBaseInfo(GTNetPacket packet)
    {
        GM_InviteNpcCostReturn inpr = FTGameClient.DeserializeProtoBuf<GM_InviteNpcCostReturn>(packet);
        if (inpr != null)
        {
            bGetBaseData = true;
            costForAddNPC = inpr.m_cost;
        }
    }
    #endregion

    #region 基本接口
    public bool IsInvite
    {
        get { return mIsInvite; }
        set { mIsInvite = value; }
    }

    public int TeamId
    {
        get { return mTeamId; }
        set { mTeamId = value; }
    }
    public int ChapterId
    {
        get { return mChapterId; }
        set { mChapterId = value; }
    }
    public int FbId
    {
        get { return mFbId; }
        set { mFbId = value; }
    }
    public int HardLevel
    {
        get { return mHardLevel; }
        set { mHardLevel = value; }
    }
    public teamType TeamType
    {
        get { return _teamType; }
        set { _teamType = value; }
    }
    #endregion

    //init network 
    public override void initNetwork()
    {
        // If the client is missing, no handler is registered and no reply in COMMANDS will reach
        // this model.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

        if (m_Client == null)
        {
            return;
        }
    }

    /// <summary>
    /// 处理command协议
    /// </summary>
    /// <param name="client"></param>
    /// <param name="pack"></param>
    private bool m_update_symbol = false;
    /// <summary>
    /// Logs each command, then routes it by id; ids without a case fall through the switch and do
    /// nothing.
    /// </summary>
    public void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage command = (GameMessage)(pack).command;
        Helper.Log(command);
        switch (command)
        {
            case GameMessage.GM_RETURN_TIREDVALUE_INFO:  // CG 疲劳
                SendTriedInfo(pack);
                break;
            case GameMessage.GM_RETURN_JOINROOM: //副本 pvp  房间
                ProcessJoinRoom(pack);
                break;
            case GameMessage.GM_TEAMLIST_RETURN: //获取的room 玩家列表 3v3 or 副本 pve
                ProcessTeamList(pack);
                break;
            case GameMessage.GM_CREATETEAM_RETURN://创建队伍 房间中 倒计时(只有副本  有这想法 pvp 没有)
                processCreateTeam(pack);
                break;
            case GameMessage.GM_JOINTEAM_RETURN://加入队伍 房间中 无倒计时
                processJoinTeam(pack);
                break;
            case GameMessage.GM_BROADCAST_TEAMACTION: //广播队伍状态信息  3v3 or  pve副本
                processBroadCast(pack);
                break;
            case GameMessage.GM_TEAMBATTLE_RETURN://队长开始按钮 不是组队匹配过来的
                ProcessStartBattle(pack);
                break;
            // The leave-room acknowledgement is received but needs no handling here.
            case GameMessage.GM_RETURN_LEAVEROOM: //离开组队房间 返回  3v3 or 副本 room
                break;
            case GameMessage.GM_LEAVETEAM_RETURN://  现在需要   主动或被动 退队  3v3  or 副本
                ProcessLeaveTeam(pack);
                break;
            case GameMessage.GM_NOTIFY_KICKOUT://被踢出队伍返回  副本组队  ==> 被踢出了队伍
                processByKickOut(pack);
                break;
            case GameMessage.GM_INVITEJOINTEAM_RETURN:  //收到消息返回
                ProcessInviteFriend(pack);
                break;
            case GameMessage.GM_NOTIFYINVIDE_JOIN:  //被邀请
                ProcessInviteTeamRecv(pack);
                break;
            case GameMessage.GM_RETURN_FBUNLOCKINFO:  // 解锁
                // Each unlock reply builds a fresh map; a dungeon id repeated within one reply
                // keeps its last entry, so entries (3,A),(3,B) leave 3 mapped to B.
                GM_FBUnlockReturn sup = FTGameClient.DeserializeProtoBuf<GM_FBUnlockReturn>(pack);
                m_fb_unlock_info = new Dictionary<uint, GM_UnlockState>();
                foreach (GM_UnlockState st in sup.unlockstate)
                {
                    if (!m_fb_unlock_info.ContainsKey(st.fbtypeid))
                    {
                        m_fb_unlock_info.Add(st.fbtypeid, st);
                    }
                    else
                    {
                        m_fb_unlock_info[st.fbtypeid] = st;
                    }
                }
                // Views are told to re-read FbUnlockInfo only after the whole map is built.
                SendFbUnlockInfo();
                break;
            case GameMessage.GM_REFUSE_JOINTEAM: // PVE 拒绝组队
                ProcessRefuseJoinTeam(pack);
                break;
            case GameMessage.GM_FBSERVERINFO_RETURN: //关闭 组队界面
                CloseTeamWindow(pack);
                break;
            case GameMessage.GM_TEAMSTARTCUTDOWN_RETURN: //组队 返回 倒计时
                ReturnStartToTeamWar(pack);
                break;
            case GameMessage.GM_TEAMCANCELCUTDOWN_RETURN:  //停止倒计时返回
                ReturnCancleStartToTeamWar(pack);
                break;
            case GameMessage.GM_BROCASTSTARCUTDOWN: //广播 开始倒计时
                NofStartCountToWar(pack);
                break;
            case GameMessage.GM_BROCASTCANCELCUTDOWN: // 广播 停止倒计时
                NofCancleStartCountToWar(pack);
                break;
            case GameMessage.GM_TEAMINVITENPC_RETURN: //队长点击邀请NPC的返回
                DealReturnSendInvideNPC(pack);
                break;
		 // Routes the NPC cost reply into the cost field and the loaded flag.
		 case GameMessage.GM_COSTINVITENPC_RETURN: //返回给队长付费进入副本的信息
                DealGetTeamBaseInfo(pack);
				break;
        }
    }
    #region 发送消息

    /// <summary>
    /// 发送请求CG疲劳信息的消息
    /// </summary>
    private void SendRequestTiredInfoMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_REQUEST_TIREDVALUE_INFO);
    }

    //send join room
    public void SendJoinRoom()
    {
        // Carries the chapter, difficulty and dungeon id stored by OpenTeamInit, so one of the
        // OpenTeamUI overloads should have run first.
        GM_JoinRoom joinRoom = new GM_JoinRoom();
        joinRoom.chapterid = (uint)ChapterId;
        joinRoom.hardlevel = (uint)HardLevel;
        joinRoom.fbid = (uint)FbId;
        m_Client.SendProtoBuf<GM_JoinRoom>((ushort)GameMessage.GM_REQUEST_JOINROOM, joinRoom);
    }

    /// <summary>
    /// The copy chosen in the city (FTCharacterManager.EnterDungeon): its chapter, difficulty and id.
    /// </summary>
    private void copy(fbcharpter chosen)
    {
        // Copies the chosen entry's chapter, level and scene id into the properties that the
        // join-room and create-team requests read.
        ChapterId = (int)chosen.charpter;
        HardLevel = (int)chosen.fblevel;
        FbId = (int)chosen.m_PVESceneID;
    }

    /// <summary>
    /// 发送副本章节解锁信息的请求
    /// </summary>
    public void SendFbUnlockInfoMsg(uint chapterID)
    {
        GM_RequestFBUnlock requestInfo = new GM_RequestFBUnlock();
        requestInfo.chapterid = chapterID;
        // Fetches the client here when initNetwork has not cached one yet.
        if (m_Client == null)
            m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_RequestFBUnlock>((ushort)GameMessage.GM_REQUEST_FBUNLOCKINFO, requestInfo);
    }

    //send teamlist request
    //From Server
    public void SendTeamListRequest()
    {
        GM_TeamRequest listRequest = new GM_TeamRequest();
        // The list request is filtered by chapter only; difficulty and dungeon id are matched
        // later in ProcessTeamList.
        listRequest.chapterid = (uint)ChapterId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_TeamRequest>((ushort)GameMessage.GM_TEAMLIST_REQUEST, listRequest);

    }

    //send join team request
    public void SendJoinTeamRequest(uint teamid)
    {
        GM_JoinTeam joinTeam = new GM_JoinTeam();

        joinTeam.teamID = teamid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_JoinTeam>((ushort)GameMessage.GM_JOINTEAM_REQUEST, joinTeam);

    }
    public void SendJoinTeamRequestWhenInAlso(uint teamid)
    {
        // Stores the id first so that ProcessTeamList no longer sees TeamId == -1 and will not
        // auto-join or auto-create another team.
        TeamId = (int)teamid;
        SendJoinTeamRequest(teamid);
    }
    //send create team request
    public void SendCreateTeamRequest()
    {
        Helper.Log("SendCreateTeamRequest");

        GM_CreateTeam createTeam = new GM_CreateTeam();

        // The dungeon id goes into the fbtypeid field, the same field ProcessTeamList matches as
        // fbtypeID.
        createTeam.chapterid = (uint)ChapterId;
        createTeam.hardlevel = (uint)HardLevel;
        createTeam.fbtypeid = (uint)FbId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_CreateTeam>((ushort)GameMessage.GM_CREATETEAM_REQUEST, createTeam);

    }
    //send for start battle
    public void SendStartBattleRequest()
    {
        // The chosen dungeon id is published to ChooseFBModel before the start request is sent.
        ChooseFBModel.FBId = mFbId;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_TEAMBATTLE_REQUEST);
    }

    //send leave room request
    public void SendLeaveRoomRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_REQUEST_LEAVEROOM);
    }

    //send team leave request
    private void SendLeaveTeamRequest()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The only sender here that checks the looked-up client for null before sending.
        if (client != null)
        {
            client.SendMessageEmpty((ushort)GameMessage.GM_LEAVETEAM_REQUEST);
        }
    }

    /// <summary>
    /// 发送拒绝别人邀请加入队伍消息
    /// </summary>
    /// <param name="roleid"></param>
    private void SendRefuseTeamInviteRequest(uint roleid)
    {
        GM_RefuseJoinTeam refuse = new GM_RefuseJoinTeam();
        refuse.roleID = roleid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_RefuseJoinTeam>((ushort)GameMessage.GM_REFUSE_JOINTEAM, refuse);
    }

    /// <summary>
    /// 发送邀请好友加入队伍的消息
    /// </summary>
    private void SendInviteFriendJoinRequest(List<int> roleid_list)
    {
        GM_InvidePlayerJoin invide = new GM_InvidePlayerJoin();
        // Role ids are added once each in input order, so [5, 7, 5] sends [5, 7].
        foreach (int p_roleid in roleid_list)
        {
            if (!invide.roleID.Contains((uint)p_roleid))
                invide.roleID.Add((uint)p_roleid);
        }
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_InvidePlayerJoin>((ushort)GameMessage.GM_INVITEJOINTEAM, invide);
    }

    /// <summary>
    /// 发送踢人消息
    /// </summary>
    /// <param name="roleid"></param>
    private void SendKickOutRequest(uint roleid)
    {
        GM_KickOutPlayer kick = new GM_KickOutPlayer();
        kick.kickOutRoleID = roleid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_KickOutPlayer>((ushort)GameMessage.GM_KICKOUT_PLAYER_REQUEST, kick);
    }
    #endregion

    #region 处理返回消息
    /////////////////////////////////////////////////////////////
    //
    /////////////////////////////////////////////////////////////
    public void ProcessJoinRoom(GTNetPacket packet)
    {
        GM_TeamResult team_result = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
        // Result 0 is success; any other value is used as the suffix of the "team result N"
        // localization key.
        if (team_result.result == 0)
        {
            Helper.Log("join room success");
            // m_update_symbol is set only here and cleared by CloseTeamWindow; while it is true,
            // broadcasts refresh the team list view.
            m_update_symbol = true;
            updateView("NotifyJoinRoomResult", null);
        }
        else
        {
            string prompt = Localization.Localize("team result " + team_result.result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
    }

    /// <summary>
    /// team list return
    /// </summary>
    /// <param name="pack"></param>
    public void ProcessTeamList(GTNetPacket pack)
    {
        GM_TeamList teamList = FTGameClient.DeserializeProtoBuf<GM_TeamList>(pack);

        if (teamList.count <= 0)
            Helper.Log("no team in the room !");

        if (mTeamManager == null)
        {
            Helper.LogError("no teammanager!");
            return;
        }
        // The list is refreshed before the auto-join check so that FindMyTeam and TeamList reflect
        // this reply.
        mTeamManager.RecvTeamInfoList(teamList.teaminfo); //返回房间列表的时候，先刷新一次，方便自动加入逻辑

        // Auto-matching runs only when the player is in no listed team and no target team was set
        // (TeamId stays -1 for the non-invite OpenTeamUI overloads).
        if (mTeamManager.FindMyTeam() == null && TeamId == -1)//1v1 兼容
        {
            GM_TeamInfo targetTeam = null;
            foreach (KeyValuePair<uint, GM_TeamInfo> kv_item in mTeamManager.TeamList)
            {
                // Picks the first team in TeamList enumeration order with the same difficulty and
                // dungeon and at most three players; if none qualifies, a new team is requested
                // instead.
                if (kv_item.Value.hardlevel == HardLevel && kv_item.Value.fbtypeID == FbId
                    && kv_item.Value.players.Count < 4)
                {
                    targetTeam = kv_item.Value;
                    break;
                }
            }
            if (targetTeam != null)
            {
                Helper.Log("auto add targetTeam");
                SendJoinTeamRequest(targetTeam.teamID);
            }
            else
            {
                Helper.Log("auto create team!");
                SendCreateTeamRequest();
            }
        }
        // The list view is refreshed even when an auto-join or auto-create request was just sent;
        // that request's own reply arrives later.
        updateView("ShowTeamList", null);
    }
    /// <summary>
    /// createTeam return
    /// </summary>
    /// <param name="pack"></param>
    private void processCreateTeam(GTNetPacket pack)
    {
        GM_CreateTeamResult result = FTGameClient.DeserializeProtoBuf<GM_CreateTeamResult>(pack);
        if (pack == null)
        {
            return;
        }
        bool succeeded = false;
        if (result.result == 0)
        {
            succeeded = true;
            Helper.Log("create team success");
        }
        else
        {
            string prompt = string.Empty;
            // Results below 22 are localized with the "team result N" key; any result from 22 up
            // gets one generic message.
            if (result.result < 12)
            {
                prompt = Localization.Localize("team result " + result.result);
            }
            else if (result.result < 22)
            {
                prompt = Localization.Localize("team result " + result.result);
            }
            else
            {
                prompt = Localization.Localize("create team result nukonw");
            }

            PromptMessage.GetInterface().notifyOneEvent(prompt);
        }
        // All three view updates run on both success and failure; the bool tells listeners whether
        // creation worked.
        updateView("ShowTeamSystemResult", result.result);
        updateView("EndResultCreateTeam", succeeded);
        updateView("ShowTeamList", null);
    }

    /// <summary>
    /// join team return
    /// </summary>
    /// <param name="pack"></param>
    private void processJoinTeam(GTNetPacket pack)
    {
        // Clears the invite flag whatever the outcome, so a later OpenTeamInit opens the window
        // instead of joining.
        IsInvite = false;
        GM_TeamResult result = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        bool succeeded = false;
        if (result.result == 0)
        {
            succeeded = true;
            Helper.Log("join team success");
            // On success the team window opens here, which covers the invite path where
            // OpenTeamInit skipped opening it.
            OpenUI();
        }
        else
        {
            string prompt = Localization.Localize("team result " + result.result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
        updateView("ShowTeamSystemResult", result.result);
        updateView("EndResultJoinTeam", succeeded);
    }

    /// <summary>
    /// receive broadcast group 
    /// </summary>
    /// <param name="pack"></param>
    private void processBroadCast(GTNetPacket pack)
    {
        GM_BroadCast broadCast = FTGameClient.DeserializeProtoBuf<GM_BroadCast>(pack);
        if (broadCast == null)
        {
            return;
        }
        // Action 1 reports a teammate action, action 3 sends a leave-room request when the team is
        // the player's own, and every other action updates dungeon and type for the player's own
        // team.
        if (broadCast.action == 1)
        {
            ActionInfo action_info = new ActionInfo();
            action_info.roleid = broadCast.roleID;
            action_info.teamid = broadCast.teamid;
            updateView("BroadTeammateAction", action_info);
        }
        else if (broadCast.action == 3) // 取消准备
        {
            GM_TeamInfo team;
            // Looks the team up in the locally cached list, so a team not yet received from the
            // server never triggers the leave-room request.
            if (mTeamManager.TeamList.ContainsKey(broadCast.teamid) && mTeamManager.TeamList.TryGetValue(broadCast.teamid, out team)
                && mTeamManager.IsMyTeam(team) == true)
            {
                SendLeaveRoomRequest();
            }
        }
        else
        {
            // Only a broadcast for the team id stored in TeamId changes FbId and the team type.
            if (TeamId == broadCast.teamid)
            {
                FbId = (int)broadCast.fbid;
                int chapter = this.getFbChapterID(FbId);
                // Chapter 24 maps to UnionFB, 13 to DevilFB and 8 to LarfulFB; any other chapter,
                // including -1 from a failed lookup, maps to NormalFB.
                if (chapter == 24)
                {
                    _teamType = teamType.UnionFB;
                }
                else if (chapter == 13)
                {
                    _teamType = teamType.DevilFB;
                }
                else if (chapter == 8)
                {
                    _teamType = teamType.LarfulFB;
                }
                else
                {
                    _teamType = teamType.NormalFB;
                }
            }
        }
        // Every non-null broadcast is merged into the shared team list, whatever its action.
        mTeamManager.RecvOneTeamInfo(broadCast);
        // The list view is redrawn only while m_update_symbol is set, that is after a successful
        // join room and before the server info reply.
        if (m_update_symbol)
        {
            updateView("ShowTeamList", null);
        }
    }

    /// <summary>
    /// Reads the chapter column for one dungeon id from the local game.db type_copy table; returns
    /// -1 when the database cannot be opened or no row matches.
    /// </summary>
    private int getFbChapterID(int fbID)
    {
        int chapter = -1;
        LocalConifg conifg = LocalConifg.getInstance();
        if (!conifg.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return chapter;
        }
        localItem item;
        string sqlessent = "select * from type_copy where id = " + fbID;
        conifg.getLocalItem(sqlessent, out item);
        // If several rows match, the chapter of the last row read is returned.
        while (item.read())
        {
            chapter = item.getByColumnName("chapter", 0);
        }
        item.close();
        return chapter;
    }

    /// <summary>
    /// receive start battle return
    /// </summary>
    /// <param name="pack"></param>
    private void ProcessStartBattle(GTNetPacket pack)
    {
        GM_TeamResult result = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (result == null)
        {
            return;
        }
        // A successful start leaves the team room right away; the result is still forwarded to
        // views for every outcome.
        if (result.result == 0)
        {
            SendLeaveRoomRequest();
        }
        updateView("ShowTeamSystemResult", result.result);

    }

    /// <summary>
    /// Reads the leave-team reply and returns; no model state changes here on leaving a team.
    /// </summary>
    private void ProcessLeaveTeam(GTNetPacket pack)
    {
        GM_TeamResult result = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (result == null)
        {
            return;
        }
    }

    private void processByKickOut(GTNetPacket pack)
    {
        GM_Notify_KickOut kick_out = FTGameClient.DeserializeProtoBuf<GM_Notify_KickOut>(pack);
        if (kick_out == null)
        {
            return;
        }
        // Only the arrival of a parsed notification matters; a fixed localized message is shown
        // and no team state is cleared here.
        GTDialogManager.DialogBox(Localization.Localize("kickout 3"));

    }
    private void ProcessInviteFriend(GTNetPacket pack)
    {
        GM_TeamResult result = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (result == null)
        {
            return;
        }
        // Only result 0 shows a prompt to the player; other results are only logged.
        if (result.result == 0)
        {
            Helper.Log("Invited success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("invite team result 1"));
        }
        else
        {
            Helper.Log("Something wrong");
        }

    }

    /// <summary>
    /// 发送副本章节解锁信息
    /// </summary>
    private void SendFbUnlockInfo()
    {
        // Notifies views after the unlock map has been rebuilt; views read the data through
        // FbUnlockInfo.
        updateView("ReceiveFbUnlockInfo", null);
    }

    /// <summary>
    /// 判断该章节是否解锁
    /// </summary>
    /// <returns></returns>
    private bool JudgeIsFbChapterUnlock()
    {
        // True when any unlock entry exists; it does not look up a particular chapter.
        if (m_fb_unlock_info != null && m_fb_unlock_info.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Created empty in Start and replaced by each tired-value reply, which is requested on login.
    /// </summary>
    public GM_TiredValueInfo m_tired_value_info;

    /// <summary>
    /// 发送CG疲劳信息
    /// </summary>
    /// <param name="packet"></param>
    private void SendTriedInfo(GTNetPacket packet)
    {
        if (packet == null)
        {
            return;
        }
        GM_TiredValueInfo triedInfo = FTGameClient.DeserializeProtoBuf<GM_TiredValueInfo>(packet);
        // Replaces the stored info with whatever the deserializer returns for this packet.
        m_tired_value_info = triedInfo;
    }

    private void ProcessRefuseJoinTeam(GTNetPacket packaet)
    {
        GM_RefuseJoinReturn ret = FTGameClient.DeserializeProtoBuf<GM_RefuseJoinReturn>(packaet);
        if (ret == null)
        {
            return;
        }
        // Forwards the whole refusal reply to views without reading its fields.
        updateView("NotifyRefused", ret);
    }

    //收到结果：关闭组队界面
    private void CloseTeamWindow(GTNetPacket packet)
    {
        // Stops broadcasts from redrawing the team list once the server reports the dungeon server
        // info.
        m_update_symbol = false;
    }
    #endregion

    #region 辅助函数
    /// <summary>
    /// Set by GetLarfulFbId to the 1-based bracket of the chosen dungeon; left unchanged when the
    /// level matches no bracket.
    /// </summary>
    public uint scene_level;

    //取得的传奇副本ID

    private int GetLarfulFbId()
    {
        // Expects at least four entries for dungeon group 2, one per level bracket below.
        FallenTitan.FTWorldInformation.Dungeon[] fb_array = FTWorldInformation.Instance().GetDungeons(2);

        // Level brackets are 12-39, 40-59, 60-79 and 80-90, mapping to array entries 0 to 3; for
        // example level 45 returns fb_array[1].id and sets scene_level to 2.
        if (FTPlayerLocal.roleInfo.m_Level > 11 && FTPlayerLocal.roleInfo.m_Level < 40)
        {
            this.scene_level = 1;
            return fb_array[0].id;
        }
        if (FTPlayerLocal.roleInfo.m_Level > 39 && FTPlayerLocal.roleInfo.m_Level < 60)
        {
            this.scene_level = 2;
            return fb_array[1].id;
        }
        if (FTPlayerLocal.roleInfo.m_Level > 59 && FTPlayerLocal.roleInfo.m_Level < 80)
        {
            this.scene_level = 3;
            return fb_array[2].id;
        }
        if (FTPlayerLocal.roleInfo.m_Level > 79 && FTPlayerLocal.roleInfo.m_Level < 91)
        {
            this.scene_level = 4;
            return fb_array[3].id;
        }
        // Levels below 12 or above 90 get dungeon id 0.
        return 0;

    }

    /// <summary>
    /// 创建队伍
    /// </summary>
    public void OpenTeamUI(teamType _type)
    {
        // -1 marks that no team has been chosen, which enables auto-join or auto-create in
        // ProcessTeamList.
        TeamId = -1;
        IsInvite = false;
        int fbID = 0;
        int chapterID = 0;
        int hardLevel = 0;

        // Only LarfulFB gets a chapter and dungeon id here; every other type opens with dungeon,
        // chapter and difficulty all 0.
        if (_type == teamType.LarfulFB)  // 传奇副本
        {
            chapterID = 8;
            hardLevel = 0;
            fbID = GetLarfulFbId();
        }

        OpenTeamInit(fbID, chapterID, hardLevel, _type);
    }
    /// <summary>
    /// 通过邀请加入队伍，传入准备加入的队伍id
    /// </summary>
    /// <param name="_invideTeamID"></param>
    public void OpenTeamUI(int _invideTeamID, int _fbID, teamType _type)
    {
        // The team id and invite flag must be set before OpenTeamInit, which reads IsInvite and
        // mTeamId to send the join request.
        TeamId = _invideTeamID;
        IsInvite = true;
        // Invites always use chapter 1 and difficulty 0; a later broadcast for this team can still
        // update FbId and the team type.
        OpenTeamInit(_fbID, 1, 0, _type);
    }
    /// <summary>
    /// 打开组队界面
    /// </summary>
    /// <param name="_fbID"></param>
    /// <param name="_chapter"></param>
    /// <param name="_hard_lv"></param>
    public void OpenTeamUI(int _fbID, int _chapterID, int _hardLevel, teamType _type)
    {
        // Same reset as the type-only overload, but with the caller's dungeon, chapter and
        // difficulty.
        TeamId = -1;
        IsInvite = false;
        OpenTeamInit(_fbID, _chapterID, _hardLevel, _type);
    }

    private void OpenTeamInit(int _fbID, int _chapterID, int _hardLevel, teamType _type)
    {
        FbId = _fbID;
        ChapterId = _chapterID;
        HardLevel = _hardLevel;
        TeamType = _type;
        // Publishes the selected dungeon id to ChooseFBModel before any request or window depends
        // on it.
        ChooseFBModel.FBId = FbId;
        // The invite path opens the window only after a successful join reply, in processJoinTeam.
        if (IsInvite)
        {
            SendJoinTeamRequest((uint)mTeamId);
        }
        else
        {
            OpenUI();
        }
    }

    private void OpenUI()
    {
        // The window opens in the character manager's scene, on the sub-window layer.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        //open ui
        GTWindowManager.OpenWindow(scene, "ui/scene_team_info/teamUI", GTWindow.WindowLayer.SubWindow, typeof(TeamUIWindow));

    }

    /// <summary>
    /// Stored so that EndOpenInvideUI can pass it to the invite window after it loads.
    /// </summary>
    private bool bShowFriend = true;//是否显示好友

    private void OpenTeamInvidPlayer(bool _bShowFriend)
    {
        bShowFriend = _bShowFriend;//是否显示好友
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // EndOpenInvideUI is passed as the completion callback, so the flag reaches the window
        // only after loading.
        GTWindowManager.OpenWindow(scene, "ui/scene_team_info/teamInvide", GTWindow.WindowLayer.Dialog, typeof(teamInvideListWindow), EndOpenInvideUI);
    }

    private void EndOpenInvideUI(GTWindow win)
    {
        // When the loaded window has no teamInvideListWindow component, the flag is not applied.
        teamInvideListWindow scrip = win.GetComponent<teamInvideListWindow>();
        if (scrip != null)
        {
            scrip.bShowFriend = bShowFriend;
        }
    }
    /////<summary>后加的，队长点击 发送开始</summary>
    /////<returns></returns>
    private void SendStartToTeamWar()
    {
        // Sets ChooseFBModel.FBId before requesting the countdown, as SendStartBattleRequest does
        // before starting the battle.
        ChooseFBModel.FBId = mFbId;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_TEAMSTARTCUTDOWN_REQUEST);
    }

    /////<summary>后加的，队长点击 收到开始返回</summary>
    /////<returns></returns>
    private void ReturnStartToTeamWar(GTNetPacket packet)
    {
        GM_TeamResult data = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
        if (data != null)
        {
            // Results 0 to 2 show nothing; 3 and above show the "TeamGuildStart Error N" message.
            if (data.result >= 3) // 有错误
            {
                string prompt = Localization.Localize("TeamGuildStart Error " + data.result);
                PromptMessage.GetInterface().notifyOneEvent(prompt);
            }
        }
    }

    /////<summary>后加的，队长点击 发送停止</summary>
    /////<returns></returns>
    private void SendCancleStartToTeamWar()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_TEAMCANCELCUTDOWN_REQUEST);

    }

    /////<summary>后加的，队长点击 收到停止返回</summary>
    /////<returns></returns>
    private void ReturnCancleStartToTeamWar(GTNetPacket packet)
    {
        GM_TeamResult data = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
        // The cancel reply is parsed but no outcome is acted on.
        if (data != null)
        {
        }
    }

    /////<summary>后加的，队员收到通知广播开始</summary>
    /////<returns></returns>
    private void NofStartCountToWar(GTNetPacket packet)
    {
        GM_BrocastStarCutDown data = FTGameClient.DeserializeProtoBuf<GM_BrocastStarCutDown>(packet);
        // Broadcast data goes to views as received, even if deserialization returned null.
        updateView("UpdataStartCountToWar", data);
    }

    /////<summary>后加的，队员收到通知广播停止</summary>
    /////<returns></returns>
    private void NofCancleStartCountToWar(GTNetPacket packet)
    {
        updateView("UpdataCancleStartCountToWar", null);
    }

    /////<summary>后加的，队员被邀请响应</summary>
    /////<returns></returns>
    private void ProcessInviteTeamRecv(GTNetPacket packet)
    {
        GM_NotifyPlayerJoin data = FTGameClient.DeserializeProtoBuf<GM_NotifyPlayerJoin>(packet);
        if (data != null)
        {
            // Copies the invite fields into a RequestTeamData with int fields for the invite view.
            RequestTeamData nData = new RequestTeamData();
            nData.playerid = (int)data.roleID;
            nData.team_id = (int)data.teamID;
            nData.name = data.name;
            nData.level = (int)data.level;
            nData.chapterID = (int)data.chapterID;
            updateView("UpdateGetInviteInfo", nData);
        }
    }
    /// <summary>
    /// 邀请全服消息
    /// </summary>
    /// <param name="teamId"></param>
    /// <param name="fbID"></param>
    /// <param name="fb_lv"></param>
    public void NofInvideAllToTeam(int fbID, int fb_lv, int teamId)
    {
        string fbItemName = string.Empty;
        localItem item;
        // Takes the name column of the matching type_copy row; if several rows are read, the last
        // name wins.
        LocalConifg.getInstance().getLocalItem("type_copy", (uint)fbID, out item);
        while (item != null && item.read())
        {
            fbItemName = item.getByColumnName("name", "0");
        }
        item.close();

        // The dungeon name is wrapped between the two goodsBorder strings before the rest is
        // appended.
        fbItemName = Localization.Localize("goodsBorder 0") + fbItemName + Localization.Localize("goodsBorder 1");

        string newShowString = fbItemName;

        TeamSystem_Model teamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        // Checks the team model registered in ModelManager: DevilFB and UnionFB show the
        // str_Mowang text, other types show the "hard N" text for fb_lv.
        if (teamModel != null && (teamModel.TeamType == teamType.DevilFB || teamModel.TeamType == teamType.UnionFB))
        {
            newShowString += Localization.Localize("str_Mowang");
            newShowString += Localization.Localize("fb team go");
        }
        else
        {
            newShowString += Localization.Localize("hard " + fb_lv.ToString());
            newShowString += Localization.Localize("fb team go");
        }

        RequestTeamData _requst = new RequestTeamData();
        // playerid -1 separates this server-wide notice from a player invite built in
        // ProcessInviteTeamRecv, which uses the same view key.
        _requst.playerid = -1;
        _requst.team_id = teamId;
        _requst.name = newShowString;
        _requst.level = fb_lv;
        updateView("UpdateGetInviteInfo", _requst);
    }

    /// <summary>
    /// 发送邀请NPC请求
    /// </summary>
    private void SendWantAddNPC()
    {
        string tempString = Localization.Localize("TeamUI Invite NPC");
        // The current costForAddNPC is formatted into the dialog text; the request is sent only
        // from the OK branch of InvideNPCCallback.
        GTDialogManager.DialogBox(Localization.Localize("Dialog tips"), string.Format(tempString, costForAddNPC), GTDialog.DialogStyle.OKCancel, InvideNPCCallback);
    }
    private void InvideNPCCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            SendInvideNPCByCost();
        }
    }

    private void SendInvideNPCByCost()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((ushort)GameMessage.GM_COSTINVITENPC_REQUEST);
    }
    /// <summary>
    /// 队长点击 返回消息
    /// </summary>
    /// <param name="packet"></param>
    private void DealReturnSendInvideNPC(GTNetPacket packet)
    {
        GM_InviteNPCReturn nData = FTGameClient.DeserializeProtoBuf<GM_InviteNPCReturn>(packet);
        if (nData != null)
        {
            if (nData.m_result == 2 || nData.m_result == 3) // 副本没达到开放等级/副本挑战次数已满
            {
                string prompt = Localization.Localize("TeamUI Invite NPC result " + nData.m_result);
                PromptMessage.GetInterface().notifyOneEvent(prompt);
            }
        }
    }

    #endregion
}

/// <summary>
/// Role and team ids from an action-1 broadcast, passed to views with the BroadTeammateAction
/// update.
/// </summary>
class ActionInfo
{
    public uint roleid;
    public uint teamid;
}
