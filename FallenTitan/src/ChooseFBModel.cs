/*
 * Sends FB entry, sweep, stamina-purchase, reward and refresh requests to the logic client, and
 * handles the replies whose commands are in COMMANDS through one switch in OnRecvMessage. On login
 * a coroutine parses the copychoose XML into the city, chapter and FB tree held in FBManage, but
 * only when that list is still empty. After parsing it asks the server for the buy count and
 * section state, so the server data lands on a tree that already exists. Entry requests store
 * FBId, fb_lv and chapterId, which the later server-info reply reads to find the chosen FB. Each
 * reply either writes FBManage fields, passes the decoded message to updateView under a string
 * key, or shows a localized prompt or window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZalveFen;
using FallenTitan;
using System;
using PBMessage;
public class ChooseFBModel:BaseModel
{
    /// <summary>
    /// Passes this model's type to BaseModel. Start sets ModelID to the same value again.
    /// </summary>
    public ChooseFBModel()
        :base(Model_Type.Model_ChooseFB)
    {
    }
    #region 副本一键开箱
    /// <summary>
    /// Type id from the most recent unlock notify. CallbackForNotifyUnlock reads it later to look
    /// up the type_copy row, so each new notify overwrites the id the open window will show.
    /// </summary>
    private int Notify_Unlockfbid;

    /// <summary>
    /// Set by every outgoing entry request. The GM_FBSERVERINFO_RETURN handler reads it with FBId,
    /// so it must be written before the reply arrives.
    /// </summary>
    private int chapterId = 1;
    /// <summary>
    /// Commands routed to OnRecvMessage by RegisterChatMessageHandler. A reply whose command is not
    /// listed here never reaches the switch, even if it has a case there.
    /// </summary>
    private static int[] COMMANDS = new int[]{
            (int)GameMessage.GM_WORLD_BOSS_SETUP_NTF,//世界boss界面信息，进入该界面刷新界面数据
            (int)GameMessage.GM_NOTIFY_BATTLEENDTIME,
            (int)GameMessage.GM_FBSERVERINFO_RETURN,//进入副本
            (int)GameMessage.GM_RETURN_BUY_TIREDVALUE,
            (int)GameMessage.GM_RETURN_TIREDVALUELOW,
            (int)GameMessage.GM_NOTIFY_FB_UNLOCK,
            (int)GameMessage.GM_NOVIP_ATTACK_VIPBOX_NOTIFY,
            (int)GameMessage.GM_TIRED_VALUE_BUY_DATA_RETURN,
            (int)GameMessage.GM_PRESEND_RECOVERBUFF_RETURN,
            (int)GameMessage.GM_SWEEPFBRETURN,
            (int)GameMessage.GM_FBSECTION_INFO_RETURN,//章节数据
            (int)GameMessage.GM_FBSECTION_LOCK_NOTIFY,
            (int)GameMessage.GM_DELIVEFB_DATA_RETURN,
            (int)GameMessage.GM_FBSECTION_GETSTARREWARD_RETURN,
            (int)GameMessage.SM_FBSECTION_ADDREWARDINFO_RETURN,//副本附加奖励
            (int)GameMessage.SM_FBSECTION_ADDREWARDINFO_RETURN,
            (int)GameMessage.GM_FBSECTION_ADDREWARD_OPEN_RETURN,
            (int)GameMessage.GM_DELIVEFB_RESTTAIME_RETURN,
    };

    /// <summary>
    /// Set to true when an unlock notify arrives while BattleBase.singleton() is non-null. In that
    /// case the window is not opened, and this flag, read through Unlock, is the only record of the
    /// unlock.
    /// </summary>
    private bool m_UnlockElitefb = false;
    public bool Unlock
    {
        get { return m_UnlockElitefb; }
        set { m_UnlockElitefb = value; }
    }
    public int getUnlockfb
    {
        get { return Notify_Unlockfbid; }
        set { Notify_Unlockfbid = value; }
    }

    /// <summary>
    /// Registers the three quick-buy button callbacks and the network handler. Message handling
    /// starts only after this registration.
    /// </summary>
    void Start()
    {
        base.Start();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FREETRIED, OpenfatigueWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BUYGOLD, OpenBuyGoldWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BUYSOUL, OpenBuySoulWindow);
        ModelID = Model_Type.Model_ChooseFB;
        RegisterChatMessageHandler();
    }
    /// <summary>
    /// Static, so these values are shared across instances and readable without the model. They are
    /// overwritten on each RequestBattlePVE (both fields) and on box or enter requests (FBId only).
    /// </summary>
    public static int FBId;
    public static int fb_lv;

    //发起界面读取的消息
    private void StartSendRequest(EventId eve, EventBase eveData)
    {
        StartCoroutine(loadFBXml("copychoose.txt"));
    }
    //此协议是来回的，服务端进入选关界面和FB界面都是此消息的回馈，不知道怎么区分，必须起这么个消息来强制性请求一次
    public override void OnPlayerLogin()
    {
        // Starts the same load-then-request coroutine that StartSendRequest uses.
        StartCoroutine(loadFBXml("copychoose.txt"));
    }

    public override void OnPlayerLogout()
    {
        // Drops the FB details kept in FBManage so the next login rebuilds them from fresh server
        // data.
        FBManage.getInitialize().ClearDetail();
    }

    //消息注册
    public void RegisterChatMessageHandler()
    {
        // Each request helper below looks up the logic client the same way. If there is no client,
        // nothing is sent and no field is written.
        FTGameClient manager = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (manager != null)
        {
            manager.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    private void RequestAllFBState()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_FBSECTION_INFO_REQUEST);
        }
    }

    //请求开启副本
    private void RequestBattlePVE(GM_BattlePVE_Request pve)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_REQUEST_PVEBATTLE, pve);
            // The ids are stored only after a send, inside the null check, so a failed lookup
            // leaves the previous FBId, fb_lv and chapterId in place.
            FBId = pve.PVESceneID;
            fb_lv = pve.hardlevel;
            chapterId = pve.chapterid;
        }
    }

    private void RequestAllDevil()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_DELIVEFB_DATA_REQUEST);
        }
    }
    //客户端主动请求当前魔神刷新次数
    private void RequestReset()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_DELIVEFB_RESTTAIME_REQUEST);
        }
    }

    //副本打完后开箱
    public void RequestOpenBoxCopy(GM_BattlePVE_Request pve)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            // Unlike RequestBattlePVE, fb_lv is not updated here, so it keeps the level of the
            // last PVE request.
            logicClient.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_INTO_GOLDFB_REQUEST, pve);
            FBId = pve.PVESceneID;
            chapterId = pve.chapterid;
        }
    }

    //进入魔神
    private void SendEnterFbMsg(GM_BattlePVE_Request pve)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_ENTERFB, pve);
            FBId = pve.PVESceneID;
            chapterId = pve.chapterid;
        }
    }

    //购买体力
    private void requestBuyTiredValue()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_BUY_TIREDVALUE);
        }
    }
    //主动获取当前的购买体力的次数
    private void requestNowBuyNum()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_TIRED_VALUE_BUY_DATA_REQUEST);
        }
    }

    //扫荡
    private void requestSweepFB(GM_SweepFBRequest sweep_fb)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendProtoBuf((int)GameMessage.GM_SWEEPFBREQUEST, sweep_fb);
        }
    }

    //领取通关奖励
    private void requestGetStarReward(GM_FBSection_GetReward_Request request)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendProtoBuf((int)GameMessage.GM_FBSECTION_GETSTARREWARD_REQUEST, request);
        }
    }

    // 副本附加奖励
    private bool is_request_addReward = false;
    /// <summary>
    /// Guard flag: after one send, further calls are dropped until
    /// GM_FBSECTION_ADDREWARD_OPEN_RETURN clears the flag. The info reply itself does not clear it.
    /// </summary>
    private void requestAllRewards()
    {
        if (is_request_addReward)
        {
            return;
        }

        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            // Set before sending, and only when a client exists. With no client, the next call
            // tries again.
            is_request_addReward = true;
            logicClient.SendMessageEmpty((int)GameMessage.SM_FBSECTION_ADDREWARDINFO_REQUEST);
        }
    }

    //副本附加奖励(领取)
    private void requestAddReward(GM_FBSection_GetAddReward_Request addReward)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendProtoBuf((int)GameMessage.GM_FBSECTION_GETADDREWARD_REQUEST, addReward);
        }
    }

    //消息回馈
    private void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
        switch ((GameMessage)pack.command)
        {
                //章节信息
            case GameMessage.GM_FBSECTION_INFO_RETURN:
                GM_FBSection_OpenResult fbInfo = FTGameClient.DeserializeProtoBuf<GM_FBSection_OpenResult>(pack);
                FBManage.getInitialize().now_chapter = fbInfo.curChapter;
                FBManage.getInitialize().star_num = fbInfo.starNum;
                // now_chapter and star_num are written before UpdateFBDetail, so that call already
                // sees the new chapter and star count. The lock notify below follows the same
                // order but calls UnlockNewFBDetail.
                FBManage.getInitialize().UpdateFBDetail(fbInfo);
                break;
            case GameMessage.GM_FBSECTION_LOCK_NOTIFY:
                GM_FBSection_OpenResult fb_Info = FTGameClient.DeserializeProtoBuf<GM_FBSection_OpenResult>(pack);
                FBManage.getInitialize().now_chapter = fb_Info.curChapter;
                FBManage.getInitialize().star_num = fb_Info.starNum;
                FBManage.getInitialize().UnlockNewFBDetail(fb_Info);
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                GM_NotifyBattleEndTime battleEndTime = FTGameClient.DeserializeProtoBuf<GM_NotifyBattleEndTime>(pack);
                updateView("updateBattleEndTime", battleEndTime);
                break;
            //请求进入副本返回的结果
            case GameMessage.GM_FBSERVERINFO_RETURN:
                GM_BattleFBServerInfo battleFB = FTGameClient.DeserializeProtoBuf<GM_BattleFBServerInfo>(pack);
                // A null reply logs and returns without calling updateView, so the view gets no
                // requestFBReturn for it.
                if (battleFB == null)
                {
                    Helper.LogError("ChooseFBModel result is null");
                    return;
                }
                int fb_result = battleFB.result;
                if (fb_result != (int)CommonResult.CR_OK)
                {
                    // Looks up the chosen FB from the FBId and chapterId stored when the request
                    // was sent. It may be null if the tree lacks that id.
                    FBDetail fb_detail = FBManage.getInitialize().getNowChooseFBDetail(10, chapterId, FBId);
                    // The localization key is built from the code. For example, result 2 gives key
                    // "dungeon ret 2", and because a detail was found, its min_lv is inserted at
                    // character index 5 of that text.
                    string str = Localization.Localize("dungeon ret " + fb_result.ToString());
                    if (fb_result == 2 && fb_detail != null)
                    {
                        str = str.Insert(5, fb_detail.min_lv.ToString());
                    }
                    // This code opens the fatigue dialog instead of a prompt and returns before
                    // updateView, so the view is not told about this reply.
                    if (fb_result == (int)CommonResult.CR_ERROR_DUNGEONFRIINSUFFICIENT)
                    {
                        GTScene currentScene = FTCharacterManager.GetManager().GetScene();
						GTWindowManager.OpenWindow(currentScene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsDeficecy));
                        return;
                    }
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.one, str);
                }
                // Reached for OK and for every other failure code. Failures show their prompt
                // first, then the view still gets the raw reply.
                updateView("requestFBReturn", battleFB);
                break;
          
            case GameMessage.GM_RETURN_TIREDVALUELOW:
                GM_Notify_FBNotired notify_fbIsnotired = FTGameClient.DeserializeProtoBuf<GM_Notify_FBNotired>(pack);
                updateView("returnFBNotired", notify_fbIsnotired);
                break;
            case GameMessage.GM_RETURN_BUY_TIREDVALUE:
                GM_BuyTiredResult buyTired_result = FTGameClient.DeserializeProtoBuf<GM_BuyTiredResult>(pack);
                // The buy count and next price are copied before the view update and the result
                // prompt, so both read the new values.
                FBManage.getInitialize().now_num = buyTired_result.hasbuy_times;
                FBManage.getInitialize().now_diamond = buyTired_result.nextneedgold;
                // now_buy_tired is updated only when m_result is 0. The count and the next diamond
                // price are always taken from the reply.
                if(buyTired_result.m_result == 0)
                    FBManage.getInitialize().now_buy_tired = buyTired_result.tiredvalue; 
                updateView("updateTried",null);
                // Runs after updateView, so the view has already refreshed when the prompt or the
                // not-enough-diamond dialog appears.
                returnfatigueresult(buyTired_result);
                break;
            case GameMessage.GM_NOVIP_ATTACK_VIPBOX_NOTIFY: 
                string str_novip = Localization.Localize("box fb 1");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_novip);
                break;
            //解锁困难
            case GameMessage.GM_NOTIFY_FB_UNLOCK:
                GM_FBUnlock unlock = FTGameClient.DeserializeProtoBuf<GM_FBUnlock>(pack);
                Notify_Unlockfbid = (int)unlock.fbtypeid;
                // When a battle instance exists, the window is deferred by setting the flag.
                // Otherwise it opens at once and fills itself through CallbackForNotifyUnlock.
                if (BattleBase.singleton() != null)
                {
                    m_UnlockElitefb = true;
                }
                else
                {
                    GTScene CurrentScene = FTCharacterManager.GetManager().GetScene();
                    GTWindowManager.OpenWindow(CurrentScene, "ui/scene_fb_battle/UnlockElite", GTWindow.WindowLayer.Dialog, typeof(FTWindowNPCShop), CallbackForNotifyUnlock);
                }
                break;
            case GameMessage.GM_TIRED_VALUE_BUY_DATA_RETURN:
                // Data reply for the buy screen. Both now_buy_tired and buy_tired_num come from
                // tiredvalue, and buy_tired_num is written only here, so the success prompt in
                // returnfatigueresult shows the value from the last data reply.
                GM_BuyTiredResult buyTired = FTGameClient.DeserializeProtoBuf<GM_BuyTiredResult>(pack);
                FBManage.getInitialize().now_num = buyTired.hasbuy_times;
                FBManage.getInitialize().now_diamond = buyTired.nextneedgold;
                FBManage.getInitialize().now_buy_tired = buyTired.tiredvalue;
                FBManage.getInitialize().buy_tired_num = buyTired.tiredvalue;
                break;
            case GameMessage.GM_SWEEPFBRETURN:
                GM_SweepFBReturn sweepFb_return = FTGameClient.DeserializeProtoBuf<GM_SweepFBReturn>(pack);
                if (sweepFb_return == null)
                {
                    Helper.LogError("return sweep fb is null....");
                    return;
                }
               
                updateView("returnSweepFb", sweepFb_return);
                break;
            case GameMessage.GM_DELIVEFB_DATA_RETURN:
                GM_AllDevil all_devil = FTGameClient.DeserializeProtoBuf<GM_AllDevil>(pack);
                updateView("returnAllDevil", all_devil);
                break;
            case GameMessage.GM_FBSECTION_GETSTARREWARD_RETURN:
                GM_FBSection_GetReward_Result getReward_result = FTGameClient.DeserializeProtoBuf<GM_FBSection_GetReward_Result>(pack);
                updateView("getRewardReturn", getReward_result);
                break;
            // 副本附加奖励
            case GameMessage.SM_FBSECTION_ADDREWARDINFO_RETURN:
                GM_FBSection_AddReward_Result addreward_result = FTGameClient.DeserializeProtoBuf<GM_FBSection_AddReward_Result>(pack);
                updateView("AddRewardReturn", addreward_result);
                break;
            case GameMessage.GM_FBSECTION_ADDREWARD_OPEN_RETURN:
                GM_FBSection_AddRewardOpen_Return open_return = FTGameClient.DeserializeProtoBuf<GM_FBSection_AddRewardOpen_Return>(pack);
                // Clearing the flag here is what allows requestAllRewards to send again.
                is_request_addReward = false;
                updateView("AddRewardOpen_return", open_return);
                break;
            case GameMessage.GM_DELIVEFB_RESTTAIME_RETURN:
                // Decoding and prompting are done in GetRefreshReturnInfo. No view update follows
                // this reply.
                GetRefreshReturnInfo(pack);
                break;
        }
    }

    /// <summary>
    /// Runs when the unlock window opens. It fills the window only when the window has an
    /// UnlockElite component and the type_copy row for Notify_Unlockfbid can be read. Otherwise the
    /// window shows nothing new. The row defaults are chapter 0 and name "0".
    /// </summary>
    private void CallbackForNotifyUnlock(GTWindow wind)
    {
        UnlockElite unlockView = wind.GetComponent<UnlockElite>();
        if (unlockView != null)
        {
            localItem item;
            LocalConifg.getInstance().getLocalItem("type_copy", (uint)Notify_Unlockfbid, out item);
            if (item != null && item.read())
            {
                int chapter = item.getByColumnName("chapter", 0);
                string name = item.getByColumnName("name", "0");
                unlockView.ShowUnlock(chapter, name);
            }
        }
    }
    //加载章节副本的xml
    private IEnumerator loadFBXml(string name)
    {
        Helper.LogError("load text/" + name);

        // When the tree was already built by an earlier login, parsing is skipped and only the two
        // server requests are sent, so the tree is not added a second time.
        if (FBManage.getInitialize().city_list != null && FBManage.getInitialize().city_list.Count > 0)
        {
            requestNowBuyNum();
            RequestAllFBState();
            yield break;
        }
        ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
        // Waits on FTSceneManager's coroutine for the asset load, so the parse below runs only
        // after holder.obj is set or left null.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "text/scene xml/" + name, typeof(TextAsset)));
        // On load failure the coroutine ends without sending requestNowBuyNum or
        // RequestAllFBState.
        if (holder.obj == null)
        {
            Helper.LogError("failed load text/" + name);
            yield break;
        }
        TextAsset asset = holder.obj as TextAsset;

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(asset.text);

        // Three nested levels: root children are cities, their children are chapters, and chapter
        // children are FBs. Each level is parsed with int.Parse, so ids and numeric attributes
        // must be plain integers.
        foreach (XmlNode city in doc.DocumentElement.ChildNodes)
        {
            XmlElement city_ele = city as XmlElement;
            CityDetail city_detail = new CityDetail();
            city_detail.chapterDetail = new List<ChapterDetail>();
            city_detail.Id = int.Parse(city_ele.GetAttribute("id"));
            city_detail.name = city_ele.GetAttribute("name");
            city_detail.description = city_ele.GetAttribute("description");
            city_detail.sceneId = city_ele.GetAttribute("sceneId");
            string lv_range = city_ele.GetAttribute("level");
            // The level attribute must be "min,max". For example, "10,20" gives min_lv 10, and
            // lv_range is left as "20", which becomes max_lv.
            int min_lv = int.Parse(getOneNumber(ref lv_range));
            int max_lv = int.Parse(lv_range);
            city_detail.min_lv = min_lv;
            city_detail.max_lv = max_lv;

            foreach (XmlNode chapter in city_ele.ChildNodes)
            {
                XmlElement chapter_ele = chapter as XmlElement;
                ChapterDetail chapter_detail = new ChapterDetail();
                chapter_detail.fbDetail = new List<FBDetail>();
                chapter_detail.Id = int.Parse(chapter_ele.GetAttribute("id"));
                chapter_detail.name = chapter_ele.GetAttribute("name");
                foreach (XmlNode fb in chapter_ele.ChildNodes)
                {
                    XmlElement fb_ele = fb as XmlElement;
                    FBDetail fb_detail = new FBDetail();
                    fb_detail.Id = int.Parse(fb_ele.GetAttribute("id"));
                    fb_detail.name = fb_ele.GetAttribute("name");
                    fb_detail.sceneId = fb_ele.GetAttribute("sceneId");
                    fb_detail.description = fb_ele.GetAttribute("description");
                    fb_detail.bossName = fb_ele.GetAttribute("boss");
                    fb_detail.copytype = int.Parse(fb_ele.GetAttribute("copytype"));
                    fb_detail.copygroup = int.Parse(fb_ele.GetAttribute("copygroup"));
                    fb_detail.copyrank = int.Parse(fb_ele.GetAttribute("copyrank"));
                    // Each FB stores its parent chapter id, so a flat FBDetail still knows its
                    // chapter.
                    fb_detail.chapterId = chapter_detail.Id;
                    string pos_str = fb_ele.GetAttribute("pos");
                    // pos is "x,y" and is shifted by fixed offsets. For example, "1100,400" gives
                    // x = 1100 - 1024 = 76 and y = 512 - 400 = 112.
                    int x = int.Parse(getOneNumber(ref pos_str)) - 1024;
                    int y = 512 - int.Parse(pos_str);
                    fb_detail.x = x;
                    fb_detail.y = y;
                    lv_range = fb_ele.GetAttribute("level");
                    min_lv = int.Parse(getOneNumber(ref lv_range));
                    max_lv = int.Parse(lv_range);
                    fb_detail.min_lv = min_lv;
                    fb_detail.max_lv = max_lv;
                    chapter_detail.fbDetail.Add(fb_detail);
                }
                city_detail.chapterDetail.Add(chapter_detail);
            }
            // A city is added only after all its chapters and FBs are built.
            FBManage.getInitialize().city_list.Add(city_detail);
        }
        // Sent only after the whole tree is in city_list, so the server replies update existing
        // details.
        requestNowBuyNum();
        RequestAllFBState();
    }

    /// <summary>
    /// 获取一个字段的数字
    /// </summary>
    /// <param name="str">原字段</param>
    /// <returns>获取出现的数字</returns>
    private string getOneNumber(ref string str)
    {
        // Splits off the text before the first comma and removes it, with the comma, from str
        // through ref. For example, "3,7" returns "3" and leaves "7".
        string result = string.Empty;
        int index = str.IndexOf(",");
        // If there is no comma, or the comma is first or last, the result stays empty and str is
        // unchanged.
        if (index > 0 && index + 1 < str.Length)
        {
            result = str.Substring(0, index);
            str = str.Remove(0, index + 1);
        }
        return result;
    }

    #endregion

    #region 体力不足恢复界面

    /// <summary>
    /// Static check before buying stamina. It returns false with a prompt in two cases: the role's
    /// tired value equals the type-0 value for the VIP level, or the type-4 value for the level is
    /// at most the buy count in FBManage. The buy count is filled by the buy replies above.
    /// </summary>
    public static bool TiredValueIsEnough()
    {
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        if (vip == null)
        {
            Helper.LogError("ChooseStage_Listen.cs vip is null");
            return false;
        }
        int tmpTiredValue = GetTiredValue(0, (int)vip.m_viplv);
        int num_tired = GetTiredValue(4, (int)vip.m_viplv);
        // Uses an exact match, not greater-or-equal, against the configured value.
        if (FTPlayerLocal.roleInfo.m_tiredValue == tmpTiredValue)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon drug 4"));
            return false;
        }
        else
        {
            // For example, with a type-4 value of 5, and now_num at 5 or more, the check fails
            // with the second prompt.
            if (num_tired <= FBManage.getInitialize().now_num)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon drug 5"));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reads propertyvalue from type_vipaccess for one VIP level and property type. For example,
    /// level 3 and type 4 query "select * from type_vipaccess where viplevel=3 and
    /// propertytype=4;".
    /// </summary>
    public static int GetTiredValue(int type, int level)
    {
        LocalConifg config = LocalConifg.getInstance();
        // A failed open is only logged, and the query below still runs.
        bool open = config.open("game.db");
        if (!open)
        {
            Helper.LogError("open local db failed");
        }
        int result = 0;
        localItem item = null;
        string sql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        open = config.getLocalItem(sql, out item);
        // When the row is missing or unreadable, 0 is returned, and the item is not closed in that
        // branch.
        if (open && item != null && item.read())
        {
            result = item.getByColumnName("propertyvalue", 0);
        }
        else
        {
            return result;
        }
        item.close();
        return result;
    }
    /// <summary>
    /// Opens the fatigue window as a sub window in the current scene. Elsewhere the same prefab is
    /// opened as a dialog when stamina runs out.
    /// </summary>
    private void OpenfatigueWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsFatigue));
    }

    private void OpenBuyGoldWindow()
    {
        GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, null);
    }

    private void OpenBuySoulWindow()
    {
        GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, null);
    }

    //购买体力结果提示
    private void returnfatigueresult(GM_BuyTiredResult tired_result)
    {
        string str = string.Empty;
        // Result 0 refreshes the price in the open fatigue listener, if there is one, and formats
        // the success text with buy_tired_num.
        if (tired_result.m_result == 0)
        {
            Fatigue_Listen listen = Fatigue_Listen.GetInstance();
            if (listen != null)
            {
                listen.initi_diamond(tired_result);
            }
            str = Localization.Localize("dungeon drug 3");
            str = string.Format(str, FBManage.getInitialize().buy_tired_num.ToString());
        }
        else if (tired_result.m_result == 1)
        {
            // Diamonds still needed. For example, a next price of 50 with 20 held gives 30.
            int need_diamond = FBManage.getInitialize().now_diamond - (int)FTPlayerLocal.roleInfo.diamond;
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            // Looks up the open fatigue window by child name so the no-money dialog can be tied to
            // it. If it is not found, the dialog gets null.
            Transform fatigue = scene.transform.FindChild("ui_scene_chooseFB_fatigue");
            GTWindow window = null;
            if (fatigue != null)
            {
                window = fatigue.GetComponent<GTWindow>();
            }
            GTDialogManager.DialogBoxNoMoneyTip(scene, need_diamond, window, true);
        }
        else if (tired_result.m_result == 2)
        {
            PlayerVip vip = PlayerVipMessage.getInterface().getVip();
            // VIP level 10 uses a separate localized message from the lower levels.
            if (vip.m_viplv == 10u)
            {
                str = Localization.Localize("gmcsm1");
            }
            else
            {
                str = Localization.Localize("gmcsm");
            }
        }
        else if (tired_result.m_result == 3)
        {
            str = Localization.Localize("dungeon drug 4");
        }
        // Result 1 already showed the no-money dialog, so only the other codes get a prompt.
        if (tired_result.m_result != 1)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
        }
    }

    #endregion

    //魔神刷新结果
    private void GetRefreshReturnInfo(GTNetPacket packet)
    {
        // Codes 0, 1 and 2 each show their own prompt and return. Any other code shows nothing.
        GM_FBRestTimes_Return refresh_return = FTGameClient.DeserializeProtoBuf<GM_FBRestTimes_Return>(packet);
        if (refresh_return.m_Result == 0)
        {
            string str_success = Localization.Localize("shuaxin success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_success);
            return;
        }
        if (refresh_return.m_Result == 1)
        {
            string str_notimes = Localization.Localize("no shuaxin times");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_notimes);
            return;
        }
        if (refresh_return.m_Result == 2)
        {
            string str_nodiamond = Localization.Localize("zsbz");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_nodiamond);
            return;
        }
    }
}
