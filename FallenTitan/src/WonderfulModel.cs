/*
 * Keeps the client-side state for a set of server-driven "wonderful" activities: sign-in, hero
 * investment, more welfare, and five reward-tier activities (total charge, total cost, day charge,
 * login gift and seven-day surprise). On login it registers one network handler for every reply in
 * COMMANDS and asks for the player's activity ID list, and each ID in that list triggers its own
 * data request. OnRecvMessage sends each reply to a handler that rebuilds or patches the matching
 * cached object and pushes it to the view through updateView with a string key. After most changes
 * the handlers recount how many activities need attention, and that count drives the badge on the
 * activity entry button.
 */
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;
using ZalveFen;
using ProtoBuf;
using PBMessage;

public class WonderfulModel : BaseModel
{
    /// <summary>
    /// Logic-server client, set in InitNetWorkCommand; it can stay null, and every send or register
    /// call checks it first, so a missing client turns requests into no-ops.
    /// </summary>
    private FTGameClient m_client;

    /// <summary>
    /// Every reply and notify command this model handles; the same array is passed to both register
    /// and unregister so the two stay in step.
    /// </summary>
    private int[] COMMANDS = new int[] {
        (int)GameMessage.GM_WONDERFUL_LIST_RETURN,
        (int)GameMessage.GM_WONDERFUL_BUY_RETURN,
        (int)GameMessage.GM_WONDERFUL_ACHIEVE_RETURN,
        (int)GameMessage.GM_WONDERFUL_QIANDAODATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_HERODATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_FULIDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_SEVENDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_STATE_NOTIFY,
        (int)GameMessage.GM_WONDERFUL_COSTDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_LOGINDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_DAYCHARGEDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_CHARGEDATA_RETUEN,
        (int)GameMessage.GM_WONDERFUL_CHANGE_NOTIFY,
        (int)GameMessage.GM_WONDERFUL_STATE_NOTIFY2,
        (int)GameMessage.GM_NOTIFY_CHANGE_int32,
    };

    //========================
    private List<int> wonderfulList = new List<int>();

    /// <summary>
    /// Sign-in state, filled by the sign data reply and updated in place by state notifies and
    /// claim results.
    /// </summary>
    private SignDayInfo signData = new SignDayInfo();

    /// <summary>
    /// Hero investment projects; buyInvestID is read as -1 meaning no project bought in the
    /// level-up badge check.
    /// </summary>
    private HeroInvestData heroInvestInfo = new HeroInvestData();

    /// <summary>
    /// More-welfare text fields plus the guide ID used to jump to another screen.
    /// </summary>
    private MoreWealData moreWealInfo = new MoreWealData();

    /// <summary>
    /// The five tier activities below start as empty placeholders so bNeedAttention can be called
    /// before any data arrives; each is swapped for a fresh object whenever its data reply comes
    /// in.
    /// </summary>
    private WonderfulActiveData totalChargeInfo = new WonderfulActiveData(RewardType.Reward_TotalCharge);

    private WonderfulActiveData totalCostInfo = new WonderfulActiveData(RewardType.Wonderful_TotalCost);

    private WonderfulActiveData dayChargeInfo = new WonderfulActiveData(RewardType.Wonderful_DayCharge);

    private WonderfulActiveData logonGiftInfo = new WonderfulActiveData(RewardType.Wonderful_Login);

    private WonderfulActiveData SevenSurpriseInfo = new WonderfulActiveData(RewardType.Reward_SevenSurprise);

    private bool bFirstOpen = true;   //是否刚进游戏
    /*************************
     * 请求或者反馈函数
     * 
     * */
    public WonderfulModel()
        : base(Model_Type.Model_Wonderful)
    {

    }

