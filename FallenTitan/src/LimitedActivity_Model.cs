/*
 * Model for the limited-time activity system. Start fetches the team model, registers three server
 * message ids on the Logic client and maps each activity enum to a main-UI system id, then binds a
 * click handler to each system. On login it requests the activity list. A list reply updates
 * LimitedActivityManager, reschedules server-time callbacks at every window start and end, and
 * refreshes the view. A join reply either enters the activity by simulating its main-UI click or
 * shows a localized prompt. An update notify refreshes a single activity.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LimitedActivity_Model : BaseModel
{
    public LimitedActivity_Model()
        : base(Model_Type.Model_LimitedActivity)
    {

    }


    private FallenTitan.FTGameClient m_Client = null;

    /// <summary>
    /// Turns the activity id in a join reply into the main-UI system whose button click
    /// EnterActivity simulates.
    /// </summary>
    private Dictionary<ActivityEnum, SYSTEM_UNLOCK_LIST> m_ActivityEvents = null;

    private TeamSystem_Model m_Team_Model;

    /// <summary>
    /// The ids OnRecvMessage dispatches on; the same array is used to register and to unregister
    /// the handler.
    /// </summary>
    private static int[] COMMANDS = new int[]
	{
		(int)GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN, 
		(int)GameMessage.GM_LIMIT_ACTIVITY_RETURN,
		(int)GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY
	};


    void Start()
    {
		base.Start();
        // Fetched before any button is bound, because JoinActivity_lafuer uses it.
        m_Team_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        InitNetWorkCommand();
        InitActivitySystem();
    }

    void OnDestroy()
    {
        UnRegisterActivityEntry();
    }

    private void InitActivitySystem()
    {
        // Cleared on reuse so the Add calls below do not hit duplicate keys.
        if (m_ActivityEvents == null)
            m_ActivityEvents = new Dictionary<ActivityEnum, SYSTEM_UNLOCK_LIST>();
        else
            m_ActivityEvents.Clear();

        m_ActivityEvents.Add(ActivityEnum.AE_BOSSFIGHT		, SYSTEM_UNLOCK_LIST.NPG_BOSS);
        m_ActivityEvents.Add(ActivityEnum.AE_LAFUER			, SYSTEM_UNLOCK_LIST.NPG_GUARDRAFFILTEAM);
        m_ActivityEvents.Add(ActivityEnum.AE_QUNPI			, SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM);
        m_ActivityEvents.Add(ActivityEnum.AE_THREE_VS_THREE	, SYSTEM_UNLOCK_LIST.NPG_3V3);
        m_ActivityEvents.Add(ActivityEnum.AE_FACTIONBATTLE , SYSTEM_UNLOCK_LIST.NPG_FactionBattle);
        m_ActivityEvents.Add(ActivityEnum.AE_GLOBIN_ATTACK, SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_GOBLIN);
        m_ActivityEvents.Add(ActivityEnum.AE_TRAP_HOLD, SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_TRAP);

        // Bound only after the map is filled, since a click triggered through EnterActivity relies
        // on it.
        RegisterActivityEntry();
    }

    private void RegisterActivityEntry()
    {
        // The activity entry button opens the window; each remaining system id is bound to one
        // JoinActivity_ handler, mirrored one for one in UnRegisterActivityEntry.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, OpenLimitedActivityWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BOSS, JoinActivity_bossfight);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_GUARDRAFFILTEAM, JoinActivity_lafuer);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, JoinActivity_juedouchang);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_3V3, JoinActivity_3v3);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FactionBattle, JoinActivity_faction);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_GOBLIN, JoinActivity_globin);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_TRAP, JoinActivity_trap);
    }

    private void UnRegisterActivityEntry()
    {
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, OpenLimitedActivityWindow);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_BOSS, JoinActivity_bossfight);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_GUARDRAFFILTEAM, JoinActivity_lafuer);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, JoinActivity_juedouchang);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_3V3, JoinActivity_3v3);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_FactionBattle, JoinActivity_faction);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_GOBLIN, JoinActivity_globin);
        UIMain.getInstance().unregisterButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITYFB_TRAP, JoinActivity_trap);
    }

    /// <summary>
    /// Ignores its event arguments and simply re-requests the activity list.
    /// </summary>
    void StartSendRequest(EventId eve, EventBase eveData)
    {
        RequestLimitActivityInfo();
    }

    public void OpenLimitedActivityWindow()
    {
        LimitedActivityManager.GetManager().OpenLimitActivityWindow();
    }

    private void InitNetWorkCommand()
    {
        m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        // With no Logic client nothing is registered, so replies never reach OnRecvMessage.
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }


    public override void OnPlayerLogin()
    {
        RequestLimitActivityInfo();
    }

    public override void OnPlayerLogout()
    {
        UnRegisterFTtimeseverCallback();
    }

    /// <summary>
    /// 根据活动倒计时注册时间回调（开启通知）
    /// </summary>
    private void RegisterFTtimeseverCallback()
    {
        // Walks every layer, every activity and every time window, scheduling a start and an end
        // callback for each window.
        Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> m_activityinfos = LimitedActivityManager.GetManager().GetActivityInfo();
        if (m_activityinfos == null) return;
        Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>>.Enumerator activityclassenum = m_activityinfos.GetEnumerator();
        while (activityclassenum.MoveNext())
        {
            Dictionary<int, LimitedActivity_Detail>.Enumerator activityenum = activityclassenum.Current.Value.GetEnumerator();
            while (activityenum.MoveNext())
            {
                for (int i = 0; i < activityenum.Current.Value.Timelist.Count; i++)
                {
                    RegisterCallback(activityenum.Current.Value.Timelist[i].starttime, ActivityTimeStartCallback);
                    RegisterCallback(activityenum.Current.Value.Timelist[i].endtime, ActivityTimeEndCallback);
                }
            }
        }
    }

    /// <summary> 
    /// 取消活动开启的时间回调 
    /// </summary>
    private void UnRegisterFTtimeseverCallback()
    {
        // Called on logout and before each re-registration after a list reply.
        FallenTitan.FTServerTimer.Instance().unregisterServerDateTime(ActivityTimeStartCallback);
        FallenTitan.FTServerTimer.Instance().unregisterServerDateTime(ActivityTimeEndCallback);
    }

    private void RegisterCallback(int m_time,onTimeFunction fun)
    {
        DateTime localzero = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Turns epoch seconds into a local time 2 seconds after the window boundary; only
        // TimeOfDay is passed on, so the date is dropped. Example: a start at 12:00:00 local is
        // registered for 12:00:02.
        DateTime starttimelocal = localzero.AddSeconds(m_time + 2);
        FallenTitan.FTServerTimer.Instance().registerServerDateTimeFun(starttimelocal.TimeOfDay, fun);
    }

    private void ActivityTimeStartCallback()
    {
        // Lights the notice effect on the activity entry button when a window opens.
        NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, true);
    }

    private void ActivityTimeEndCallback()
    {
        // 不需要
    }

    void OnDestory()
    {
        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    #region 发送
    //获取有活动的层数跟活动
    //活动信息
    private void RequestLimitActivityInfo()
    {
        // The client is looked up again on each send, and the send is skipped when it is missing.
        m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        PBMessage.GM_Request request = new PBMessage.GM_Request();
        // The list request carries the role id, while the join request below carries the activity
        // id.
        request.request = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_REQUEST, request);
        }
    }
    //请求参加活动
    private void RequestLimitActivity(int activityid)
    {
        m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        PBMessage.GM_Request request = new PBMessage.GM_Request();
        request.request = activityid;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_LIMIT_ACTIVITY_REQUEST, request);
        }
    }
    #endregion 发送

    #region 接收
    private void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        GameMessage msg = (GameMessage)packet.command;
        switch (msg)
        {
            case GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN:
                ProcessLimitActivityDataRecv(packet);
                break;
            case GameMessage.GM_LIMIT_ACTIVITY_RETURN:
                ProessLimitActivity(packet);
                break;
            case GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY:
                ProcessLimitActivitySomeOneInfo(packet);
                break;
        }
    }

    private void ProessLimitActivity(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_Result msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // A code of 0 means success; other codes are handled further down.
        bool result = msg.m_Result == 0 ? true : false;

        // The view gets the result before userData is parsed, so it is told even when parsing
        // fails below.
        updateView("JoinActivityResult", result);

        int activityid = -1;
        ActivityEnum enter = ActivityEnum.AE_FREE_TIREDVALUE;
        // userData must hold the activity id as an integer string; otherwise an error is logged
        // and nothing is entered.
        if (int.TryParse(msg.userData, out activityid))
        {
            try
            {
                enter = (ActivityEnum)activityid;
            }
            catch
            {
                Helper.LogError("LimitActivity/ProessLimitActivity error1");
                return;
            }
        }
        else
        {
            Helper.LogError("LimitActivity/ProessLimitActivity error2");
            return;
        }

        if (result)
        {
            EnterActivity(enter);
        }
        else if (msg.m_Result == 1)
        {
            // Code 1 still enters boss fight and 3v3. Every other failure shows the prompt for key
            // "get_free_tired " plus the code, for example code 2 gives "get_free_tired 2".
            if (enter == ActivityEnum.AE_BOSSFIGHT ||enter == ActivityEnum.AE_THREE_VS_THREE)
            {
                EnterActivity(enter);
            }
            else
            {
                string promptmsg = Localization.Localize("get_free_tired " + msg.m_Result);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, promptmsg);
            }
        }
        else
        {
            string promptmsg = Localization.Localize("get_free_tired " + msg.m_Result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, promptmsg);
        }
    }
    #region 活动界面
    private void ProcessLimitActivityDataRecv(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_ActivityDataList msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivityDataList>(packet);
        if (msg != null)
        {
            // The manager's data is updated first, because RegisterFTtimeseverCallback and the
            // view both read it afterwards.
            LimitedActivityManager.GetManager().UpdateActivityInfo(msg);

            UnRegisterFTtimeseverCallback();
            RegisterFTtimeseverCallback();
            updateView("DisplayCurrentLayerActivityInfo", null);
        }
    }

    private void ProcessLimitActivitySomeOneInfo(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_ActivityData msg = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivityData>(packet);
        if (msg != null)
        {
            LimitedActivityManager.GetManager().UpdateSomeOneActivityInfo(msg);
            updateView("UpdateCurrentActivityInfo", msg.activityid);
        }
    }

    /// <summary>
    /// Simulates a click on the mapped main-UI system, which runs the handler bound in
    /// RegisterActivityEntry, then tells the guide model. An activity missing from the map does
    /// nothing.
    /// </summary>
    private void EnterActivity(ActivityEnum activity)
    {
        if (m_ActivityEvents != null)
        {
            SYSTEM_UNLOCK_LIST activitylist;
            if (m_ActivityEvents.TryGetValue(activity, out activitylist))
            {
                UIMain.getInstance().notifyButtonClick(activitylist);
                NotifyEnterSystem(activitylist);
            }
        }
        else
        {

            Helper.LogError("ActivityEvent Init Failed!");
        }
    }


    private void JoinActivity_lafuer()
    {
        // Below level 12 it shows a prompt and returns, leaving the activity window open.
        if (FallenTitan.FTPlayerLocal.roleInfo.m_Level < 12)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("wait 5"));
            return;
        }
        m_Team_Model.OpenTeamUI(teamType.LarfulFB);

        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_juedouchang()
    {
        BaseModel juedouch_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
        juedouch_model.notifyfunction("GoToJuedou", null);

        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_bossfight()
    {
        BOSS_FB_Model bossfb = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
        bossfb.OpenBossFBUI();
        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_3v3()
    {
        PK3V3_Model pk3v3 = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        pk3v3.Open3V3House();
        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_3v3Rank()
    {
        PK3V3_Model pk3v3 = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        pk3v3.Open3V3FBUI();
        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_faction()
    {
        FactionBattleManager.GetInstance().OpenFactionBattleUI();
        LimitedActivityManager.GetManager().CloseWindow();
    }

    private void JoinActivity_globin()
    {
       
        JoinActivity_fuben(BATTLETYPE.BATTLE_GOBIN);
    }

    private void JoinActivity_trap()
    {
        JoinActivity_fuben(BATTLETYPE.BATTLE_TRAP);
    }
    
    /// <summary>
    /// Shared by the goblin and trap activities; the battle type picks which instance window opens.
    /// </summary>
    private void JoinActivity_fuben(BATTLETYPE type)
    {
        choosefb_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_choosefb) as choosefb_model;
        model.openchoosefbwindows(type);
        LimitedActivityManager.GetManager().CloseWindow();
    }

    private bool IsOpenActivity(List<PBMessage.GM_TimeLimit> timelist)
    {
        DateTime currenttime = FallenTitan.FTServerTimer.Instance().getServerDataTime();
        DateTime localzero = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long currentseconds = (long)(currenttime - localzero).TotalSeconds;
        for (int i = 0; i < timelist.Count; i++)
        {
            // Uses strict bounds, so a time exactly on a start or end counts as closed.
            if (timelist[i].starttime < currentseconds && timelist[i].endtime > currentseconds)
            {
                return true;
            }
        }
        return false;
    }
    #endregion 活动界面

    #endregion 接收

    private void NotifyMainUICornerCount()
    {

    }

    private void NotifyEnterSystem(SYSTEM_UNLOCK_LIST system)
    {
        BaseModel guide_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        // Skipped when no guide model is registered.
        if (guide_model != null)
        {
            guide_model.notifyfunction("ClickMainUIFunNeedSave", system);
        }
    }
}
