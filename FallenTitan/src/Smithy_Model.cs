/*
 * Runs the smithy features on the client: it registers UI buttons that open the compose, practice
 * and equip-shop windows, sends smithy requests to the logic server, and handles the replies.
 * Start fetches the SmithyManager and registers two command tables, one for each handler. Login
 * asks for refine levels and the attribute-intensify list, and logout clears caches and
 * unregisters the handlers. Each reply is routed by command to a Process or Procee method. That
 * method updates the cached data in SmithyManager and tells views what changed through string keys
 * passed to updateView. An exchange request saves its expected reward in a field, and the exchange
 * reply shows it.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;
using UnityEngine;

public class Smithy_Model : BaseModel
{
    /// <summary>
    /// Cache of equipment refine data and player intensify properties, filled by the reply
    /// handlers. It is set in Start, so the handlers depend on Start having run before any packet
    /// arrives.
    /// </summary>
    private SmithyManager m_smithyManager;
    /// <summary>
    /// Reward shown when an exchange succeeds. One instance is reused, so it only holds the values
    /// of the most recent RequestEquipExchange call.
    /// </summary>
    private RecieveGoodsInfo exchangeGood;
    public int ComposeSelectIndex { get; set; }                //选中进入合成界面时设置选中分组
    public ComposeGood ComposeSelectEquip { get; set; }        //进入合成界面时设置跳转装备
    /// <summary>
    /// The callback copies this flag into the compose window. When a battle is active,
    /// ReplayOpenEquipCompose resets it to false instead of opening the window.
    /// </summary>
    public bool BackComposeView { get; set; }                  //进入合成界面时判断是否为"返回"视图,需要直接显示合成，材料不足也显示
    /// <summary>
    /// Commands handled by OnRecvGoodsMessage. Each entry has a matching case in that switch, so
    /// adding a command needs both an entry here and a case there.
    /// </summary>
    private static int[] GoodsCOMMANDS = new int[] 
    { 
        (int)GameMessage.GM_EQUIP_COMPOSE_RETURN,
        (int)GameMessage.GM_KTRUEREFIN_RETURN,
        (int)GameMessage.GM_KTRUEREFINMAX_RETURN, 
        (int)GameMessage.GM_KREFINDATA_RETURN,
        (int)GameMessage.GM_KDISCOMPOND_RETURN,
        (int)GameMessage.GM_KEXHCANGE_RETURN,
        (int)GameMessage.GM_KCOMPONDEQUIP_RETURN
    };
    /// <summary>
    /// Commands handled by OnRecvRoleMessage, kept in step with its switch in the same way as
    /// GoodsCOMMANDS.
    /// </summary>
    private static int[] Role_COMMANDS = new int[] 
    { 
        (int)GameMessage.GM_IntensifyAttribute_Open_Return, 
        (int)GameMessage.GM_IntensifyAttributeResult,
        (int)GameMessage.GM_IntensifyAttribute_CDToZero_Return,
        (int)GameMessage.GM_IntensifyAttribute_CDFinish_Notify
    };

    /// <summary>
    /// Passes the smithy model type to the base. Start assigns ModelID again with the same value.
    /// </summary>
    public Smithy_Model()
        : base(Model_Type.Model_Smithy)
    {

    }

    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_Smithy;
        // Fetched before the handlers are registered, because several reply handlers read
        // m_smithyManager without a null check.
        m_smithyManager = SmithyManager.GetInstance();
        // Registers both command tables with the logic client. OnDestory removes the same tables
        // with the same delegates.
        InitNetWorkCommand();

        //注册界面功能
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE, OpenEquipComposeWindow);
        // Each button id is bound to a window opener, so these openers run from the main UI rather
        // than being called from this class.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_PROPERTYINSTENSIFY, OpenSoulWindow);//打开魂导研习
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIPDISCOMPOND, OpenResolveWindow);//装备分解
    }
    //打开装备合成界面
    public void OpenEquipComposeWindow()
    {
        // Every opener uses the scene that is current at click time and opens the window on the
        // SubWindow layer.
        GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(sc, "ui/scene_smithy/equipCompose", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSuitCompose));
    }

    /// <summary>
    /// Reopens the compose window after leaving another view. This only happens outside battle,
    /// which is detected by a null BattleBase singleton.
    /// </summary>
    public void ReplayOpenEquipCompose()
    {
        if (BattleBase.singleton() == null)
        {
            GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
            // The window is created asynchronously, so the flag is handed over in the callback and
            // not set here.
            GTWindowManager.OpenWindow(sc, "ui/scene_smithy/equipCompose", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSuitCompose), ReplayOpenEquipComposeCallback);
        }
        else
        {
            BackComposeView = false;
        }
    }

    /// <summary>
    /// Receives the opened window. A null window means nothing is set, and a missing
    /// FTWindowSuitCompose component is also skipped.
    /// </summary>
    private void ReplayOpenEquipComposeCallback(GTWindow ui)
    {
        if (ui == null)
            return;
        FTWindowSuitCompose fWindow = ui.transform.GetComponent<FTWindowSuitCompose>();
        if (fWindow != null)
        {
            fWindow.backComposeView = BackComposeView;
        }
    }
    
    /// <summary>
    /// 三个界面相互跳转相关方法 
    /// </summary>
    public void OpenSoulWindow()                //打开魂导研习界面
    {
        GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(sc, "ui/scene_smithy/ui_practice", GTWindow.WindowLayer.SubWindow, typeof(WelfareWindow));
    }
    /// <summary>
    /// Opens the same equipShop prefab as OpenResolveWindow, but adds a callback that marks the
    /// shop as opened from the exchange NPC.
    /// </summary>
    public void OpenEquipShopWindow()           //装备兑换
    {
        GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(sc, "ui/scene_smithy/equipShop", GTWindow.WindowLayer.SubWindow, typeof(WelfareWindow), ShowExchangeTab);
    }

    /// <summary>
    /// If a UI_EquipShop instance already exists, the open window is switched to its resolve tab
    /// instead of loading the prefab a second time.
    /// </summary>
    private void OpenResolveWindow()            //装备分解
    {
        if (UI_EquipShop.GetInstance() == null)
        {
            GTScene sc = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(sc, "ui/scene_smithy/equipShop", GTWindow.WindowLayer.SubWindow, typeof(WelfareWindow));
        }
        else
        {
            UI_EquipShop.GetInstance().SwitchTab(UI_EquipShop.MenuType.resolve);
        }
    }

    /// <summary>
    /// Looks up the shop panel by its fixed child path. If the prefab layout changes so that path
    /// no longer resolves, the flag is simply not set.
    /// </summary>
    private void ShowExchangeTab(GTWindow ui)         //默认开启"兑换"界面
    {
        if (ui != null)
        {
            Transform panel = ui.transform.Find("Camera/Anchor/Panel");
            if (panel != null)
            {
                UI_EquipShop win = panel.GetComponent<UI_EquipShop>();
                // GetComponent may return null if the panel lacks UI_EquipShop. The result is used
                // directly here.
                win.openByExchangeNpc = true;
            }
        }
    }
      
    /// <summary>
    ///  登录锻造系统
    /// </summary>
    public override void OnPlayerLogin()
    {
		// Login sends two parameterless requests, and their replies arrive through
		// GM_KREFINDATA_RETURN and GM_IntensifyAttribute_Open_Return.
		RequestAllEquipRefineLevel();
        RequestPlayerAllReinProp();       
    }

    /// <summary>
    /// 登出锻造系统
    /// </summary>
    public override void OnPlayerLogout()
    {
        // Clears the compose cache first, then unregisters the handlers and clears the smithy
        // cache. No reply can then write into cleared data.
        EquipComposeManager.GetMangager().ClearCache();
        OnDestory();
    }

    //网络包
    private void InitNetWorkCommand()
    {
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.RegisterMessageHandler(GoodsCOMMANDS, OnRecvGoodsMessage);
            logic_client.RegisterMessageHandler(Role_COMMANDS, OnRecvRoleMessage);
        }
    }

    //清理
    private void OnDestory()
    {
        // Uses the same static arrays and method delegates as the registration, which the client
        // needs in order to match and remove the handlers.
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.UnRegisterMessageHandler(GoodsCOMMANDS, OnRecvGoodsMessage);
            logic_client.UnRegisterMessageHandler(Role_COMMANDS, OnRecvRoleMessage);
        }
        if (m_smithyManager != null)
        {
            m_smithyManager.ClearCache();
        }
    }

    //请求装备信息
    private void RequestAllEquip()
    {
        // Each request method follows this pattern. If the logic client is missing, the request is
        // dropped with no error and no callback.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_EQUIP_UPGRADEINFO);
        }
    }

    //装备升级
    private void RequestUpEquip(PBMessage.GM_EquipUpgrade pdata)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_EquipUpgrade>((Int32)GameMessage.GM_EQUIP_UPGRADE, pdata);
        }
    }

    //我的属性强化  请求玩家强化属性列
    private void RequestPlayerAllReinProp()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((Int32)GameMessage.GM_IntensifyAttribute_Open);
        }
    }

    //我的属性强化  强化
    public void RequestReinPlayerOneProp(int index)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_IntensifyAttribute_Request data = new GM_IntensifyAttribute_Request();
            data.type = 0;               //pc方式强化
            data.attrIndex = index;      //强化属性的索引
            client.SendProtoBuf<GM_IntensifyAttribute_Request>((Int32)GameMessage.GM_IntensifyAttribute, data);
        }
    }

    //加速强化的cd时间
    private void RequestSpeedCD(int index)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_IntensifyAttribute_CDToZero_Request data = new GM_IntensifyAttribute_CDToZero_Request();
            data.attrIndex = index;      //强化属性的索引
            client.SendProtoBuf<GM_IntensifyAttribute_CDToZero_Request>((Int32)GameMessage.GM_IntensifyAttribute_CDToZero, data);
        }
    }

    //装备合成
    private void RequestEquipCompose(int typeId)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_EquipCompose data = new GM_EquipCompose();
            // The target equipment type id. On success the reply echoes it as dsttype, and that
            // value is shown as the received item.
            data.dsttype = typeId;
            client.SendProtoBuf<GM_EquipCompose>((int)GameMessage.GM_EQUIP_COMPOSE, data);
        }
    }

	//请求全部装备星级
    private void RequestAllEquipRefineLevel()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_KREFINDATA_REQUEST);
        }
    }
    
    //装备精炼
    private void RequestEquipRefine(long gmid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_RefinTrueRequest data = new GM_RefinTrueRequest();
            data.m_Gmid = gmid;
            client.SendProtoBuf<GM_RefinTrueRequest>((int)GameMessage.GM_KTRUEREFIN_REQUEST, data);
        }
    }

    //装备精炼满
    public void RequestEquipRefineFull(long gmid, int operationType)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_RefinTrueMaxRequest data = new GM_RefinTrueMaxRequest();
            data.m_Gmid = gmid;
            data.m_type = operationType;
            client.SendProtoBuf<GM_RefinTrueMaxRequest>((int)GameMessage.GM_KTRUEREFINMAX_REQUEST, data);
        }
    }

    //装备分解
    private void RequestEquipResolve(List<long> gmidList)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_DiscompndRequestk data = new GM_DiscompndRequestk();
            // Copies each id into the message's repeated field. An empty list still sends a
            // request with no ids.
            for (int i = 0; i < gmidList.Count; ++i)
            {
                data.m_Gmid.Add(gmidList[i]);
            }
            client.SendProtoBuf<GM_DiscompndRequestk>((int)GameMessage.GM_KDISCOMPOND_REQUEST, data);
        }
    }

    //装备兑换
    public void RequestEquipExchange(ExchangeGood eg, int groupNum)
    {
        // A null good or a group count of zero or less returns before anything is sent, and
        // exchangeGood is left unchanged.
        if (eg == null || groupNum <= 0)
        {
            return;
        }
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            if (exchangeGood == null)
            {
                exchangeGood = new RecieveGoodsInfo();
            }
            // The reward is recorded before sending, so the reply handler can show it without the
            // server repeating the item.
            exchangeGood.typeid = (int)eg.typeId;
            // The displayed count is per-group quantity times groups, while the server receives
            // only the group count. For example, exchangNum 2 and groupNum 3 show 6 items and send
            // m_Count 3.
            exchangeGood.count = eg.exchangNum * groupNum;
            GM_ExchangeRequestk data = new GM_ExchangeRequestk();
            data.m_ChipId = (int)eg.typeId;
            data.m_Count = groupNum;
            client.SendProtoBuf<GM_ExchangeRequestk>((int)GameMessage.GM_KEXHCANGE_REQUEST, data);
        }
    }

    //碎片到装备
    private void ChipToEquip(uint chipId)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_CompndRequestk data = new GM_CompndRequestk();
            data.m_ChipId = (int)chipId;
            client.SendProtoBuf<GM_CompndRequestk>((int)GameMessage.GM_KCOMPONDEQUIP_REQUEST, data);
        }
    }

    //同步回调
    private void OnRecvGoodsMessage(FTGameClient client, GTNetPacket packet)
    {
        // Dispatches on the packet command. A command not in the switch is ignored.
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_EQUIP_COMPOSE_RETURN:
                ProcessEquipCompose(packet);
                break;
            case GameMessage.GM_KTRUEREFIN_RETURN:
                ProcessEquipRefine(packet);
                break;
            case GameMessage.GM_KTRUEREFINMAX_RETURN:
                ProcessEquipRefineFull(packet);
                break;
            case GameMessage.GM_KREFINDATA_RETURN:
                // Refine levels for all equipment. Each non-null entry sets RefineInfo.Level on
                // the cached record found by its gmid, and a null or empty list changes nothing.
                GM_EquipRefinReturn equipRefinReturn = FTGameClient.DeserializeProtoBuf<GM_EquipRefinReturn>(packet);
                if (equipRefinReturn.m_Data != null && equipRefinReturn.m_Data.Count > 0)
                {
                    for (int i = 0; i < equipRefinReturn.m_Data.Count; ++i)
                    {
                        GM_EquipRefin singleData = equipRefinReturn.m_Data[i];
                        if (singleData != null)
                        {
                            Smithy_Infor equipInfo = m_smithyManager.GetSmithyInforByGMID(singleData.m_Gmid, true);
                            equipInfo.RefineInfo.Level = singleData.m_RefinLevel;
                        }
                    }
                }
                break;
            case GameMessage.GM_KDISCOMPOND_RETURN:
                ProcessEquipResolve(packet);
                break;
            case GameMessage.GM_KEXHCANGE_RETURN:
                ProcessEquipExchange(packet);
                break;
            case GameMessage.GM_KCOMPONDEQUIP_RETURN:
                ProcessEquipChipCompose(packet);
                break;
        }
    }

    private void OnRecvRoleMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_IntensifyAttribute_Open_Return:
                ProceeAddReinforceProp(packet);
                break;
            case GameMessage.GM_IntensifyAttributeResult:
                ProceeUpdateReinforceProp(packet);
                break;
            case GameMessage.GM_IntensifyAttribute_CDToZero_Return:
                ProceeCDReinforceProp(packet);
                break;
            case GameMessage.GM_IntensifyAttribute_CDFinish_Notify:
                ProceeCDReinforcePropFinish(packet);
                break;
        }
    }

    //通知客户端一次加载所有的属性
    private void ProceeAddReinforceProp(GTNetPacket packet)
    {
        // A null packet or an empty attribute list returns early, so the previous cache stays in
        // place and no view update is sent.
        GM_InstensifyAttribute_All temp = FTGameClient.DeserializeProtoBuf<GM_InstensifyAttribute_All>(packet);
        if (temp == null)
        {
            return;
        }
        if (temp.allAttr == null || temp.allAttr.Count == 0)
        {
            return;
        }
        // The cache is cleared before refilling, so properties missing from this packet are
        // dropped.
        m_smithyManager.ClearPlayerProp();
        // Sorting by position first makes AddPlayerProp receive the entries in display order.
        temp.allAttr.Sort(SortPlayerPropByPos);
        for (int i = 0; i < temp.allAttr.Count; ++i)
        {
            GM_InstensifyAttribute_PerValue t = temp.allAttr[i];
            // Each server entry is copied into a new PropertyReinforce. The cooldown comes from
            // upRestSec and the cost from needStone.
            PropertyReinforce reinProp = new PropertyReinforce();
            reinProp.index = t.index;
            reinProp.level = t.curLevel;
            reinProp.cdTime = t.upRestSec;
            reinProp.consumeNum = t.needStone;
            m_smithyManager.AddPlayerProp(reinProp);
        }
        updateView("ReturnAllProp");
    }

    /// <summary>
    /// Ascending comparison on position. For example, positions 3, 1, 2 are ordered 1, 2, 3. Equal
    /// positions return 0, and List.Sort may then leave them in either order.
    /// </summary>
    private int SortPlayerPropByPos(GM_InstensifyAttribute_PerValue data1, GM_InstensifyAttribute_PerValue data2)
    {
        if (data1.position > data2.position)
        {
            return 1;
        }
        else if (data1.position < data2.position)
        {
            return -1;
        }
        return 0;
    }

    //当有强化的属性更新时通知客户端，客户端做出相应的反应
    private void ProceeUpdateReinforceProp(GTNetPacket packet)
    {
        GM_IntensifyAttribute_Result temp = FTGameClient.DeserializeProtoBuf<GM_IntensifyAttribute_Result>(packet);
        if (temp == null)
        {
            return;
        }
        // Only a result of 0 updates the cached entry. The view is notified for every result and
        // receives the whole packet so it can react to failures.
        if (temp.result == 0)
        {
            PropertyReinforce reinProp = m_smithyManager.GetPlayerOneProp(temp.index);
            if (reinProp != null)
            {
                reinProp.level = temp.curIntensifyLevel;
                reinProp.cdTime = temp.upRestSec;
                reinProp.consumeNum = temp.needStone;
            }
        }

        updateView("UpdateOneReinforceProp", temp);
    }

    //强化加速的请求回复
    private void ProceeCDReinforceProp(GTNetPacket packet)
    {
        GM_IntensifyAttribute_CDToZero_Result temp = FTGameClient.DeserializeProtoBuf<GM_IntensifyAttribute_CDToZero_Result>(packet);
        if (temp == null)
        {
            return;
        }
        // Only result code 7 changes the cache. The level goes up by one (4 becomes 5) and the
        // cooldown is set to 0 locally instead of being read from the packet.
        if (temp.result == 7)
        {
            PropertyReinforce reinProp = m_smithyManager.GetPlayerOneProp(temp.index);
            if (reinProp != null)
            {
                reinProp.level += 1;
                reinProp.cdTime = 0;
                reinProp.consumeNum = temp.needStone;
            }
        }

        updateView("ReturnCDReinforceProp", temp);
    }

    //强化加速的完成通知
    private void ProceeCDReinforcePropFinish(GTNetPacket packet)
    {
        GM_IntensifyAttribute_UpFinish_Notify temp = FTGameClient.DeserializeProtoBuf<GM_IntensifyAttribute_UpFinish_Notify>(packet);
        if (temp == null)
        {
            return;
        }
        // When the cooldown finishes, the server supplies the new level. The local entry takes it,
        // its cooldown is zeroed and its cost is refreshed.
        PropertyReinforce reinProp = m_smithyManager.GetPlayerOneProp(temp.index);
        if (reinProp != null)
        {
            reinProp.level = temp.curLevel;
            reinProp.cdTime = 0;
            reinProp.consumeNum = temp.needStone;
        }

        // The updated cached entry is passed to the view, not the packet. It is null when no
        // property with that index is cached.
        updateView("CDReinforcePropFinish", reinProp);
    }

    //处理装备合成结果
    private void ProcessEquipCompose(GTNetPacket packet)
    {
        GM_EquipComposeReturn equip_return = FTGameClient.DeserializeProtoBuf<GM_EquipComposeReturn>(packet);
        // The view is notified before the null and result checks, so it can receive a null or
        // failed reply.
        updateView("ReturnEquipComposeResult", equip_return);
        if (equip_return != null && equip_return.result == 0)
        {
            GoodsRecieveManager manager = GoodsRecieveManager.GetManager();
            // The pending goods list is cleared, so the receive UI shows only the single composed
            // item.
            manager.CleaGoodsList();
            RecieveGoodsInfo info = new RecieveGoodsInfo();
            info.typeid = equip_return.dsttype;
            info.count = 1;
            manager.OpenGoodsRecieveUI(info);
            updateView("EquipComposeSuccess");
        }
    }

    //处理单个装备精炼结果
    private void ProcessEquipRefine(GTNetPacket packet)
    {
        GM_RefinTrueReturn recieved = FTGameClient.DeserializeProtoBuf<GM_RefinTrueReturn>(packet);
        if (recieved == null)
        {
            return;
        }
        // A result of 0 only tells the view. Any other code becomes a prompt at the origin.
        if (recieved.m_Result == 0)
        {
            updateView("RefineSuccess");
        }
        else
        {
            // Builds a localization key from the code. For example, code 3 becomes "refine result
            // 3", and that key is passed to Localize.
            string info = recieved.m_Result.ToString().Insert(0, "refine result ");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(info));
        }
    }

    //处理装备精炼满的结果
    private void ProcessEquipRefineFull(GTNetPacket packet)
    {
        GM_RefinMaxReturn recieved = FTGameClient.DeserializeProtoBuf<GM_RefinMaxReturn>(packet);
        if (recieved == null)
        {
            return;
        }
        if (recieved.m_result == 0)
        {
            // On success the whole reply goes to the view, which reads the refine outcome from it.
            updateView("RefineFullResult", recieved);
        }
        else
        {
            string info = recieved.m_result.ToString().Insert(0, "refine result ");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(info));
        }
    }

    //处理装备分解返回
    private void ProcessEquipResolve(GTNetPacket packet)
    {
        GM_DiscompndReturnk recieved = FTGameClient.DeserializeProtoBuf<GM_DiscompndReturnk>(packet);
        if (recieved == null)
        {
            return;
        }
        if (recieved.m_Result == 0)
        {
            GoodsRecieveManager manager = GoodsRecieveManager.GetManager();
            manager.CleaGoodsList();
            List<RecieveGoodsInfo> info = new List<RecieveGoodsInfo>();
            // Only nonzero amounts are added. If both counts are 0, the receive UI is opened with
            // an empty list.
            if (recieved.m_GoldCount > 0)
            {
                RecieveGoodsInfo whole = new RecieveGoodsInfo();
                whole.typeid = EquipResolveConfigProvider.METALID;
                whole.count = recieved.m_GoldCount;
                info.Add(whole);
            }
            if (recieved.m_RefinCount > 0)
            {
                RecieveGoodsInfo piece = new RecieveGoodsInfo();
                piece.typeid = EquipResolveConfigProvider.STARID;
                piece.count = recieved.m_RefinCount;
                info.Add(piece);
            }
            manager.OpenGoodsRecieveUI(info);
            updateView("EquipResolveSuccess");

            //Bag 页签数据消失在updateView("Show_bag_change")中
            bag_info_model model = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
            // Also refreshes the bag model, because resolved equipment must disappear from the bag
            // tabs.
            if(model != null)
                model.updateView("Show_bag_change");
        }
        else
        {
            string info = recieved.m_Result.ToString().Insert(0, "equip resolve result ");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(info));
        }
    }

    //处理装备兑换返回
    private void ProcessEquipExchange(GTNetPacket packet)
    {
        GM_ExchangeReturnk recieved = FTGameClient.DeserializeProtoBuf<GM_ExchangeReturnk>(packet);
        if (recieved == null)
        {
            return;
        }
        if (recieved.m_result == 0)
        {
            // If no exchange request was recorded, the success path still updates the views but
            // shows no reward.
            if (exchangeGood != null)
            {
                GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(exchangeGood);
            }
            updateView("ExchangeEquipSuccess");

            //Bag 页签数据消失在updateView("Show_bag_change")中
            bag_info_model model = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
            if (model != null)
                model.updateView("Show_bag_change");
        }
        else
        {
            // The failure key is prefixed with "equip exchange result " before the numeric code.
            string info = recieved.m_result.ToString().Insert(0, "equip exchange result ");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(info));
        }
    }

    //碎片fp合成返回
    private void ProcessEquipChipCompose(GTNetPacket packet)
    {
        GM_CompondResultk compondResult = FTGameClient.DeserializeProtoBuf<GM_CompondResultk>(packet);
        if (compondResult == null)
        {
            return;
        }
        if (compondResult.m_Result == 0)
        {
            // Unlike exchange, the item id and count for chip composition come from the reply
            // itself.
            RecieveGoodsInfo info = new RecieveGoodsInfo();
            info.typeid = compondResult.m_equipid;
            info.count = compondResult.m_count;
            GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(info);
            updateView("EquipChipComposeSuccess");

            //Bag 页签数据消失在updateView("Show_bag_change")中
            bag_info_model model = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
            if (model != null)
                model.updateView("Show_bag_change");
        }
        else
        {
            // The failure key is prefixed with "chip to equip result " before the numeric code.
            string info = compondResult.m_Result.ToString().Insert(0, "chip to equip result ");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(info));
        }
    }
}

/// <summary>
/// An exchangeable item as passed to RequestEquipExchange, which reads typeId and exchangNum.
/// costNum and profession are not read in this class.
/// </summary>
public class ExchangeGood
{
    public uint typeId;//兑换物品id
    /// <summary>
    /// Items given per exchange group. It is multiplied by the group count for the displayed
    /// reward.
    /// </summary>
    public int exchangNum;//物品个数
    public int costNum;
    public int profession;//兑换物品职业
}
