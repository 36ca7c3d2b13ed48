/*
 * Keeps the client-side list of daily reward activities and exchanges requests and replies with
 * the logic server about them. Start registers two handler sets. OnRecvMessage routes the list,
 * claim, detail, state-notify and arena-detail replies: it rebuilds or patches allReward, then
 * forwards results to views through string keys passed to updateView. RewardNumChange tracks the
 * count of claimable rewards and pushes it to the welfare-activity badge. A claim request stores
 * its id in currentRewardId, and the claim reply uses that id to pick the entry to update, so a
 * reply is tied to the most recent claim sent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

///<summary>
/// 每日有礼模型
///</summary>
class EverydayRewardModel : BaseModel
{
    /// <summary>
    /// Commands routed to OnRecvMessage; this same array is passed to the unregister call in
    /// OnDestory.
    /// </summary>
    private static int[] COMMANDS = new int[] {
        (int)GameMessage.GM_DAYREWARD_LIST_RETURN,
        (int)GameMessage.GM_DAYREWARD_ACHIEVE_RETURN,
		(int)GameMessage.GM_DAYREWARD_DETAIL_RETURN,
		(int)GameMessage.GM_NOTIFY_DAYREWARD,
		(int)GameMessage.GM_DAYREWARD_JJDETAIL_RETURN
    };

    /// <summary>
    /// Commands routed to RewardNumChange; they only change hasReceiveNum and the badge.
    /// </summary>
    private static int[] RewardNum_COMMANDS = new int[] {
        (int)GameMessage.GM_LOGIN_REWARDNOTIFY_RETURN,
        (int)GameMessage.GM_NOTIFY_REWARDCOUNT
    };

    /// <summary>
    /// UI_Appraise invokes this with its own game object when it is destroyed, if a handler has
    /// been attached.
    /// </summary>
    public EventHandler restoreReward;

    public EverydayRewardModel(Model_Type modelid)
        : base(modelid)
    {

    }

    /// <summary>
    /// Activities from the last list reply, in server order. It is null until a list arrives, and
    /// also when a reply carries no list; FindActive searches it linearly.
    /// </summary>
    List<EverydayReward> allReward;
    /// <summary>
    /// Reused across claims: each successful claim clears and refills its reward list, and the
    /// success dialog reads it.
    /// </summary>
    EverydayRewardSuccess rewardSuccess;
    /// <summary>
    /// Id of the most recent claim request; ProcessReceivePacket finds the entry to update by this
    /// id, not from the reply.
    /// </summary>
    int currentRewardId;
    /// <summary>
    /// True between sending a claim and processing its reply; exposed through Receive.
    /// </summary>
    bool receive;

    /// <summary>
    /// Count shown on the welfare-activity badge; every update keeps it at zero or above.
    /// </summary>
    int hasReceiveNum = 0;

    public List<EverydayReward> AllReward { get { return allReward; } }
    public bool Receive { get { return receive; } set { receive = value; } }

    /// <summary>
    /// Handlers are registered only if the logic client exists at this point; nothing retries
    /// later.
    /// </summary>
    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_EverydayReward;
        InitNetWorkCommand();
    }

    /// <summary>
    /// Removes the OnRecvMessage handler set; OnPlayerLogout also calls it.
    /// </summary>
    void OnDestory()
    {
        var client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler( COMMANDS, OnRecvMessage );
        }
    }

    /// <summary>
    /// Listens for CityUIInited so the badge can be refreshed once the city UI exists, then asks
    /// the server for the reward count.
    /// </summary>
    public override void OnPlayerLogin()
    {
        ClientEvent.singleton().registerEvent(EventId.CityUIInited, MainViewRequestNum);
        RequestRewardNum();
    }

    public override void OnPlayerLogout()
    {
        ClientEvent.singleton().unregisterEvent(EventId.CityUIInited, MainViewRequestNum);
        OnDestory();
    }

    /// <summary>
    /// Empties the cached list but keeps the instance, so FindActive returns null for any id
    /// afterwards.
    /// </summary>
    public void ClearCache()
    {
        if (allReward != null)
        {
            allReward.Clear();
        }
    }

    private void InitNetWorkCommand()
    {
        var client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            client.RegisterMessageHandler(RewardNum_COMMANDS, RewardNumChange);
        }
    }

    /// <summary>
    /// The three gift windows below differ only in prefab path; each uses RewardDetailWindow on the
    /// GrandsonWindow layer.
    /// </summary>
    public void OpenKeyGiftWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_edReward/keyGift", GTWindow.WindowLayer.GrandsonWindow, typeof(RewardDetailWindow));
    }

    public void OpenPhoneGiftWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_edReward/phone", GTWindow.WindowLayer.GrandsonWindow, typeof(RewardDetailWindow));
    }

    public void OpenVipGiftWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_edReward/vipGift", GTWindow.WindowLayer.GrandsonWindow, typeof(RewardDetailWindow));
    }

    /// <summary>
    /// Opens on the Dialog layer. The callback fills the dialog from rewardSuccess, so
    /// rewardSuccess must be set before this is called.
    /// </summary>
    public void OpenRewardSuccessWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_edReward/rewardDialog", GTWindow.WindowLayer.Dialog, typeof(RewardDetailWindow), OpenRsWindowCallback);
    }

    /// <summary>
    /// Reuses an EverydayRewardDialog already on the window or adds one, and passes closeWindow as
    /// its close action.
    /// </summary>
    private void OpenRsWindowCallback(GTWindow ui)
    {
        if (ui != null)
        {
            EverydayRewardDialog eord = ui.transform.GetComponent<EverydayRewardDialog>();
            if (eord == null)
            {
                eord = ui.gameObject.AddComponent<EverydayRewardDialog>();
            }
            eord.Init(rewardSuccess, GTWindowManager.closeWindow);
        }
    }

    void RequestRewardData()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_DAYREWARD_LIST_REQUEST);
        }
    }

    /// <summary>
    /// Sets receive and remembers activeID before sending, so the claim reply can be matched to
    /// this entry. If the logic client is missing, nothing is sent and no state changes.
    /// </summary>
    void RequestReceiveReward(int activeID)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            receive = true;
            PBMessage.GM_Active ga = new PBMessage.GM_Active();
            ga.activeID = activeID;
            currentRewardId = activeID;
            client.SendProtoBuf<PBMessage.GM_Active>((int)GameMessage.GM_DAYREWARD_ACHIEVE_REQUEST, ga);
        }
    }

    void RequestRewardDetail(int activeID)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            PBMessage.GM_Active ga = new PBMessage.GM_Active();
            ga.activeID = activeID;
            client.SendProtoBuf<PBMessage.GM_Active>((int)GameMessage.GM_DAYREWARD_DETAIL_REQUEST, ga);
        }
    }

    /// <summary>
    /// The arena detail reply is forwarded unchanged to views under ReturnArenaDetail.
    /// </summary>
    void RequestArenaDetail( int activeID )
    {
        FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
        if (client != null) 
        {
            PBMessage.GM_Active ga = new PBMessage.GM_Active ();
            ga.activeID = activeID;
            client.SendProtoBuf<PBMessage.GM_Active>( (int)GameMessage.GM_DAYREWARD_JJDETAIL_REQUEST , ga );
        }
    }

    /// <summary>
    /// Each reply reaches registered views through a string key. The keys match handler method
    /// names on views, for example ReturnRewardDetail and ReceiveResult on UI_Appraise.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            // A list reply replaces the whole cache before views are notified.
            case GameMessage.GM_DAYREWARD_LIST_RETURN:
                PBMessage.GM_ActiveList gal = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActiveList>(packet);
                List<PBMessage.GM_Active> rewardList = gal.activeDatas;
                TransferRewardData( rewardList );
                updateView("ReturnEveryDayReward", null);

                break;
            case GameMessage.GM_DAYREWARD_ACHIEVE_RETURN:
                ProcessReceivePacket(packet);
                break;
            case GameMessage.GM_DAYREWARD_DETAIL_RETURN:
                ProcessRewardDetail(packet);
                break;
            case GameMessage.GM_NOTIFY_DAYREWARD:
                NoticeUpdateReward(packet);
                break;
            case GameMessage.GM_DAYREWARD_JJDETAIL_RETURN:
                {
                    PBMessage.GM_JJDetail GMJJD = FTGameClient.DeserializeProtoBuf<PBMessage.GM_JJDetail>(packet);
                    updateView ("ReturnArenaDetail" , GMJJD );
                }
                break;
        }
    }

    /// <summary>
    /// Handles the claim reply. Both success and full-package update the cached entry, open the
    /// success dialog and send ReceiveResult. Any result other than success also shows a localized
    /// prompt.
    /// </summary>
    void ProcessReceivePacket(GTNetPacket packet)
    {
        // Cleared first, whatever the result.
        receive = false;
        PBMessage.GM_AchieveResult sr = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AchieveResult>(packet);
        RewardResult result = (RewardResult)sr.m_result;
        if (result == RewardResult.Reward_Success || result == RewardResult.Reward_FullPackage)
        {
            // When this is null, the entry and rewardSuccess stay untouched, but the dialog and
            // the ReceiveResult update still follow.
            EverydayReward er = FindActive(currentRewardId);
            if (er != null)
            {
                if (!string.IsNullOrEmpty(sr.m_activedes))
                {
                    er.RewardStr = sr.m_activedes;
                }
                er.ActiveState = sr.m_state;
                // Lists are cleared rather than reallocated, so the dialog and the entry keep the
                // same list objects.
                if (rewardSuccess == null)
                {
                    rewardSuccess = new EverydayRewardSuccess();
                }
                rewardSuccess.Describe = sr.m_describe;
                if (er.RoList == null)
                {
                    er.RoList = new List<RewardObj>();
                }
                else
                {
                    er.RoList.Clear();
                }
                if (rewardSuccess.RoList == null)
                {
                    rewardSuccess.RoList = new List<RewardObj>();
                }
                else
                {
                    rewardSuccess.RoList.Clear();
                }
                // achieveObject fills the dialog's list; the objects loop below refills the cached
                // entry's own RoList. Null items are skipped in both loops.
                if (sr.achieveObject != null && sr.achieveObject.Count > 0)
                {
                    for (int i = 0; i < sr.achieveObject.Count; i++)
                    {
                        PBMessage.GM_DayObject dayObject = sr.achieveObject[i];
                        if (null == dayObject)
                        {
                            continue;
                        }
                        RewardObj obj = new RewardObj(dayObject.objectID, dayObject.objectNum);
                        rewardSuccess.RoList.Add(obj);
                    }
                }
                if (sr.objects != null && sr.objects.Count > 0)
                {
                    for (int i = 0; i < sr.objects.Count; i ++)
                    {
                        PBMessage.GM_NextObject nextObj = sr.objects[i];
                        if (null == nextObj)
                        {
                            continue;
                        }
                        RewardObj obj = new RewardObj(nextObj.objectId , nextObj.objectNum);
                        er.RoList.Add(obj);
                    }    
                }
            }
            OpenRewardSuccessWindow();
            // er is null here when currentRewardId was not found in the cache.
            updateView("ReceiveResult" , er );
        }
        // The prompt key is the enum name prefixed with "everyday "; for example,
        // Reward_FullPackage looks up "everyday Reward_FullPackage" after also taking the success
        // branch above.
        if (result != RewardResult.Reward_Success)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(result.ToString().Insert(0, "everyday ")));
        }
    }

    void ProcessRewardDetail(GTNetPacket packet)
    {
        PBMessage.GM_Detail detail = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Detail>(packet);

        updateView("ReturnRewardDetail" , detail );
    }

    /// <summary>
    /// State push for a single activity. If the id is not cached, for example before any list has
    /// loaded, it is dropped without a view update.
    /// </summary>
    void NoticeUpdateReward(GTNetPacket packet)
    {
        PBMessage.GM_NotifyDayReward notis = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyDayReward>(packet);
        EverydayReward reward = FindActive(notis.activeID);
        if (reward == null)
        {
            return;
        }
        reward.ActiveState = notis.activeState;
        updateView("NoticeUpdateDayReward", reward);
    }

    /// <summary>
    /// Rebuilds allReward from a list reply. A null list sets the cache to null. Otherwise the
    /// existing list is cleared and refilled, skipping null entries; RoList stays null for an
    /// activity with no objects.
    /// </summary>
    void TransferRewardData(List<PBMessage.GM_Active> list)
    {
        if (null == list)
        {
            allReward = null;
            return;
        }
        if (allReward == null)
        {
            allReward = new List<EverydayReward>();
        }
        else
        {
            allReward.Clear();
        }
        for (int i = 0; i < list.Count; i++)
        {
            PBMessage.GM_Active ga = list[i];
            if (null == ga)
            {
                continue;
            }
            EverydayReward tempReward = new EverydayReward();
            tempReward.ActiveID = ga.activeID;
            tempReward.IconPath = ga.icon;
            tempReward.ActiveName = ga.activeName;
            tempReward.ActiveDes = ga.activeDes;
            tempReward.ActiveState = ga.activeState;
            tempReward.RewardStr = ga.activeReward;
            tempReward.GoDireciton = ga.guid;
            if (ga.objectData != null && ga.objectData.Count > 0)
            {
                tempReward.RoList = new List<RewardObj>();
                for (int j = 0; j < ga.objectData.Count; j++)
                {
                    PBMessage.GM_DayObject dayObject = ga.objectData[j];
                    if (null == dayObject)
                    {
                        continue;
                    }
                    RewardObj obj = new RewardObj(dayObject.objectID, dayObject.objectNum);
                    tempReward.RoList.Add(obj);
                }
            }
            allReward.Add(tempReward);
        }
    }

    /// <summary>
    /// Returns the first entry with a matching id, or null when the cache is null, empty or has no
    /// match.
    /// </summary>
    public EverydayReward FindActive(int activeID)
    {
        if (allReward != null && allReward.Count > 0)
        {
            for (int i = 0; i < allReward.Count; i++)
            {
                EverydayReward er = allReward[i];
                if (er != null && er.ActiveID == activeID)
                {
                    return er;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Sends the player's role id under GM_NOTIFY_DAYREWARD; the count comes back through
    /// RewardNumChange.
    /// </summary>
    void RequestRewardNum()
    {
        FTGameClient ftclient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != ftclient)
        {
            GM_RoleIdRequest request = new GM_RoleIdRequest ();
            request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            ftclient.SendProtoBuf<GM_RoleIdRequest> ((int)GameMessage.GM_NOTIFY_DAYREWARD, request);
        }
    }

    /// <summary>
    /// The login reply sets the count outright, clamped to zero. Each later notify moves it by one
    /// according to the sign of m_Result. Example: from 2, a notify of -3 gives 1, one of 5 gives
    /// 3, and one of 0 leaves 2. The badge is refreshed even when deserialization yields null.
    /// </summary>
    private void RewardNumChange(FTGameClient client , GTNetPacket packet )
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_LOGIN_REWARDNOTIFY_RETURN:
                {
                    GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    if ( result != null )
                    {
                        hasReceiveNum = Mathf.Max(0, result.m_Result);                       
                    }
                }
                NoticeMainView();
                break;

            case GameMessage.GM_NOTIFY_REWARDCOUNT:
                {
                    GM_Result result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    if (result != null)
                    {
                        if (result.m_Result < 0)
                        {
                            hasReceiveNum = Mathf.Max(0, hasReceiveNum - 1);
                        }
                        else if (result.m_Result > 0)
                        {
                            hasReceiveNum++;
                        }
                    }
                }
                NoticeMainView();
                break;
        }
    }

    /// <summary>
    /// Pushes hasReceiveNum to the welfare-activity unlock entry.
    /// </summary>
    void NoticeMainView()
    {
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY, hasReceiveNum);
    }

    /// <summary>
    /// Hook for CityUIInited: replays the last count, so a badge created after the count reply
    /// still shows it.
    /// </summary>
    void MainViewRequestNum( EventId eve , EventBase eveData )
    {
        NoticeMainView();
    }
}