    /// <summary>
    /// Registers the network handler once the component starts and hooks the activity entry button
    /// so a click opens the window.
    /// </summary>
    void Start()
    {
        base.Start();
        this.InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_WONNDERFUL, openWonderfulWindowsDefault);
    }

    /// <summary>
    /// Drops the handler on logout; OnPlayerLogin registers it again, so a login-logout cycle
    /// leaves one registration.
    /// </summary>
    public override void OnPlayerLogout()
    {
        if (m_client != null)
        {
            m_client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// The order matters here: the handler must be registered before GetWonderfulListInfo sends the
    /// list request, or the reply would arrive with nobody listening.
    /// </summary>
    public override void OnPlayerLogin()
    {
        bFirstOpen = true;
        InitNetWorkCommand();
        base.OnPlayerLogin();
        GetWonderfulListInfo();
    }

    //注销网络协议
    void OnDestory()
    {
        if (m_client != null)
        {
            m_client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //初始化网络协议
    void InitNetWorkCommand()
    {
        m_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //处理服务器消息，或者请求
    public void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage ret = (GameMessage)pack.command;
        Helper.Log(ret);
        switch (ret)
        {
            case GameMessage.GM_WONDERFUL_LIST_RETURN:
                DealDataWonderfulList(pack);
                break;
            case GameMessage.GM_WONDERFUL_ACHIEVE_RETURN:
                DealGainItem(pack);
                break;
            case GameMessage.GM_WONDERFUL_BUY_RETURN:
                DealGetBuyItemBack(pack);
                break;
            case GameMessage.GM_WONDERFUL_QIANDAODATA_RETUEN:
                DealGetSignDayInfoData(pack);
                break;
            case GameMessage.GM_WONDERFUL_HERODATA_RETUEN:
                DealGetHeroInvestInfoData(pack);
                break;
            case GameMessage.GM_WONDERFUL_FULIDATA_RETUEN:
                DealGetMoreWealInfoData(pack);
                break;
            // These five replies share one message layout, so one handler parses them and picks
            // the target by the activity ID inside the packet.
            case GameMessage.GM_WONDERFUL_SEVENDATA_RETUEN: //七日大礼
            case GameMessage.GM_WONDERFUL_COSTDATA_RETUEN:  //消费返利
            case GameMessage.GM_WONDERFUL_LOGINDATA_RETUEN: //开服登录奖励
            case GameMessage.GM_WONDERFUL_DAYCHARGEDATA_RETUEN: //单日充值奖励
            case GameMessage.GM_WONDERFUL_CHARGEDATA_RETUEN:    //累计充值奖励
                DealGetCommonActiveInfo(pack);
                break;
            case GameMessage.GM_WONDERFUL_STATE_NOTIFY:
                NofWonderfulActiveUpdata(pack);
                break;
            case GameMessage.GM_WONDERFUL_STATE_NOTIFY2:
                NofWonderfulActiveUpdata2(pack);
                break;
            case GameMessage.GM_WONDERFUL_CHANGE_NOTIFY:
                Nof_AddOrDelOneWonderfulList(pack);
                break;
            case GameMessage.GM_NOTIFY_CHANGE_int32:
                ProcessCommonChangeInt32(pack);
                break;
        }
    }

    /// <summary>
    /// Reacts only to changes of the role level property; all other int32 property changes are
    /// ignored here.
    /// </summary>
    private void ProcessCommonChangeInt32(GTNetPacket packet)
    {
        GM_Commonint32ChangeNotify info = FTGameClient.DeserializeProtoBuf<GM_Commonint32ChangeNotify>(packet);
        if (info.property == (int)RoleProperty.Level)
        {
            RoleLVUpCheckRed();
        }
    }

    /// <summary>
    /// Turns on the hero investment badge only when that activity is open, no project is bought
    /// (buyInvestID is -1) and the level is exactly 59. The badge count is recomputed in every
    /// case, so a level-up still refreshes the entry badge.
    /// </summary>
    private void RoleLVUpCheckRed()
    {
        if (heroInvestInfo != null && wonderfulList.IndexOf((int)RewardType.Wonderful_Hero) >= 0)
        {
            if (heroInvestInfo.buyInvestID == -1 && FTPlayerLocal.roleInfo.m_Level == 59)
            {
                heroInvestInfo.SetNeedShowRed(true);
            }
        }
        CheckBShowRedAttention();
    }

    //增删活动
    private void Nof_AddOrDelOneWonderfulList(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulChange info = FTGameClient.DeserializeProtoBuf<GM_WonderfulChange>(packet);
            if (info.m_change == (int)RewardStatus.Wonderful_Open)
            {
                if (wonderfulList.IndexOf(info.m_wonderfulId) < 0)
                {
                    wonderfulList.Add(info.m_wonderfulId);
                    updateView("AddOneActiveInWonderfil", info.m_wonderfulId);
                    //请求单个活动数据
                    GetOneActiveInfoInWonderful(info.m_wonderfulId);
                }
            }
            else
            {
                if (wonderfulList.IndexOf(info.m_wonderfulId) >= 0)
                {
                    wonderfulList.Remove(info.m_wonderfulId);
                    updateView("RemoveOneActiveInWonderfil", info.m_wonderfulId);
                }
            }
        }
    }

    /// <summary>
    /// Button callback registered in Start; it simply forwards to openWindows.
    /// </summary>
    private void openWonderfulWindowsDefault()
    {
        openWindows();
    }

    //开页面
    private void openWindows()
    {
        //请求活动数据
        for (int i = 0; i < wonderfulList.Count; i++)
        {
            int tempID = wonderfulList[i];
            if (tempID == (int)RewardType.Reward_TotalCharge || tempID == (int)RewardType.Wonderful_TotalCost || tempID == (int)RewardType.Wonderful_DayCharge)
            {
                GetOneActiveInfoInWonderful(tempID);
            }
        }
        GTScene gScene = GTSceneManager.GetManager().GetCurrentScene();
        // EndOpenRobComposeWindow runs once the window is loaded and clears the first-open flag.
        GTWindowManager.OpenWindow(gScene, "ui/scene_Wonderful/WonderfulUI", GTWindow.WindowLayer.Window, typeof(WonderfulUIWindow), EndOpenRobComposeWindow);
    }

    //开页面
    private void EndOpenRobComposeWindow(GTWindow win)
    {
        bFirstOpen = false;
        CheckBShowRedAttention();
    }

    //界面按钮红点方法
    public int bOPAcitve(RewardType activeID)
    {
        int temp = 9;
        if (activeID == RewardType.Wonderful_Sign)
        {
            if (signData.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Wonderful_Hero)
        {
            if (heroInvestInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Reward_SevenSurprise)
        {
            if (SevenSurpriseInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Reward_TotalCharge)
        {
            if (totalChargeInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Wonderful_TotalCost)
        {
            if (totalCostInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Wonderful_DayCharge)
        {
            if (dayChargeInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Wonderful_Login)
        {
            if (logonGiftInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 9;
            }
        }
        else if (activeID == RewardType.Wonderful_Fuli)
        {
            if (moreWealInfo.bNeedAttention())
            {
                temp = 0;
            }
            else
            {
                temp = 5;
            }
        }
        return temp;
    }
    /*************************
    * 活动流程
    * 流程为：
    * 1、获取该角色的活动ID列表，通过OnPlayerLogin调起
    * 
   * */
    //得到该角色参与的活动ID列表
    public List<int> CurOpendWonderfulList
    {
        get
        {
            return wonderfulList;
        }
    }

    //获取活动列表数据
    private void GetWonderfulListInfo()
    {
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_WONDERFUL_LIST_REQUEST);
        }
    }

    //处理活动列表数据返回
    private void DealDataWonderfulList(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulList info = FTGameClient.DeserializeProtoBuf<GM_WonderfulList>(packet);
            //参与活动的索引，逐个发单次信息请求
            wonderfulList = info.m_WonderfulId;
            for (int i = 0; i < info.m_WonderfulId.Count; i++)
            {
                int tempActiveID = wonderfulList[i];
                GetOneActiveInfoInWonderful(tempActiveID);
            }
        }
    }

    //请求单独活动数据
    private void GetOneActiveInfoInWonderful(int activeID)
    {
        if (m_client != null)
        {
            GM_WonderfulRequests temp = new GM_WonderfulRequests();
            temp.m_WonderfulId = activeID;
            m_client.SendProtoBuf<GM_WonderfulRequests>((int)GameMessage.GM_WONDERFUL_DATA_REQUEST, temp);
        }
    }
    /*************************
       * 活动流程  end
       * 
   * */

    //索要活动奖励
    private void GainRewardItemInActive(WonderfulActiveSort oneSortData)
    {
        if (m_client != null)
        {
            GM_WonderfulAchieve tempInfo = new GM_WonderfulAchieve();
            tempInfo.m_WonderfulId = (int)oneSortData.m_WonderfulId;
            if (oneSortData.m_WonderfulId == RewardType.Reward_SevenSurprise)
            {
                tempInfo.m_giftbagId = oneSortData.m_gear;
            }
            else
            {
                tempInfo.m_giftbagId = oneSortData.m_giftbagId;
            }
            m_client.SendProtoBuf<GM_WonderfulAchieve>((int)GameMessage.GM_WONDERFUL_ACHIEVE_REQUEST, tempInfo);
        }
    }

    //处理所有活动领取奖励返回的数据
    private void DealGainItem(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulResult info = FTGameClient.DeserializeProtoBuf<GM_WonderfulResult>(packet);
            if (info.m_wonderfulId == (int)RewardType.Wonderful_Hero)
            {
                DealGetReward_ByHeroInvest(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Reward_SevenSurprise)
            {
                DealGetReward_BySevenSuprise(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_Sign)
            {
                DealGetReward_BySign(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_Login)
            {
                DealGetReward_ByLogin(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Reward_TotalCharge)
            {
                DealGetReward_TotalCharge(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_TotalCost)
            {
                DealGetReward_TotalCost(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_DayCharge)
            {
                DealGetReward_DayCharge(info);
            }
            if (info.m_result == 1)
            {
                //奖励领取成功
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("everyday Reward_Success"));
                UpdateRewardRedPoint();
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Wonderful Req Result " + info.m_result), true);
            }
            CheckBShowRedAttention();
        }
    }

    //购买礼包返回
    private void DealGetBuyItemBack(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulBuyResult info = FTGameClient.DeserializeProtoBuf<GM_WonderfulBuyResult>(packet);
            if (info.m_wonderfulId == (int)RewardType.Wonderful_Hero)
            {
                DealGetBuyInvestBack(info);
            }
            if (info.m_result != 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Wonderful Req Result " + info.m_result), true);
            }
            else
            {
                //激活成功
                UpdateRewardRedPoint();
            }
            CheckBShowRedAttention();
        }
    }

    //因为可领取某奖励返回的变化
    private void NofWonderfulActiveUpdata(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulStateNotify info = FTGameClient.DeserializeProtoBuf<GM_WonderfulStateNotify>(packet);
            if (info.m_wonderfulId == (int)RewardType.Wonderful_Sign)
            {
                NofSignDayInfoUpdata(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Reward_TotalCharge)
            {
                NofTotalChargeInfoUpdata(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_TotalCost)
            {
                NofTotalCostInfoUpdata(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_DayCharge)
            {
                NofDayChargeInfoUpdata(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Wonderful_Login)
            {
                NofLoginGiftInfoUpdata(info);
            }
            else if (info.m_wonderfulId == (int)RewardType.Reward_SevenSurprise)
            {
                NofSevenSurpriseInfoUpdata(info);
            }
            CheckBShowRedAttention();
            updateView("UpdateOneActiveRedPoint", info.m_wonderfulId);
        }
    }

    //服务器返回数据改变处理
    private void UpdataCommonDataChange(WonderfulActiveData curData, GM_WonderfulStateNotify info)
    {
        for (int i = 0; i < curData.sortArr.Count; i++)
        {
            WonderfulActiveSort temp = curData.sortArr[i];
            if (temp.m_giftbagId == info.m_param)
            {
                temp.m_state = info.m_state;
                break;
            }
        }
    }

    //服务器返回领取奖励
    private void UpdataCommonDataAfterGain(WonderfulActiveData curData, GM_WonderfulResult info)
    {
        if (info.m_result == 1)
        {
            for (int i = 0; i < curData.sortArr.Count; i++)
            {
                WonderfulActiveSort temp = curData.sortArr[i];
                if (temp.m_giftbagId == info.m_param)
                {
                    temp.m_state = (int)Wonderful_State.WonderfulState_HadAch;
                    break;
                }
            }
        }
    }

    //因为可领取某奖励返回的变化
    private void NofWonderfulActiveUpdata2(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulStateNotify2 info = FTGameClient.DeserializeProtoBuf<GM_WonderfulStateNotify2>(packet);
            if (info.m_wonderfulId == (int)RewardType.Wonderful_Hero)
            {
                NofInverstRewardInfo(info);
            }
            CheckBShowRedAttention();
            updateView("UpdateOneActiveRedPoint", info.m_wonderfulId);
        }
    }
    //该界面打开的情况下，消费元宝，刷新消费返利的数据
    private void GetCostWhenCostInThisUI()
    {
        foreach (int tempActive in wonderfulList)
        {
            if (tempActive == (int)RewardType.Wonderful_TotalCost)
            {
                GetOneActiveInfoInWonderful(tempActive);
            }
        }
    }

    //签到数据
    public SignDayInfo CurSignData
    {
        get
        {
            return signData;
        }
    }

    /// <summary>
    /// A state of 1 means today is not yet signed; any other value counts as signed.
    /// UpdataItemState is called after both fields are set because it reads them to restate each
    /// day's reward.
    /// </summary>
    private void NofSignDayInfoUpdata(GM_WonderfulStateNotify info)
    {
        signData.curSignDay = info.m_param;
        signData.bSignToday = (info.m_state == 1) ? false : true;
        //更新列表中奖励内属性
        signData.UpdataItemState();
        updateView("UpdataSignData", signData);
    }

    /// <summary>
    /// Rebuilds the whole reward list from the reply, with the same state-1 rule for the signed
    /// flag as the notify handler. The list is swapped in before UpdataItemState runs, so that call
    /// sees the new days.
    /// </summary>
    private void DealGetSignDayInfoData(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_SignDataReturn info = FTGameClient.DeserializeProtoBuf<GM_SignDataReturn>(packet);
            signData.curSignDay = info.m_currentsign;
            signData.bSignToday = (info.m_signstate == 1) ? false : true;
            List<SignItemOneDay> tempArr = new List<SignItemOneDay>();
            for (int i = 0; i < info.m_objInfo.Count; i++)
            {
                SignItemOneDay tempOne = new SignItemOneDay();
                GM_SignObject tempObj = info.m_objInfo[i];
                tempOne.m_days = tempObj.m_days;
                tempOne.m_objid = tempObj.m_objid;
                tempOne.m_objNum = tempObj.m_ojbcount;
                tempOne.AddNum = tempObj.m_times;
                tempOne.needVipLevel = tempObj.m_viplv;
                tempArr.Add(tempOne);
            }
            signData.rewardItemList = tempArr;
            signData.UpdataItemState();
            updateView("UpdataSignData", signData);
            CheckBShowRedAttention();
        }
    }

    /// <summary>
    /// Clicking the current day while it is still unsigned sends a claim with the day number as the
    /// gift bag ID. Any other click shows the item tip for that day, using a 1-based day: day 3
    /// reads index 2, and it is skipped when day is 0 or below, or when day 8 is asked of a 7-day
    /// list.
    /// </summary>
    private void ClickItemSignOneDay(int dayNum)
    {
        //是当天并且没有领取过
        if (signData.curSignDay == dayNum && !signData.bSignToday)
        {
            if (m_client != null)
            {
                GM_WonderfulAchieve tempInfo = new GM_WonderfulAchieve();
                tempInfo.m_WonderfulId = (int)RewardType.Wonderful_Sign;
                tempInfo.m_giftbagId = dayNum;
                m_client.SendProtoBuf<GM_WonderfulAchieve>((int)GameMessage.GM_WONDERFUL_ACHIEVE_REQUEST, tempInfo);
            }
        }
        else
        {
            //显示道具tip
            if (dayNum > 0 && signData.rewardItemList.Count > dayNum - 1)
            {
                SignItemOneDay tempItemData = signData.rewardItemList[dayNum - 1];
                UtilityDialogFactory.ShowGoodsDialog((uint)tempItemData.m_objid, tempItemData.m_objNum, null, false);
            }
        }
    }

    /// <summary>
    /// On success, marks today as signed and sets the reward state of the entry whose m_days equals
    /// the current day. This runs only when the result's m_param is still the current sign day;
    /// otherwise only the view refresh happens.
    /// </summary>
    private void DealGetReward_BySign(GM_WonderfulResult info)
    {
        if (info.m_result == 1)
        {
            if (signData.curSignDay == info.m_param)
            {
                signData.bSignToday = true;
                for (int i = 0; i < signData.rewardItemList.Count; i++)
                {
                    SignItemOneDay tempItem = signData.rewardItemList[i];
                    if (tempItem.m_days == signData.curSignDay)
                    {
                        tempItem.m_state = Wonderful_State.WonderfulState_HadAch;
                        break;
                    }
                }
            }
            updateView("UpdataSignData", signData);  //此时signDay已经不再是当天，所以服务器2350时，程序数据可能发生错误  
        }
    }

    //久经沙场数据
    public HeroInvestData CurHeroInvestInfo
    {
        get
        {
            return heroInvestInfo;
        }
    }

    /// <summary>
    /// Moves the claimable position of the matching project to the notified gear and restates its
    /// items; an unknown project ID changes nothing but still refreshes the view.
    /// </summary>
    private void NofInverstRewardInfo(GM_WonderfulStateNotify2 info)
    {
        for (int i = 0; i < heroInvestInfo.allInvestArr.Count; i++)
        {
            OneHeroInvest tempOne = heroInvestInfo.allInvestArr[i];
            if (tempOne.m_projectid == info.m_projectid)
            {
                tempOne.CanReceivePos = info.m_gear;
                //更新列表中奖励内属性
                tempOne.UpdataItemState();
                break;
            }
        }
        updateView("UpdataHeroInvestInfo", heroInvestInfo);
    }

    /// <summary>
    /// Rebuilds every project from the reply, giving each item its 0-based position within the
    /// project. m_state of 0 means not bought. buyInvestID ends as the last bought project in reply
    /// order; if none is bought, it keeps its earlier value.
    /// </summary>
    private void DealGetHeroInvestInfoData(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_HeroDataReturn info = FTGameClient.DeserializeProtoBuf<GM_HeroDataReturn>(packet);
            heroInvestInfo.DesStr = info.m_des;
            List<OneHeroInvest> tempArr = new List<OneHeroInvest>();
            for (int i = 0; i < info.m_geardata.Count; i++)
            {
                GM_HeroGera tempGiftData = info.m_geardata[i];
                OneHeroInvest tempOne = new OneHeroInvest();
                tempOne.m_projectid = tempGiftData.m_projectid;
                tempOne.bBuyInvest = (tempGiftData.m_state == 0) ? false : true;
                tempOne.m_cost = tempGiftData.m_cost;
                tempOne.CanReceivePos = tempGiftData.m_cangear;
                tempOne.ReceivedPos = tempGiftData.m_achievegear;
                List<HeroInvestItem> tempItemArr = new List<HeroInvestItem>();
                for (int j = 0; j < tempGiftData.m_objInfo.Count; j++)
                {
                    GM_HeroObject tempItemInfo = tempGiftData.m_objInfo[j];
                    HeroInvestItem tempItem = new HeroInvestItem();
                    tempItem.m_objid = tempItemInfo.m_objid;
                    tempItem.m_objcount = tempItemInfo.m_objcount;
                    tempItem.m_NeedLevel = tempItemInfo.m_level;
                    // The position index is what CanReceivePos and ReceivedPos count against.
                    tempItem.m_Pos = j;
                    tempItem.m_projectid=tempGiftData.m_projectid;
                    tempItemArr.Add(tempItem);
                }
                tempOne.m_objInfo = tempItemArr;
                tempOne.UpdataItemState();
                tempArr.Add(tempOne);
                if (tempOne.bBuyInvest)
                {
                    heroInvestInfo.buyInvestID = tempOne.m_projectid;
                }
            }

            heroInvestInfo.allInvestArr = tempArr;
            updateView("UpdataHeroInvestInfo", heroInvestInfo);
            CheckBShowRedAttention();
        }
    }

    /// <summary>
    /// Sends a buy request with the project ID in m_param; DealGetBuyItemBack receives the result.
    /// </summary>
    private void BuyHeroInvest(int proID)
    {
        if (m_client != null)
        {
            GM_WonderfulBuyRequest tempInfo = new GM_WonderfulBuyRequest();
            tempInfo.m_wonderfulId = (int)RewardType.Wonderful_Hero;
            tempInfo.m_param = proID;
            m_client.SendProtoBuf<GM_WonderfulBuyRequest>((int)GameMessage.GM_WONDERFUL_BUY_REQUEST, tempInfo);
        }
    }

    /// <summary>
    /// On success, flags the matching project as bought, records it as the bought project, restates
    /// its items and then asks for fresh total cost data.
    /// </summary>
    private void DealGetBuyInvestBack(GM_WonderfulBuyResult info)
    {
        if (info.m_result == 1)
        {
            for (int i = 0; i < heroInvestInfo.allInvestArr.Count; i++)
            {
                OneHeroInvest tempOne = heroInvestInfo.allInvestArr[i];
                if (tempOne.m_projectid == info.m_param)
                {
                    tempOne.bBuyInvest = true;
                    heroInvestInfo.buyInvestID = tempOne.m_projectid;
                    tempOne.UpdataItemState();
                    break;
                }
            }
            updateView("UpdataHeroInvestInfo", heroInvestInfo);
            GetCostWhenCostInThisUI();
        }
    }

    /// <summary>
    /// Claims the next hero investment item by project ID; the reply goes through DealGainItem to
    /// DealGetReward_ByHeroInvest.
    /// </summary>
    private void GainOneItemInHeroInvest(int proID)
    {
        if (m_client != null)
        {
            GM_WonderfulAchieve tempInfo = new GM_WonderfulAchieve();
            tempInfo.m_WonderfulId = (int)RewardType.Wonderful_Hero;
            tempInfo.m_giftbagId = proID;
            m_client.SendProtoBuf<GM_WonderfulAchieve>((int)GameMessage.GM_WONDERFUL_ACHIEVE_REQUEST, tempInfo);
        }
    }

    /// <summary>
    /// Advances the received position by one for the matching project, never past the claimable
    /// position. For example, received 2 and claimable 4 gives 3, while received 4 and claimable 4
    /// gives 5, which is clamped back to 4.
    /// </summary>
    private void DealGetReward_ByHeroInvest(GM_WonderfulResult info)
    {
        if (info.m_result == 1)
        {
            for (int i = 0; i < heroInvestInfo.allInvestArr.Count; i++)
            {
                OneHeroInvest tempOne = heroInvestInfo.allInvestArr[i];
                if (tempOne.m_projectid == info.m_param)
                {
                    tempOne.ReceivedPos++;
                    if (tempOne.ReceivedPos > tempOne.CanReceivePos)
                    {
                        tempOne.ReceivedPos = tempOne.CanReceivePos;
                    }
                    tempOne.UpdataItemState();
                    break;
                }
            }
            updateView("UpdataHeroInvestInfo", heroInvestInfo);
        }
    }

    //福利(更多福利)数据
    public MoreWealData CurMoreWealInfo
    {
        get
        {
            return moreWealInfo;
        }
    }
    /// <summary>
    /// Copies the text fields and guide ID into the existing object rather than replacing it, so
    /// references handed out earlier stay current.
    /// </summary>
    private void DealGetMoreWealInfoData(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulData2 info = FTGameClient.DeserializeProtoBuf<GM_WonderfulData2>(packet);
            moreWealInfo.m_guideId = info.m_guideId;
            moreWealInfo.m_WonderfulName = info.m_WonderfulName;
            moreWealInfo.m_WonderfulRule = info.m_WonderfulRule;
            moreWealInfo.m_WonderfulTime = info.m_WonderfulTime;
            updateView("UpdataMoreWealData", moreWealInfo);
        }
    }  
    
    //七日大礼，消费返利，开服登录奖励，单日充值奖励，累计充值奖励数据
    private void DealGetCommonActiveInfo(GTNetPacket packet)
    {
        if (packet != null)
        {
            GM_WonderfulData info = FTGameClient.DeserializeProtoBuf<GM_WonderfulData>(packet);
            WonderfulActiveData tempOneActiveData = new WonderfulActiveData(info.m_WonderfulId);
            tempOneActiveData.m_WonderfulDes = info.m_WonderfulDes;
            List<WonderfulActiveSort> rewardSortArr = new List<WonderfulActiveSort>();

            for (int i = 0; i < info.m_reward.Count; i++)
            {
                GM_WonderfulReward tempRewardInfo = info.m_reward[i];
                WonderfulActiveSort tempReward = new WonderfulActiveSort();

                tempReward.m_state = tempRewardInfo.m_state;
                tempReward.m_giftbagId = tempRewardInfo.m_giftbagId;
                tempReward.m_gear = tempRewardInfo.m_gear;
                tempReward.m_para1 = tempRewardInfo.m_para1;
                tempReward.m_para2 = tempRewardInfo.m_para2;
                tempReward.m_WonderfulTime = tempRewardInfo.m_WonderfulTime;
                tempReward.m_downTime = tempRewardInfo.m_downTime;
                tempReward.m_WonderfulId = tempOneActiveData.m_WonderfulId;

                List<RewardItemData> tempObjetcArr = new List<RewardItemData>();
                for (int j = 0; j < tempRewardInfo.m_obj.Count; j++)
                {
                    GM_WonderfulObj tempRewardObj = tempRewardInfo.m_obj[j];
                    RewardItemData tempObj = new RewardItemData();
                    tempObj.m_objID = tempRewardObj.m_objID;
                    tempObj.m_objCount = tempRewardObj.m_objCount;
                    tempObjetcArr.Add(tempObj);
                }
                tempReward.m_objArr = tempObjetcArr;
                rewardSortArr.Add(tempReward);
            }

            tempOneActiveData.sortArr = rewardSortArr;
            // Each handler below swaps in the new object, so callers that kept the old reference
            // from a Cur property will not see later updates.
            switch (tempOneActiveData.m_WonderfulId)
            {
                //累计充值
                case RewardType.Reward_TotalCharge:
                    DealGetTotalChargeInfo(tempOneActiveData);
                    break;
                //消费返利
                case RewardType.Wonderful_TotalCost:
                    DealGetTotalCostInfo(tempOneActiveData);
                    break;
                //单日充值
                case RewardType.Wonderful_DayCharge:
                    DealGetDayChargeInfo(tempOneActiveData);
                    break;
                //开服登录奖励
                case RewardType.Wonderful_Login:
                    DealGetLogonGiftData(tempOneActiveData);
                    break;
                //七日大礼
                case RewardType.Reward_SevenSurprise:
                    DealGetSevenSurpriseData(tempOneActiveData);
                    break;
            }
            CheckBShowRedAttention();
        }
    }




    //更多福利跳转到某界面
    private void ClickOpenMoreWealWantUI()
    {
        if (moreWealInfo != null)
        {
            bool bOpen = UIMain.getInstance().notifyButtonClick((SYSTEM_UNLOCK_LIST)(moreWealInfo.m_guideId));
            if (bOpen)
            {
                updateView("OpenUIInMoreWeal", null);
            }
        }
    }
    //累计充值数据
    public WonderfulActiveData CurTotalChargeInfo
    {
        get
        {
            return totalChargeInfo;
        }
    }

    //累计充值奖励信息变化
    private void NofTotalChargeInfoUpdata(GM_WonderfulStateNotify info)
    {
        UpdataCommonDataChange(totalChargeInfo, info);
        updateView("UpdataTotalChargeData", totalChargeInfo);
    }

    //累计充值
    private void DealGetTotalChargeInfo(WonderfulActiveData curAcitveInfo)
    {
        totalChargeInfo = curAcitveInfo;
        totalChargeInfo.bShowCharge = true;
        totalChargeInfo.bShowScale = true;
        updateView("UpdataTotalChargeData", totalChargeInfo);
    }

    //领取奖励
    private void DealGetReward_TotalCharge(GM_WonderfulResult info)
    {
       UpdataCommonDataAfterGain(totalChargeInfo, info);
        updateView("UpdataTotalChargeData", totalChargeInfo);
    }

    //消费返利数据
    public WonderfulActiveData CurTotalCostInfo
    {
        get
        {
            return totalCostInfo;
        }
    }

    //消费返利奖励信息变化
    private void NofTotalCostInfoUpdata(GM_WonderfulStateNotify info)
    {
        UpdataCommonDataChange(totalCostInfo, info);
        updateView("UpdataTotalCostData", totalCostInfo);
    }

    //消费返利
    private void DealGetTotalCostInfo(WonderfulActiveData curAcitveInfo)
    {
        totalCostInfo = curAcitveInfo;
        totalCostInfo.bShowCharge = true;
        totalCostInfo.bShowScale = true;
        updateView("UpdataTotalCostData", totalCostInfo);
    }

    //领取奖励
    private void DealGetReward_TotalCost(GM_WonderfulResult info)
    {
        UpdataCommonDataAfterGain(totalCostInfo, info);
        updateView("UpdataTotalCostData", totalCostInfo);
    }


    //单日充值数据
    public WonderfulActiveData CurDayCharge
    {
        get
        {
            return dayChargeInfo;
        }
    }

    //单日充值奖励信息变化
    private void NofDayChargeInfoUpdata(GM_WonderfulStateNotify info)
    {
        UpdataCommonDataChange(dayChargeInfo, info);
        updateView("UpdataDayChargeData", dayChargeInfo);
    }

    //单日充值
    private void DealGetDayChargeInfo(WonderfulActiveData curAcitveInfo)
    {
        dayChargeInfo = curAcitveInfo;
        dayChargeInfo.bShowCharge = true;
        dayChargeInfo.bShowScale = true;
        updateView("UpdataDayChargeData", dayChargeInfo);
    }

    //领取奖励
    private void DealGetReward_DayCharge(GM_WonderfulResult info)
    {
        UpdataCommonDataAfterGain(dayChargeInfo, info);
        updateView("UpdataDayChargeData", dayChargeInfo);
    }

    //开服登录奖励数据
    public WonderfulActiveData CurLogonGift
    {
        get
        {
            return logonGiftInfo;
        }
    }

    //开服登录奖励信息变化
    private void NofLoginGiftInfoUpdata(GM_WonderfulStateNotify info)
    {
        UpdataCommonDataChange(logonGiftInfo, info);
        updateView("UpdataLogonGiftData", logonGiftInfo);
    }

    //开服登录奖励
    private void DealGetLogonGiftData(WonderfulActiveData curAcitveInfo)
    {
        logonGiftInfo = curAcitveInfo;
        logonGiftInfo.bShowCharge = false;
        logonGiftInfo.bShowScale = false;
        updateView("UpdataLogonGiftData", logonGiftInfo);
    }

    //领取开服登录奖励
    private void DealGetReward_ByLogin(GM_WonderfulResult info)
    {
        UpdataCommonDataAfterGain(logonGiftInfo, info);
        updateView("UpdataLogonGiftData", logonGiftInfo);
    }

    //七日大礼数据
    public WonderfulActiveData CurSevenSurpriseInfo
    {
        get
        {
            return SevenSurpriseInfo;
        }
    }

    //七日大礼奖励信息变化
    private void NofSevenSurpriseInfoUpdata(GM_WonderfulStateNotify info)
    {
        UpdataCommonDataChange(SevenSurpriseInfo, info);
        updateView("UpdataSevenSurpriseData", SevenSurpriseInfo);
    }

    

    //七日大礼
    private void DealGetSevenSurpriseData(WonderfulActiveData curAcitveInfo)
    {
        SevenSurpriseInfo = curAcitveInfo;
        SevenSurpriseInfo.bShowCharge = false;
        SevenSurpriseInfo.bShowScale = false;
        SevenSurpriseInfo.bShowDesOrDay = true;
        updateView("UpdataSevenSurpriseData", SevenSurpriseInfo);
    }

    //领取七日大礼奖励
    private void DealGetReward_BySevenSuprise(GM_WonderfulResult info)
    {
        if (info.m_result == 1)
        for (int i = 0; i < SevenSurpriseInfo.sortArr.Count; i++)
        {
            WonderfulActiveSort temp = SevenSurpriseInfo.sortArr[i];
            if (temp.m_gear == info.m_param)
            {
                temp.m_state = 2;
                break;
            }
        }
        updateView("UpdataSevenSurpriseData", SevenSurpriseInfo);
    }

    //查看活动增加、减少红点
    private void CheckBShowRedAttention()
    {
        int tempNum = 0;
        if (signData.bNeedAttention())
        {
            tempNum++;
        }
        if (heroInvestInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (SevenSurpriseInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (totalChargeInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (totalCostInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (dayChargeInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (logonGiftInfo.bNeedAttention())
        {
            tempNum++;
        }
        if (moreWealInfo.bNeedAttention())
        {
            tempNum++;
        }
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_WONNDERFUL, tempNum);
    }

    /// <summary>
    /// Boolean form of bOPAcitve for tab badges; any ID outside the eight listed returns false.
    /// </summary>
    public bool CheckShowRedPoint(RewardType activeID)
    {
        bool bShow = false;
        if (activeID == RewardType.Wonderful_Sign)
        {
            bShow = signData.bNeedAttention();
        }
        else if (activeID == RewardType.Wonderful_Hero)
        {
            bShow = heroInvestInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Reward_SevenSurprise)
        {
            bShow = SevenSurpriseInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Reward_TotalCharge)
        {
            bShow = totalChargeInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Wonderful_TotalCost)
        {
            bShow = totalCostInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Wonderful_DayCharge)
        {
            bShow = dayChargeInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Wonderful_Login)
        {
            bShow = logonGiftInfo.bNeedAttention();
        }
        else if (activeID == RewardType.Wonderful_Fuli)
        {
            bShow = moreWealInfo.bNeedAttention();
        }
        return bShow;
    }

    /// <summary>
    /// Asks the view to redraw its badges after a successful claim or purchase.
    /// </summary>
    private void UpdateRewardRedPoint()
    {
        updateView("UpdateRedPoint", null);
    }

}
