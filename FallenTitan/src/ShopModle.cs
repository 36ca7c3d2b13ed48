/*
 * Keeps the shop's client-side data in step with the logic server and opens the shop and recharge
 * windows. Start registers one handler, OnRecvMessage, for the six reply ids in COMMANDS. It also
 * hooks the market and pay buttons to the window openers. Login sends the kind-list and
 * limited-time requests, and the replies rebuild or fill the static m_Kinds tree. Each reply ends
 * in an updateView call under a fixed name, so views registered under that name can refresh.
 * m_Kinds and type are static, so UI code reads them directly from the class; logout sets m_Kinds
 * to null until a new ShopModle is constructed.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class ShopModle : BaseModel
{
    /// <summary>
    /// Root of the kind tree, shared by every user of the class; OnRecvMessage handlers fill it and
    /// UI_Shop reads it through ShopModle.m_Kinds.
    /// </summary>
    public static ShopKind m_Kinds;
    /// <summary>
    /// Shop page UI_Shop.Init opens first.
    /// </summary>
    public static SecondSystem type = SecondSystem.Shop_Comprehensive;
    public ShopModle()
        : base(Model_Type.Model_Shop)
    {
        // The root has id -1 and parent -1, so kinds arriving with fatherID -1 become its direct
        // children, and getShopKindByID(-1) returns the root itself.
        m_Kinds = new ShopKind("root", -1, -1, 0);
    }
    public bool ChargePublic
    {
        get
        {
            // Recharge is offered only while the recharge flag on EffectFilter is set;
            // OpenChargeView checks it before opening anything.
            return EffectFilter.hasRecharge;
           
        }
    }
    /// <summary>
    /// Reply ids handled by OnRecvMessage. RegisterMsg and UnRegisterMsg pass this same array and
    /// delegate, so removal matches what was added.
    /// </summary>
    static int[] COMMANDS = new int[] 
    { 
        (int)GameMessage.GM_REQUEST_SHOPKIND_LIST_RETURN,
        (int)GameMessage.GM_REQUEST_SHOPLIST_RETURN,
        (int)GameMessage.GM_REQUEST_BUY_RETURN,
        (int)GameMessage.GM_REQUEST_HOTLIST_RETURN,
        (int)GameMessage.GM_RETURN_SCORERECORD,
        (int)GameMessage.GM_REQUEST_HOTLIMITTIME_RETURN
    };
    /// <summary>
    /// attach this class to a in game object like ModeManager
    /// </summary>
	private void Start () 
    {
        base.Start();
        
        // initNetwork registers the message handlers, so replies to requests sent later in the
        // session reach OnRecvMessage.
        initNetwork();


        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_MARKET, openShopMallWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY, OpenChargeWindow);
	}

    public void openShopMallWindow()
    {
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(currentScene, "ui/scene_shopmall/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowShop));
    }

    public void OpenChargeWindow()
    {
        OpenChargeView();
    }

    /// <summary>
    /// Returns true when recharge is enabled and a payment view was requested. Vietnam uses the
    /// platform payment window; other languages open the recharge UI, whose callback passes the
    /// window to RechargeManager. When recharge is disabled it shows a prompt and returns false.
    /// </summary>
    public bool OpenChargeView()
    {
        if (ChargePublic)
        {
            if (GameApplicationInformation.language() == Language.Vietnam)
            {
                GameApplicationInformation.getInstance().openPaymentWindow(0, 0, string.Empty);
               
            }
            else
            {
                GTScene currentScene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.OpenWindow(currentScene, "ui/scene_recharge/ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTRechargeWindow), OpenChargeWindowCallback);

            }
            return true;
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
            return false;
        }

    }

    public void OpenChargeWindowCallback(GTWindow ui)
    {
        RechargeManager.GetInstance().SetRechargeWindow(ui);
    }
    
    /// <summary>
    /// RequestShopKind also sends the limited-time request, so login refreshes both the kind tree
    /// and the countdown.
    /// </summary>
    public override void OnPlayerLogin()
    {
        RequestShopKind();

    }
    public override void OnPlayerLogout()
    {
        // After logout, code that calls m_Kinds methods (flashKind, the reply handlers,
        // UI_Shop.ClickFashioin) needs a new root, and only the constructor creates one.
        m_Kinds = null ;
        UnRegisterMsg();
    }
    public override void initNetwork()
    {
        RegisterMsg();
    }

    void OnDestory()
    {
        UnRegisterMsg();
    }

    //receive network api
    void RegisterMsg()
    {
        FTGameClient  logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        
        // With no logic client, nothing is registered and no shop replies are dispatched.
        if (logicClient != null)
        {
          
         
            
            logicClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
           
        }
    }
    void UnRegisterMsg()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //send network api
    void RequestShopKind()
    {
        
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_SHOPKIND_LIST);
        }
        RequestLimitShopState();
    }
    /// <summary>
    /// Asks the server for count items of one kind, beginning at startindex, on behalf of the local
    /// player's role id.
    /// </summary>
    void RequestShopItemList(uint kindid, uint startindex, uint count)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient == null)
            return;
        GM_RequestList msg = new GM_RequestList();
        msg.m_start = startindex;
        msg.m_kindID = kindid;
        msg.m_listcount = count;
        msg.m_roleid = (uint)FTPlayerLocal.Instance().id;
        logicClient.SendProtoBuf<GM_RequestList>((int)GameMessage.GM_REQUEST_SHOPLIST, msg);
    }
    void RequestBuyItem(GM_Buy requestBuy)
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient == null)
            return;
        logicClient.SendProtoBuf<GM_Buy>((int)GameMessage.GM_REQUEST_BUY, requestBuy);
      
    }
    void RequestHotList()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_HOTLIST);
        }
    }
    void RequestScoreRecord(uint id)
    {
        GM_ShopScoreRecordType recode = new GM_ShopScoreRecordType();
        recode.type = id;
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
            logicClient.SendProtoBuf<GM_ShopScoreRecordType>((int)GameMessage.GM_REQUEST_SCORERECORD, recode);
    }
    void RequestLimitShopState()
    {
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logicClient != null)
        {
            logicClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_HOTLIMIT_TIME);
        }
    }
    /// <summary>
    /// Kind 1013 is always fetched from the server. Any other kind is fetched only when its cache
    /// holds no more than startindex items. For example, 20 cached items with a request for start
    /// 20 and end 40 send start 20, count 20. Otherwise the view is refreshed from the cached tree
    /// without a request.
    /// </summary>
    public void flashKind( FlashShopObject flashinfor )
    {
        if (flashinfor.m_kindid == 1013)
        {
            RequestShopItemList((uint)flashinfor.m_kindid, (uint)flashinfor.m_startindex, (uint)(flashinfor.m_endindex - flashinfor.m_startindex));
            return;
        }
        ShopKind kindobj = m_Kinds.getShopKindByID(flashinfor.m_kindid );
        if (kindobj != null && kindobj.getShopObjectCount() <= flashinfor.m_startindex)
        {
            RequestShopItemList((uint)flashinfor.m_kindid, (uint)flashinfor.m_startindex,( uint)(flashinfor.m_endindex - flashinfor.m_startindex) );
            return;
        }
        updateView("onShopObjectChange", m_Kinds);

    }
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The command id is cast to GameMessage; ids without a case here are ignored.
        GameMessage opsCode = (GameMessage)packet.command;

        switch (opsCode)
        {
            case GameMessage.GM_REQUEST_SHOPKIND_LIST_RETURN:
                ProcessShopKindListReturn(client, packet);
                break;
            case GameMessage.GM_REQUEST_SHOPLIST_RETURN:
                ProcessShopListReturn(client, packet);
                break;
            case GameMessage.GM_REQUEST_BUY_RETURN:
                ProcessBuyResult(client, packet);
                break;
            case GameMessage.GM_REQUEST_HOTLIST_RETURN:
                ProcessHotListReturn( packet );
                break;
            case GameMessage.GM_RETURN_SCORERECORD:
                ProcessScoreRecordReturn(packet);
                break;
            case GameMessage.GM_REQUEST_HOTLIMITTIME_RETURN:
                ProcessLimitTimeReturn(packet);
                break;
        }
    }
    void ProcessShopKindListReturn(FTGameClient client, GTNetPacket packet)
    {
        GM_ShopKindReturn shopkindList = FTGameClient.DeserializeProtoBuf<GM_ShopKindReturn>(packet);
        if (shopkindList == null)
            return;
        // Clearing first rebuilds the tree from scratch. addShopKind places a kind only if its
        // parent is already in the tree, so the server list must put each parent before its
        // children; a kind that finds no parent is dropped because the false result is ignored.
        m_Kinds.clear();
        int itemCount = 0;
        itemCount = shopkindList.shopKindinfo.Count;
        for (int index = 0; index < itemCount; index++)
        {
            GM_ShopKindInfo shopKindInfo = shopkindList.shopKindinfo[index];
            
            m_Kinds.addShopKind(shopKindInfo.name, (int)shopKindInfo.id, shopKindInfo.fatherID, (int)shopKindInfo.count);
            
        }
        updateView("onShopKindChange", m_Kinds);
    }

    /// <summary>
    /// The returned items are stored under the kind named in the message. Objects already cached
    /// with the same id are not added again; for kind 1013, only their stock counts are refreshed.
    /// </summary>
    void ProcessShopListReturn(FTGameClient client, GTNetPacket packet)
    {
        GM_ReturnList shoplist = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);

        for (int index = 0; index < shoplist.m_shop.Count; index++)
        {
            GM_Shop shopObj = shoplist.m_shop[index];
            // The kind id is taken from the message, so every item is filed under the requested
            // kind, whatever kind it carried itself.
            shopObj.kindid = (int)shoplist.m_kindID;
            if (shopObj == null)
                return;
            ShopObject ShopObjecter = new ShopObject(shopObj);
            m_Kinds.addShopObject((uint)index,ShopObjecter);
        } 
        updateView("onShopObjectChange", m_Kinds);
    }

    void ProcessBuyResult(FTGameClient client, GTNetPacket packet)
    {
        GM_BuyResult buyresult = FTGameClient.DeserializeProtoBuf<GM_BuyResult>(packet);
        updateView("UpdateBuyResult", buyresult.result);
        return;
        
    }
    /// <summary>
    /// Hot-list items keep their own kindid, so each one is filed under whichever kind the server
    /// assigned it.
    /// </summary>
    void ProcessHotListReturn(GTNetPacket packet)
    {
        GM_ReturnList hotlist = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);
        for (int index = 0; index < hotlist.m_shop.Count; index++)
        {
            GM_Shop shopObj = hotlist.m_shop[index];
            if (shopObj == null)
                return;
            ShopObject ShopObjecter = new ShopObject(shopObj);
            m_Kinds.addShopObject((uint)index, ShopObjecter);
        }
        //update hot list view
        updateView("OnHotListChange", m_Kinds );
    }
    /// <summary>
    /// If the reply carries no record list, the method returns and the view gets no update.
    /// </summary>
    void ProcessScoreRecordReturn( GTNetPacket pack )
    {
        List<ReCord> list = new List<ReCord>();
        GM_ShopScoreRecords record = FTGameClient.DeserializeProtoBuf<GM_ShopScoreRecords>(pack);
        if (record.shoprecoreds == null)
            return;
        for (int index = 0; index < record.shoprecoreds.Count; index++)
        {
            list.Add(new ReCord(record.shoprecoreds[index]));
        }
        updateView("Return_Records", list);
      
    }

    /// <summary>
    /// Stores the remaining seconds with the local Time.time snapshot; UI_Shop.Update counts down
    /// from this pair and reacts to the UpdateLimitTimeResult notification.
    /// </summary>
    void ProcessLimitTimeReturn(GTNetPacket packet)
    {
        GM_FlashSaleTime limittime = FTGameClient.DeserializeProtoBuf<GM_FlashSaleTime>(packet);

        //左边菜单设置抢购商品的剩余时间
        Shop_Info.limit_time = (int)limittime.remaintime;
        Shop_Info.start_time = (int)Time.time;
        updateView("UpdateLimitTimeResult", null);
    }
}
