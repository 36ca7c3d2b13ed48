//系統模塊，背包數據
using PBMessage;
using FallenTitan;
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

/// <summary>
/// Keeps the client-side picture of the player's bags, worn equipment, fashion and storage in step
/// with the server, and drives the bag and outfit windows. Request methods send protobuf messages
/// through the logic client, and OnRecvMessage routes each reply for the registered commands to one
/// handler. Handlers update the bags held by PlayerBagManager and push named updates to the views
/// with updateView. Some state links calls together: the pack notify records the last change for
/// later strip, unequip and NPC trade replies, a fashion sale stores its type id for its reply, and
/// the page fields are read when the outfit window opens. Start must run before any pack notify,
/// because it creates the unread flags and fetches the bag manager; the bag list reply then starts
/// the grade request, the dynamic type requests and the compose grouping.
/// </summary>
class bag_info_model : BaseModel
{

    /// <summary>
    /// Codes written to ChangeBag.opera, so that the views can tell an added item from a removed
    /// one.
    /// </summary>
    enum Operation
    {
        add_goods = 0,
        delete_goods = 1,
        exchange_goods = 2
    }

    //小於10的是裝備欄位，第一個背包欄位從10開始
    enum Package
    {
        dress = -1,//穿上的裝備
        outfit = 10,//裝備背包欄位
        material = 11,//寶石背包欄位
        clothed = -2,//穿上的時裝
        cloth = 12,//時裝背包欄位
        consum = 13,//消耗道具
        /// <summary>
        /// Pack 14 is the last item bag, so the item-bag range 10 to 14 checked in
        /// processNotifyPackChange ends here.
        /// </summary>
        duty = 14
    }

    //背包相关的服务器消息
    static int[] COMMANDS = new int[]{ 10051, 10053, 10055, 10064, 10059, 10061, 10066, 10067, 10057,
                                       11901, 11903, 11803, 11805, 10071, 10072, 5401, 5451, 11907,
                                       11905, 12203, 12205, 11912, 13553, 13554, 11164, 10074, 10076,
                                       14601, 14603, 100049, 11914, 11917, 11916
                                     };

    /// <summary>
    /// The shared bag store. Every handler reads bags from it. It is null until Start fetches the
    /// singleton.
    /// </summary>
    private PlayerBagManager m_BagManager;
    /// <summary>
    /// Filled as a whole by ProcessEquipScore and changed one item at a time by
    /// ProcessEquipScoreChange.
    /// </summary>
    private Equip_Extra_Info m_equipextra;//存储飞升数据
    /// <summary>
    /// Counts notified objects that were not yet in the local bags while the bag UI instance was
    /// absent. Opening the bag or the outfit window resets it to 0.
    /// </summary>
    private int new_check_num;
    /// <summary>
    /// Tells whether the outfit path or the plain backpack path opened the package window. Change
    /// it through SetIfOpenOutfit so that the view hears of each change.
    /// </summary>
    private bool m_isOutfitOpen;
    /// <summary>
    /// Raised before each unseal request through SetIfSealOpen.
    /// </summary>
    private bool m_isSealOpen;
    /// <summary>
    /// The last change to an item bag (packs 10 to 14), as recorded by the pack notify. The strip,
    /// unequip and NPC trade handlers compare its packid with the open bag to pick what to refresh.
    /// It stays null until the first such notify arrives.
    /// </summary>
    private ChangeBag change;
    /// <summary>
    /// The last change to the worn pack (-1). The equip and strip replies also rebuild it and pass
    /// it to the view as "UpdateOneOutfitChange".
    /// </summary>
    private ChangeBag Foroutfit_change;
    private int temp_pre_posi;
    private int temp_cur_posi;

    /// <summary>
    /// Five unread flags, one for each item bag, at index pack id minus 10. The list is created in
    /// Start, set by processNotifyPackChange and cleared by ClearAddCount.
    /// </summary>
    private List<bool> m_addcount;
    /// <summary>
    /// The page that the outfit window shows when OpenOutfitCloth opens it.
    /// OpenOutfitSingleCallback applies it. The equip replies and the SkipTo methods set it.
    /// </summary>
    private Ui_Outfit_Cloth.Package nowshowpackage = Ui_Outfit_Cloth.Package.dressed;
    /// <summary>
    /// The equipment slot that the outfit window selects when it opens. It starts at -1. The city
    /// equip reply sets it from the item's equipplace column, and callers can set it with
    /// setSelectplace.
    /// </summary>
    private int m_selectplace = -1;

    /// <summary>
    /// Set to true only when the server reports hide == 1. It is read from the server at login and
    /// after each toggle.
    /// </summary>
    private bool hideflag = false;//时装是否隐藏标记

    /// <summary>
    /// The type id of the item in the most recent fashion sale request. ProcessOutdataFashionSale
    /// reads it to find the sell gold to show.
    /// </summary>
    private uint LastTypeid;
    /// <summary>
    /// The composable equipment list that FilterCompose takes from the compose manager. It is null
    /// until the first bag list reply.
    /// </summary>
    private List<ComposeGood> LocalEquipList;
    /// <summary>
    /// Groups LocalEquipList by equip place, with each list sorted from the highest compose level
    /// down. It is rebuilt on every bag list reply.
    /// </summary>
    private Dictionary<int, List<ComposeGood>> m_allocate;

    /// <summary>
    /// Registers this model with the base class under Model_Bag.
    /// </summary>
    public bag_info_model() : base(Model_Type.Model_Bag)
    {
    }

    /// <summary>
    /// Write-only. The stored value reaches the outfit window the next time
    /// OpenOutfitSingleCallback runs.
    /// </summary>
    public int setSelectplace
    {
        set { m_selectplace = value; }
    }
    /// <summary>
    /// Returns the flag last reported by the server, and false until the first reply.
    /// </summary>
    public bool gethideflag
    {
        get { return hideflag; }
    }

    /// <summary>
    /// Receives the raw object change of each pack notify while a treasure battle is running.
    /// </summary>
    public delegate void ShowBoxfbMedal(GMObject changeobj);
    /// <summary>
    /// Static, so all instances share one handler. Only the most recent registration is kept.
    /// </summary>
    public static ShowBoxfbMedal m_del;

    /// <summary>
    /// Replaces any earlier handler. Passing null stops the calls, because processNotifyPackChange
    /// checks m_del first.
    /// </summary>
    public static void RegisterNotifyBoxfbmdal(ShowBoxfbMedal boxfb)
    {
        m_del = boxfb;
    }


    /// <summary>
    /// Returns the list itself, so callers see later flag changes. It is null before Start runs.
    /// </summary>
    public List<bool> getaddcount
    {
        get { return m_addcount; }
    }

    /// <summary>
    /// Expects a BagType from 10 to 14. Any other value gives an index outside the five-entry list,
    /// and the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public void ClearAddCount(BagType nowtype)
    {
        // BagType values start at 10 for the first bag, so subtracting 10 gives the index into
        // m_addcount. For example, pack 12 clears index 2.
        int index = System.Convert.ToInt32(nowtype) - 10;
        m_addcount[index] = false;
    }
    /// <summary>
    /// Registers the server commands first, then creates the unread flags, fetches the bag and
    /// grade singletons, and binds the main UI buttons.
    /// </summary>
    private void Start()
    {
        base.Start();

        //注册命令
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Without a logic client nothing is registered, and no server reply reaches this model.
        if (logic != null) logic.RegisterMessageHandler(COMMANDS, OnRecvMessage);

        m_addcount = new List<bool>();
        // There is one unread flag for each of the five item bags, packs 10 to 14.
        m_addcount.AddRange(new bool[] { false, false, false, false, false });
        for (int i = 0; i < 5; ++i)
        {
            m_addcount[i] = false;
        }

        //初始化数据
        m_BagManager = PlayerBagManager.getInstance();
        m_equipextra = Equip_Extra_Info.getinstance();

        //注册命令
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, openwindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP, ForOpenOutfitUi);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_WISH, OpenShengHun);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_PLAYERPROPERTY, ForOpenOutfitUi);//打开时装属性窗口
    }

    /// <summary>
    /// Sends an empty hotkey request. OnRecvMessage has no case for a hotkey reply.
    /// </summary>
    private void SendReadHotKey()
    {
        //读取请求热键信息
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logic.SendMessageEmpty((int)GameMessage.GM_CONSUM_HOTKEY_REQUEST);
    }

    private void OpenOutfitCloth(GTWindow wind)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }
    /// <summary>
    /// Clears the outfit flag and the unread counter, then opens only the package window with no
    /// callback, so the outfit window stays closed.
    /// </summary>
    private void openwindow()
    {
        //大众玩家界面的背包按钮
        SetIfOpenOutfit(false);
        new_check_num = 0;
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Package", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));

    }

    /// <summary>
    /// Opens the outfit window with OpenOutfitSingleCallback. Set nowshowpackage and m_selectplace
    /// before calling, because the callback copies them into the window.
    /// </summary>
    private void OpenOutfitCloth()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop),OpenOutfitSingleCallback);
    }
    private void OpenOutfitSingleCallback(GTWindow wind)
    {
        Helper.Log("now start to callback");
        // If the window has no Ui_Outfit_Cloth component, the page and the slot are left as they
        // are.
        Ui_Outfit_Cloth nowpanel = wind.GetComponent<Ui_Outfit_Cloth>();

        if (nowpanel != null)
        {
            nowpanel.GetShouldShow = nowshowpackage;
            nowpanel.SelectPlace = m_selectplace;
        }
    }

    /// <summary>
    /// The route for the equip and property buttons. It raises the outfit flag, resets the unread
    /// counter, plays the open sound, then opens the package window with OpenOutfitCloth as its
    /// callback.
    /// </summary>
    private void ForOpenOutfitUi()
    {
        //打开属性按钮

        SetIfOpenOutfit(true);
        new_check_num = 0;

        //首先打开背包，然后在回调中打开时装
        string sMusicPath = "uieffect/OpenWindow.mp3";
        // The sound runs as a coroutine on this component.
        StartCoroutine(AudioManager.singleton().playEff(sMusicPath));
        GTScene scene = FTCharacterManager.GetManager().GetScene();


        // The package window opens first, and the outfit window opens in its callback so that it
        // is layered above it.
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Package", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenOutfitCloth);
    }

    /// <summary>
    /// Sends the same three requests as OnPlayerLogin, in the same order, with the event signature.
    /// The event arguments are ignored.
    /// </summary>
    private void StartSendRequest(EventId eve, EventBase eveData)
    {
        SendGetBagInofList();
        //读取快捷键请求
        SendReadHotKey();

        SendGetFashionHideFlag();//初始化时装隐藏状态
    }

    //这里是角色登陆时请求的背包格子数目
    public override void OnPlayerLogin()
    {
        // The reply to this request triggers the grade request, the dynamic type requests and the
        // compose grouping, so this one call starts the whole bag load.
        SendGetBagInofList();
        //读取快捷键请求
        SendReadHotKey();

        SendGetFashionHideFlag();//初始化时装隐藏状态
    }


    void OnDestory()
    {
        // Unregisters the same command list that Start registered, so no replies are routed here
        // afterwards.
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic != null) logic.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }


    /// <summary>
    /// A null object is ignored. The reply goes to processDeleteObjectReturn.
    /// </summary>
    public void SenddeleteMsg(packobject obj)//传入背包类型，格子号，以及物品id
    {
        if (obj == null)
        {
            return;
        }
        GMPackDeleteObject message = new GMPackDeleteObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        message.m_GMID = obj.m_GMID;
        message.m_Count = obj.m_Count;
        message.m_PackID = obj.m_packid;
        message.m_Grid = obj.m_grid;

        logic.SendProtoBuf((int)GameMessage.GM_PACK_DELOBJECT, message);

    }
    /// <summary>
    /// OnRecvMessage leaves the move reply unprocessed.
    /// </summary>
    private void SendMoveMsg(MoveOjbect moveojbect)
    {
        //移动物品请求
        if (moveojbect == null)
        {
            return;
        }
        GMMoveObject message = new GMMoveObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        //赋值
        message.s_PackID = moveojbect.m_SourcePackid;
        message.s_Grid = moveojbect.m_SourceGrid;
        message.d_PackID = moveojbect.m_TargetPackid;
        message.d_Grid = moveojbect.m_TargetGrid;

        logic.SendProtoBuf((int)GameMessage.GM_PACK_MOVE, message);
    }

    /// <summary>
    /// The count is cast to int for the message. The reply goes to ProcessToStorage.
    /// </summary>
    private void MoveToStorage(StorageObject storage)
    {
        GMStoreObject message = new GMStoreObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        //赋值
        message.gmid = storage.m_gmid;
        message.count = (int)storage.m_count;


        logic.SendProtoBuf((int)GameMessage.GM_PACK_STOREOBJECT, message);

    }

    /// <summary>
    /// The reply goes to ProcessToBag, which uses the gmid to find where the item landed.
    /// </summary>
    private void MoveToBag(StorageObject storage)
    {
        // 放入背包
        GM_RestoreObject message = new GM_RestoreObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        //赋值
        message.gmid = storage.m_gmid;
        message.count = (int)storage.m_count;

        logic.SendProtoBuf((int)GameMessage.GM_PACK_RESTOREOBJECT, message);
    }

    /// <summary>
    /// An empty request asks for every package. The reply goes to processRepondPageList.
    /// </summary>
    private void SendGetBagInofList()
    {
        //背包页列表请求
        GMPackageRequest message = new GMPackageRequest();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logic.SendProtoBuf((int)GameMessage.GM_PACK_REQUEST, message);
    }

    /// <summary>
    /// The reply comes back under the same command id and only sets hideflag, without a view
    /// update.
    /// </summary>
    void SendGetFashionHideFlag()
    {
        //读取时装隐藏状态请求
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logic.SendMessageEmpty((int)GameMessage.GM_REQUEST_FASHIONHIDE_FLAG);
    }

    /// <summary>
    /// Sent after every bag list reply. The reply goes to ProcessEquipScore.
    /// </summary>
    void SendEquipScore()
    {
        //接受装备飞升请求
        GM_EquipGradeRequest message = new GM_EquipGradeRequest();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The local role id is used, so this only asks for the player's own grades.
        message.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        logic.SendProtoBuf((int)GameMessage.GM_EQUIP_GRADE_REQUEST, message);
    }

    /// <summary>
    /// Sends pack, grid, gmid and count. The reply goes to processSplitObject.
    /// </summary>
    void SendSplitMsg(packobject obj)
    {
        //发送拆分请求
        if (obj == null)
        {
            return;
        }
        GMPackSplit message = new GMPackSplit();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.m_PackID = obj.m_packid;
        message.m_Grid = obj.m_grid;
        message.m_GMID = obj.m_GMID;
        message.m_Count = obj.m_Count;

        logic.SendProtoBuf((int)GameMessage.GM_PACK_SPLIT, message);
    }

    /// <summary>
    /// Only the gmid is sent. The reply goes to processDecomposeObject.
    /// </summary>
    private void SendDecomposeMsg(packobject obj)
    {
        //发送时装分解
        if (obj == null)
        {
            return;
        }

        GM_FashionDecompose message = new GM_FashionDecompose();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        message.gmid = obj.m_GMID;
        logic.SendProtoBuf((int)GameMessage.GM_FASHION_DECOMPOSE, message);
    }

    /// <summary>
    /// Only the pack id is sent. The new layout arrives as GM_PACK_NOTIFY_ALLGRID, which
    /// notifyTidyObject handles, and the tidy result goes to processTidyObject.
    /// </summary>
    void SendTidyMsg(packobject obj)
    {
        //发送整理请求
        if (obj == null)
        {
            return;
        }

        GMPackTidy message = new GMPackTidy();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        message.m_PackID = obj.m_packid;
        logic.SendProtoBuf((int)GameMessage.GM_PACK_TIDY, message);
    }

    /// <summary>
    /// Sends pack, grid and gmid. The reply goes to processEquipObject.
    /// </summary>
    void SendInstallEquipmentMsg(packobject obj)
    {
        //装备装备请求
        if (obj == null)
        {
            return;
        }
        GMEquipObject message = new GMEquipObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        message.m_PackID = obj.m_packid;
        message.m_Grid = obj.m_grid;
        message.m_GMID = obj.m_GMID;
        logic.SendProtoBuf((int)GameMessage.GM_PACK_EQUIP, message);

    }

    /// <summary>
    /// The object's grid is sent as the worn place to strip. The reply goes to processStripObject.
    /// </summary>
    private void SendUninstallEquipmentMsg(packobject obj)
    {
        if (obj == null)
        {
            return;
        }

        GM_StripObject message = new GM_StripObject();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.m_GMID = obj.m_GMID;
        message.m_Place = obj.m_grid;
        logic.SendProtoBuf((int)GameMessage.GM_PACK_STRIP, message);
    }

    /// <summary>
    /// Sends with GM_LVUP_EQUIP_REQUEST. OnRecvMessage handles that same command id as the reply
    /// and passes it to processEquipFashion.
    /// </summary>
    private void sendEquipMsg(int grid)
    {
        //许愿盒装备消息请求
        GM_EquipFashion message = new GM_EquipFashion();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.grid = grid;
        logic.SendProtoBuf((int)GameMessage.GM_LVUP_EQUIP_REQUEST, message);
    }

    /// <summary>
    /// The reply goes to processUnequipFashion, which refreshes the clothes and the bag.
    /// </summary>
    private void sendUnequipMsg(int place)
    {
        //取下许愿盒请求
        GM_UnEquipFashion message = new GM_UnEquipFashion();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.place = place;
        logic.SendProtoBuf((int)GameMessage.GM_FASHION_UNEQUIP, message);
    }

    /// <summary>
    /// Unlike the other senders, this one checks for a missing client and skips the send if there
    /// is none. The reply goes to ProcessWishGiftBoxInfo.
    /// </summary>
    private void RequestUseItem(GM_UseRequest useRequest)
    {
        //许愿盒打开请求
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
        {
            gameClient.SendProtoBuf((int)GameMessage.GM_USE_ITEM_REQUEST, useRequest);
        }
    }

    /// <summary>
    /// The unlock reply only shows a prompt. The new grid count is applied when
    /// GM_PACK_VALIDGRID_NOTIFY reaches processValidGridCount.
    /// </summary>
    void SendUnlockGrid(packobject obj)
    {
        //解锁背包格子请求
        GM_UnlockGrid message = new GM_UnlockGrid();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.PackID = obj.m_packid;
        message.Count = obj.m_Count;
        logic.SendProtoBuf((int)GameMessage.GM_PACK_UNLOCK_GRID, message);
    }

    /// <summary>
    /// Asks for one type definition that the local table lacks. ProcessDynamicObject adds the reply
    /// to Local_Type_Object. The id is cast to int for the message.
    /// </summary>
    void SendDynamic(uint typeid)
    {
        //发送地读取静态表信息
        GM_DynamicObjectTypeId message = new GM_DynamicObjectTypeId();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.type_id = (int)typeid;
        logic.SendProtoBuf((int)GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_REQUEST, message);
    }

    /// <summary>
    /// Sends owner, gmid and type taken from the caller's ForExtraDetails.
    /// </summary>
    void SendEquipDetailsMsg(ForExtraDetails extradetails)
    {
        //发送查看装备详情
        GM_QueryExDressable message = new GM_QueryExDressable();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.ownerid = extradetails.roleid;
        message.gmid = extradetails.gmid;
        message.type = extradetails.typeid;
        logic.SendProtoBuf((int)GameMessage.GM_QUERY_DRESSABLE_DATA, message);
    }

    void SendRelieveSeal(int grid)
    {
        //发送解除封印
        GM_DesealEquip message = new GM_DesealEquip();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.grid = grid;
        // Unsealing always targets pack 10, the outfit bag. The seal flag is raised before the
        // request is sent.
        message.packid = 10;
        SetIfSealOpen(true);
        logic.SendProtoBuf((int)GameMessage.GM_EQUIP_DESEAL, message);
    }


    /// <summary>
    /// The reply is passed to the view as "ShowDetails" by ProcesspersonDetails.
    /// </summary>
    void SendForPersonDetails()
    {
        //发送请求玩家装备表
        GM_RequestModuleFightValue message = new GM_RequestModuleFightValue();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        logic.SendProtoBuf((int)GameMessage.GM_REQUEST_MODULEFIGHTVALUE, message);
    }

    /// <summary>
    /// LastTypeid is stored before the send so that the reply can look up the sell gold. A second
    /// sale sent before the first reply replaces it.
    /// </summary>
    void SendSaleFashion(Calcuate cal)
    {
        //服装出售请求
        GM_FashionSell message = new GM_FashionSell();
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.gmid = cal.gmid;

        LastTypeid = (uint)cal.typeid;
        logic.SendProtoBuf((int)GameMessage.GM_FASHION_SELL, message);
    }

    private void SetIfOpenOutfit(bool open)
    {
        // The view is only told about a real change of the flag. GetIfOpenOutfit can be used to
        // push the current value again.
        if (m_isOutfitOpen != open)
        {
            updateView("getOutfitOpenValue", open);
        }
        m_isOutfitOpen = open;
    }

    /// <summary>
    /// The reply updates hideflag and is passed to the view as "ChangeHideShow".
    /// </summary>
    private void SendHideShowFashion(int hide)
    {
        //改变时装隐藏标志
        GM_HideFashion message = new GM_HideFashion();
        message.hide = hide;// 0: show 1: hide
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logic.SendProtoBuf((int)GameMessage.GM_FASHION_HIDE, message);
    }

    private void GetIfOpenOutfit()
    {
        updateView("getOutfitOpenValue", m_isOutfitOpen);
    }
    /// <summary>
    /// Follows the same rule as SetIfOpenOutfit: the view key "GetSealOpenValue" is sent only when
    /// the flag changes.
    /// </summary>
    private void SetIfSealOpen(bool open)
    {
        if (m_isSealOpen != open)
        {
            updateView("GetSealOpenValue", open);
        }
        m_isSealOpen = open;
    }

    private void GetIfOpenSeal()
    {
        updateView("GetSealOpenValue", m_isSealOpen);
    }


    /// <summary>
    /// Dispatches on the packet's command id. Each listed command goes to one handler, the two NPC
    /// trade replies share a handler, and the fashion hide flags are handled inline. A command
    /// without a case is only logged.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage type = (GameMessage)packet.command;
        Helper.Log(type.ToString() + "baginfomodel");
        switch (type)
        {
            case GameMessage.GM_PACK_REQUEST_RETURN:
                processRepondPageList(packet);
                break;
            case GameMessage.GM_EQUIP_GRADE_RETURN:
                ProcessEquipScore(packet);
                break;
            case GameMessage.GM_PACK_DELOBJECT_RETURN:
                processDeleteObjectReturn(packet);
                break;
            // The move reply is received but not processed.
            case GameMessage.GM_PACK_MOVE_RETURN:
                break;
            case GameMessage.GM_FASHION_DECOMPOSE_RETURN:
                processDecomposeObject(packet);
                break;
            case GameMessage.GM_PACK_NOTIFY:
                processNotifyPackChange(packet);
                break;
            case GameMessage.GM_PACK_SPLIT_RETURN:
                processSplitObject(packet);
                break;
            case GameMessage.GM_PACK_EQUIP_RETURN:
                processEquipObject(packet);
                break;
            case GameMessage.GM_PACK_STRIP_RETURN:
                processStripObject(packet);
                break;
            case GameMessage.GM_PACK_NOTIFY_ALLGRID:
                notifyTidyObject(packet);
                break;
            case GameMessage.GM_PACK_TIDY_RETURN:
                processTidyObject(packet);
                break;
            case GameMessage.GM_LVUP_EQUIP_REQUEST:
                processEquipFashion(packet);
                break;
            case GameMessage.GM_FASHION_UNEQUIP_RETURN:
                processUnequipFashion(packet);
                break;
            case GameMessage.GM_USE_ITEM_REQUEST_RETURN:
                ProcessWishGiftBoxInfo(packet);
                break;
            case GameMessage.GM_USE_TIMES_REQUEST_RETURN:
                processusetimes(packet);
                break;
            case GameMessage.GM_PACK_UNLOCK_GRID_RETURN:
                processUnlockGrid(packet);
                break;
            case GameMessage.GM_PACK_VALIDGRID_NOTIFY:
                processValidGridCount(packet);
                break;
            case GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN:
                ProcessDynamicObject(packet);
                break;
            case GameMessage.GM_EQUIP_DESEAL_RETURN:
                ProcessDesealEquip(packet);
                break;
            case GameMessage.GM_NOTIFY_BETTER_EQUIP:
                ProcessBetterEquip(packet);
                break;
            case GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT:
                ProcessUpdatebagForNpcSale(packet);
                break;
            case GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT:
                ProcessUpdatebagForNpcSale(packet);
                break;
            case GameMessage.GM_EQUIP_GRADE_UPDATE:
                ProcessEquipScoreChange(packet);
                break;
            case GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN:
                ProcessEquipDetails(packet);
                break;
            case GameMessage.GM_MODULEFIGHTVALUE_RESULT:
                ProcesspersonDetails(packet);
                break;
			// Shows the bag-full prompt without reading the packet body.
			case GameMessage.GM_NOTIFY_BAGFULL_CANTPICK:
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag stable 9"));
				break;
            case GameMessage.GM_PACK_STOREOBJECT_RETURN:
                ProcessToStorage(packet);
                break;
            case GameMessage.GM_PACK_RESTOREOBJECT_RETURN:
                ProcessToBag(packet);
                break;
            case GameMessage.GM_FASHION_SELL_RETURN:
                ProcessOutdataFashionSale(packet);
                break;
            case GameMessage.GM_REQUEST_FASHIONHIDE_FLAG:
                GM_HideFashionReturn showret = FTGameClient.DeserializeProtoBuf<GM_HideFashionReturn>(packet);
                // A hide value of 1 means the fashion is hidden. Any other value means it is
                // shown.
                hideflag = showret.hide == 1 ? true : false;
                break;
            case GameMessage.GM_FASHION_HIDE_RETURN:
                // Unlike the initial read, the toggle reply is also passed to the view so it can
                // redraw.
                GM_HideFashionReturn hideret = FTGameClient.DeserializeProtoBuf<GM_HideFashionReturn>(packet);
                hideflag = hideret.hide == 1 ? true : false;
                updateView("ChangeHideShow", hideret);
                break;
        }
    }

    /// <summary>
    /// Builds or refreshes each bag from the server list, then starts the dependent requests. A
    /// null message or a missing bag manager stops the whole update.
    /// </summary>
    private void processRepondPageList(GTNetPacket packet)
    {
        //获得礼包数据列表处理
        GMPackObjectList message = FTGameClient.DeserializeProtoBuf<GMPackObjectList>(packet);
        if (message == null)
        {
            return;
        }
        if (m_BagManager == null)
        {
            return;
        }
        // Bags not yet known are created with their server grid count. Known bags are
        // re-initialized in place so that existing references stay valid.
        for (int i = 0, count = message.m_Packages.Count; i < count; ++i)
        {
            // Null entries in the package list are skipped.
            GMUserPackage tempPackage = message.m_Packages[i];
            if (tempPackage == null)
            {
                continue;
            }
            Bag bagtemp = m_BagManager.getBagByType((BagType)tempPackage.m_PackID);
            if (bagtemp == null)
            {
                // The new bag is sized with the server's grid count before init fills it, and only
                // then is it added to the manager.
                bagtemp = new Bag((BagType)tempPackage.m_PackID, (uint)tempPackage.m_Count);
                bagtemp.init(tempPackage);
                m_BagManager.addBag(bagtemp);
            }
            else
            {
                bagtemp.init(tempPackage);
            }

        }

        // The follow-up requests and the compose grouping only run once the bags have been filled
        // from this reply.
        SendEquipScore();

        SendAllDyanamic();

        FilterCompose();

        AllocateComposeForPlace();
    }

    /// <summary>
    /// Walks every grid of the consumable bag and requests each object type that the local type
    /// table lacks. Nothing is sent if the consumable bag is absent.
    /// </summary>
    private void SendAllDyanamic()
    {
        Bag userbag = m_BagManager.getBagByType(BagType.BT_Consumable);
        if (userbag != null)
        {
            // Every consumable whose type is missing from the local table is fetched one at a
            // time, so a bag holding many unknown types sends many requests.
            for (int i = 0; i < userbag.GridCount; ++i)
            {
                // Empty grids are skipped.
                BagObject obj = userbag.getGridByIndex(i);
                if (obj == null)
                {
                    continue;
                }
                uint typeid = obj.ObjetType;
                Local_Type_Object localdynamic = Local_Type_Object.getInstance();
                // A type already in the local table is not requested again. The same unknown type
                // in two grids is requested twice.
                Type_Object typeObject = localdynamic.GetObj(typeid);
                if (typeObject == null)
                {
                    SendDynamic(typeid);
                }
            }

        }
    }

    /// <summary>
    /// Hands the whole grade list to Equip_Extra_Info. A null message is ignored.
    /// </summary>
    private void ProcessEquipScore(GTNetPacket packet)
    {
        //获得装备飞升数据处理
        GM_EquipGradeReturn message = FTGameClient.DeserializeProtoBuf<GM_EquipGradeReturn>(packet);
        if (message == null)
        {
            return;
        }

        m_equipextra.InitData(message);

    }

    /// <summary>
    /// Applies one gmid and grade pair to the stored grade data.
    /// </summary>
    private void ProcessEquipScoreChange(GTNetPacket packet)
    {
        //接收到一个物品飞升数据更改
        GM_EquipGradeItem message = FTGameClient.DeserializeProtoBuf<GM_EquipGradeItem>(packet);
        if (message == null)
        {
            return;
        }

        m_equipextra.ChangeData(message.gmid, message.grade);
    }

    /// <summary>
    /// A nonzero result shows a prompt keyed by the code, for example result 2 gives "no decompose
    /// 2". A zero result passes the reply to the view as "decompose_result".
    /// </summary>
    void processDecomposeObject(GTNetPacket packet)
    {
        //时装分解返回处理
        GM_FashionDecomposeReturn message = FTGameClient.DeserializeProtoBuf<GM_FashionDecomposeReturn>(packet);
        if (message.Result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no decompose " + message.Result));
        }
        else
        {
            updateView("decompose_result", message);
        }
    }

    /// <summary>
    /// The main path for single-object changes. It records the change for later handlers, sets
    /// unread flags, forwards the change during a treasure battle, applies it to the bag, raises
    /// BagItemChangeEvent, fetches unknown consumable types and updates the view, in that order.
    /// </summary>
    void processNotifyPackChange(GTNetPacket packet)
    {
        //包体信息更改通知
        GMObject message = FTGameClient.DeserializeProtoBuf<GMObject>(packet);
        if (message == null)
        {
            return;
        }

        // An unknown pack logs an error and stops, so no event or view update follows.
        Bag userbag = m_BagManager.getBagByType((BagType)message.m_PackID);
        if (userbag == null)
        {
            Helper.LogError("processNotifyPackChange error , can not find the bag type is:" + ((BagType)message.m_PackID).ToString());
            return;
        }

        // Pack ids 10 to 14 are the item bags, so only a change in one of them is recorded in
        // change, which the strip, unequip and NPC trade handlers later read to pick the bag to
        // refresh.
        if (message.m_PackID > 9 && message.m_PackID < 15)
        {
            //这里保存为方便英雄界面操作
            change = new ChangeBag();
            change.grid = (uint)message.m_Grid;
            change.packid = message.m_PackID;
            change.gmid = message.m_GMID;
            // A notified count of zero means the grid was emptied, so it is recorded as a delete.
            // For a nonzero count, opera is set to add only when the grid is still empty locally,
            // because changeGrid has not yet applied the new object.
            if (message.m_Count == 0)
            {
                //命令为摧毁
                change.opera = (int)Operation.delete_goods;
            }
            else
            {
                // When the grid already holds an object, opera keeps the default value of the new
                // ChangeBag.
                BagObject obj = userbag.getGridByIndex(message.m_Grid);

                if (obj == null)
                {
                    change.opera = (int)Operation.add_goods;
                }

            }
        }
        else if (message.m_PackID == -1)
        {
            Foroutfit_change = new ChangeBag();
            Foroutfit_change.grid = (uint)message.m_Grid;
            Foroutfit_change.packid = message.m_PackID;
            Foroutfit_change.gmid = message.m_GMID;
            if (message.m_Count == 0)
            {
                //命令为摧毁
                Foroutfit_change.opera = (int)Operation.delete_goods;
            }
            else
            {
                // As for the item bags, the add code is set only when the grid is still empty
                // before changeGrid.
                BagObject obj = userbag.getGridByIndex(message.m_Grid);

                if (obj == null)
                {
                    Foroutfit_change.opera = (int)Operation.add_goods;
                }

            }

        }

        // The counter and the flags are only touched when UiEvent_Bag.getintance returns null.
        UiEvent_Bag ui = UiEvent_Bag.getintance();
        if (ui == null)
        {
            // The lookup runs before changeGrid, so a null result means the gmid is not yet in any
            // local bag.
            BagObject obj = m_BagManager.GetObjectByGmid(message.m_GMID);
            if (obj == null)
            {
                new_check_num += 1;
                // The flag index is the pack id minus 10. Because index must be above 0, outfit
                // (pack 10, index 0) never gets a flag, while packs 11 to 14 use indexes 1 to 4 of
                // the five-entry list.
                int index = message.m_PackID - 10;
                if (index > 0 && index < 5)
                {
                    // A zero count is a removal, so it never raises a flag.
                    if (message.m_Count != 0)
                    {
                        //只有增加操作才修改信号量
                        if (!m_addcount[index])
                        {
                            m_addcount[index] = true;
                        }
                    }
                }
            }
        }
        // In a treasure battle the registered box handler also gets the raw change. This happens
        // before changeGrid, so it sees the bag as it was before the change.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_TREASURE)
        {
            if (m_del != null)
            {
                m_del(message);
            }
        }
        //刷新背包
        userbag.changeGrid(message, (BagType)message.m_PackID);
        //发送背包改变事件
        ChangeItemObj res = new ChangeItemObj();
        res.changeobj = message;

        ClientEvent.singleton().sendEvent(EventId.BagItemChangeEvent, res);
        // Pack 13 is the consumable bag. Any type id missing from the local type table is fetched
        // from the server.
        if (message.m_PackID == 13)
        {
            //动态表 包含时装表
            Local_Type_Object local = Local_Type_Object.getInstance();
            Type_Object obj = local.GetObj((uint)message.m_TypeID);
            if (obj == null)
            {
                SendDynamic((uint)message.m_TypeID);
            }
        }
        // The view receives the same raw message as "BagItemChange" after the bag has been
        // changed.
        updateView("BagItemChange", message);
    }

    /// <summary>
    /// On failure only an error is logged. On success storage gets its bag redrawn with
    /// "UpdateStorage", and every other pack gets the general "Show_bag_change" refresh.
    /// </summary>
    void processDeleteObjectReturn(GTNetPacket packet)
    {
        //删除物品返回处理
        GMDelObjectResult message = FTGameClient.DeserializeProtoBuf<GMDelObjectResult>(packet);
        if (message.m_Result != (int)ModuleResult.E_SUCESS)
        {
            Helper.LogError("processDeleteObjectReturn delete object failed");
            return;
        }
        Helper.Log("delete object sucess");
        Bag userbag = m_BagManager.getBagByType((BagType)message.m_PackID);
        if (message.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("UpdateStorage", userbag);
        }
        else
        {
            updateView("Show_bag_change", null);
        }

    }

    void processMoveObjectReturn(GTNetPacket packet)
    {
        GMMoveObjectResult message = FTGameClient.DeserializeProtoBuf<GMMoveObjectResult>(packet);

        if (message.m_Result != (int)ModuleResult.E_SUCESS)
        {
            Helper.LogError("processMoveObjectReturn  object failed");
            return;
        }
    }

    /// <summary>
    /// Follows the same pattern as the delete reply, except that non-storage packs get
    /// "UpDateBag_Info" with the bag.
    /// </summary>
    void processSplitObject(GTNetPacket packet)
    {
        //物品拆分返回
        GMPackSplitResult message = FTGameClient.DeserializeProtoBuf<GMPackSplitResult>(packet);
        if (message.m_Result != (int)ModuleResult.E_SUCESS)
        {
            Helper.LogError("processSplitObject object failed");
            return;
        }
        Helper.Log("Split object succss");

        Bag userbag = m_BagManager.getBagByType((BagType)message.m_PackID);
        if (message.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("UpdateStorage", userbag);
        }
        else
        {
            updateView("UpDateBag_Info", userbag);
        }
    }

    /// <summary>
    /// Rebuilds a whole pack from the server's full grid list after a tidy. An unknown pack logs an
    /// error and stops.
    /// </summary>
    void notifyTidyObject(GTNetPacket packet)
    {
        //收到背包整理格式改变通知
        GMPackageAllGrid message = FTGameClient.DeserializeProtoBuf<GMPackageAllGrid>(packet);
        if (message == null)
        {
            return;
        }

        Bag userbag = m_BagManager.getBagByType((BagType)message.m_PackID);
        if (userbag == null)
        {
            Helper.LogError("processTidyObject error , can not find the bag type is:" + ((BagType)message.m_PackID).ToString());
            return;
        }
        //先清空背包
        m_BagManager.deleteBag((BagType)message.m_PackID);
        // The key grows with every grid. For pack 12 the first object gets "012000", the second
        // "012000001", and the third "012000001002".
        string add = JudgeStringLength(message.m_PackID.ToString());
        for (int i = 0; i < message.m_Grids.Count; ++i)
        {
            // Each index is padded to three digits by JudgeStringLength. An index of 1000 or more
            // returns an empty string and adds nothing to the key.
            add += JudgeStringLength(i.ToString());
            userbag.addObject(message.m_Grids[i], add);
        }
        if (message.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("ShowStorage", userbag);
        }
        else
        {
            updateView("UpDateBag_Info", userbag);
        }
    }

    /// <summary>
    /// Left-pads a number string with zeros to three characters, for example "7" becomes "007" and
    /// "42" becomes "042". Strings of length 3 are returned unchanged. Empty strings and strings
    /// longer than 3 are logged and return an empty string.
    /// </summary>
    public string JudgeStringLength(string number)
    {
        string temp = string.Empty;
        if (number.Length == 3)
        {
            return number;
        }
        else if (number.Length == 2)
        {
            temp = "0" + number;
            return temp;
        }
        else if (number.Length == 1)
        {
            temp = "00" + number;
            return temp;
        }
        else
        {
            Helper.LogError("your string is to long.please check it legth");
            return string.Empty;
        }
    }
    /// <summary>
    /// A failure is only logged. On success the bag is passed to the view as "OnEquiChange".
    /// </summary>
    void processTidyObject(GTNetPacket packet)
    {
        //接受背包整理返回
        GMPackTidyResult message = FTGameClient.DeserializeProtoBuf<GMPackTidyResult>(packet);
        if (message.m_Resutl != (int)ModuleResult.E_SUCESS)
        {
            Helper.LogError("processTidyObject object failed");
            return;
        }
        Bag userbag = m_BagManager.getBagByType((BagType)message.m_PackID);
        updateView("OnEquiChange", userbag);
    }

    /// <summary>
    /// On failure a prompt is picked for each known result code, and any other code uses "no equip
    /// " followed by the code, and the method stops. On success it may preset the outfit page and
    /// slot, plays the equip sound, refreshes the bag, and reports the gmid to the outfit view as
    /// an add.
    /// </summary>
    void processEquipObject(GTNetPacket packet)
    {
        //装备物品返回
        GMEquipObjectResult message = FTGameClient.DeserializeProtoBuf<GMEquipObjectResult>(packet);

        if (message.m_Result != System.Convert.ToInt32(ModuleResult.E_SUCESS))
        {
            if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_GRID_NULL))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 3"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_OUTOF_DATE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 4"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_INVALIDTYPE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 5"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_ROLE_LEVEL_UNTOUCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 6"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_PROFESSION_NOT_MATCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 7"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_DRESS_SEAL_EQUIP))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 8"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip " + message.m_Result));
            }

            return;
        }

        // In the city, the outfit window is set to open on the dressed page at the slot of the
        // item just equipped. The item must already be in the local bags for its type to be read.
        if (FTCharacterManager.GetManager().GetScene() != null && FTCharacterManager.GetManager().GetScene().type == SceneType.ST_City)
        {
            nowshowpackage = Ui_Outfit_Cloth.Package.dressed;
            BagObject gobj = PlayerBagManager.getInstance().GetObjectByGmid(message.m_GMID);
            localItem l = null;
            LocalConifg.getInstance().getLocalItem("type_equip", gobj.ObjetType, out l);
            if (l != null)
            {
                if (l.read())
                {
                    // Reads the equipplace column and falls back to 0.
                    m_selectplace = l.getByColumnName("equipplace", 0);
                }
                l.close();
            }
        }

        string sMusicPath = "uieffect/10100.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sMusicPath));

        updateView("Show_bag_change", null);
        // The record gets only the add code and the gmid. grid and packid keep their defaults.
        Foroutfit_change = new ChangeBag();
        Foroutfit_change.opera = (int)Operation.add_goods;
        Foroutfit_change.gmid = message.m_GMID;
        updateView("UpdateOneOutfitChange", Foroutfit_change);
    }

    /// <summary>
    /// On failure it shows one of three prompts, for a full bag, an invalid grid or any other code,
    /// and stops. On success it refreshes the bag, plays the strip sound, and reports the gmid to
    /// the outfit view as a delete.
    /// </summary>
    void processStripObject(GTNetPacket packet)
    {
        //卸下装备返回
        GM_StripObjectResult message = FTGameClient.DeserializeProtoBuf<GM_StripObjectResult>(packet);
        if (message.m_Result != (int)ModuleResult.E_SUCESS)
        {
            if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_BAGFULL))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag nonull 1"));
            }
            else if (message.m_Result == System.Convert.ToInt32(ModuleResult.E_INVALIDGRID))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag nonull 2"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag nonull 3"));
            }
            return;
        }
        Helper.Log("strip object success");

        UiEvent_Bag ui = UiEvent_Bag.getintance();
        // If the open bag is not the pack of the last recorded item change, that pack is refreshed
        // by itself. Otherwise the visible bag is redrawn. This depends on change having been set
        // by an earlier pack notify, so it is null until then.
        int nowpackid = ui != null ? System.Convert.ToInt32(ui.m_local_pack) : -1;
        if (change != null && change.packid != nowpackid)
        {
            Bag userbgae = m_BagManager.getBagByType((BagType)change.packid);
            notifyBag(userbgae);
        }
        else
        {
            updateView("Show_bag_change", null);
        }
        string sMusicPath = "uieffect/10101.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sMusicPath));

        Foroutfit_change = new ChangeBag();
        Foroutfit_change.gmid = message.m_GMID;
        Foroutfit_change.opera = (int)Operation.delete_goods;
        updateView("UpdateOneOutfitChange", Foroutfit_change);
    }

    /// <summary>
    /// Sends the bag to the view as "UpDateBag_Info".
    /// </summary>
    void notifyBag(Bag bag)
    {
        updateView("UpDateBag_Info", bag);
    }

    /// <summary>
    /// Maps failure codes to the same prompt keys as processEquipObject, apart from the
    /// sealed-equip case. A null message stops the method.
    /// </summary>
    void processEquipFashion(GTNetPacket packet)
    {
        //许愿盒穿上返回
        GM_EquipFashionResult message = FTGameClient.DeserializeProtoBuf<GM_EquipFashionResult>(packet);
        if (message == null)
        {
            return;
        }
        if (message.result != 0)
        {
            if (message.result == System.Convert.ToInt32((ModuleResult.E_GRID_NULL)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 3"));
            }
            else if (message.result == System.Convert.ToInt32((ModuleResult.E_OUTOF_DATE)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 4"));
            }
            else if (message.result == System.Convert.ToInt32((ModuleResult.E_INVALIDTYPE)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 5"));
            }
            else if (message.result == System.Convert.ToInt32((ModuleResult.E_ROLE_LEVEL_UNTOUCH)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 6"));
            }
            else if (message.result == System.Convert.ToInt32((ModuleResult.E_PROFESSION_NOT_MATCH)))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 7"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip " + message.result));
            }
        }
        if (FTCharacterManager.GetManager().GetScene() != null && FTCharacterManager.GetManager().GetScene().type == SceneType.ST_City)
        {
            // In the city, an equip reply opens the outfit window on the clothed page. This runs
            // even after a failure prompt, because the failure branch does not return.
            nowshowpackage = Ui_Outfit_Cloth.Package.clothed;
            OpenOutfitCloth();
        }
        // The clothes and the bag are refreshed after both success and failure.
        notifyFashion();
        updateView("Show_bag_change", null);
    }

    /// <summary>
    /// A failure is only logged. The clothes are still refreshed, and the bag refresh is chosen by
    /// comparing change.packid with the pack of the open bag UI.
    /// </summary>
    void processUnequipFashion(GTNetPacket packet)
    {
        //许愿盒取下返回
        GM_UnEquipFashionReslut message = FTGameClient.DeserializeProtoBuf<GM_UnEquipFashionReslut>(packet);
        if (message == null)
        {
            return;
        }
        if (message.result != 0)
        {
            Helper.LogError("your request is failed");

        }
        notifyFashion();
        UiEvent_Bag ui = UiEvent_Bag.getintance();
        int nowpackid = System.Convert.ToInt32(ui.m_local_pack);
        if (change.packid != nowpackid)
        {
            Bag userbgae = m_BagManager.getBagByType((BagType)change.packid);
            updateView("UpDateBag_Info", userbgae);
        }
        else
        {
            updateView("Show_bag_change", null);
        }
    }

    /// <summary>
    /// The result is cast to PackageResult and that enum name becomes the localization key, so
    /// success and failure both show a prompt.
    /// </summary>
    void processUnlockGrid(GTNetPacket packet)
    {
        //背包格子解锁返回
        GM_UnlockGridReturn message =
            FTGameClient.DeserializeProtoBuf<GM_UnlockGridReturn>(packet);
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(System.Convert.ToString((PackageResult)(message.Result))));
        return;
    }

    /// <summary>
    /// Applies a new valid grid count to a bag. Storage is redrawn with "ShowStorage". Other bags
    /// get "GetNowPosition" and then "UpDateBag_Info".
    /// </summary>
    void processValidGridCount(GTNetPacket packet)
    {
        //解锁背包格子成功
        GM_PackageGridNotify message =
            FTGameClient.DeserializeProtoBuf<GM_PackageGridNotify>(packet);
        if (message == null)
        {
            return;
        }

        Bag userbag = m_BagManager.getBagByType((BagType)message.PackID);

        // The server sends the new absolute count of valid grids. The difference is unlocked, for
        // example 40 valid minus 30 current unlocks 10. GridCount is overwritten only after
        // UnlockGrid, so UnlockGrid still sees the old count.
        int count = (int)(message.ValidCount - userbag.GridCount);


        m_BagManager.UnlockGrid(userbag, count);
        userbag.GridCount = (uint)message.ValidCount;

        if (message.PackID == (int)BagType.BT_Storage)
        {
            updateView("ShowStorage", userbag);
        }
        else
        {
            updateView("GetNowPosition", null);
            notifyBag(userbag);
        }
    }

    void ProcessFashionSale(GTNetPacket packet)
    {
        //处理服装出售
        GM_FashionSellReturn sellret = FTGameClient.DeserializeProtoBuf<GM_FashionSellReturn>(packet);
        if (sellret == null)
        {
            return;
        }
        if (sellret.result == 0)
        {
            updateView("Show_bag_change", null);
        }
        else
        {
            string msgtext = ((FashionSellResult)sellret.result).ToString();
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(msgtext));
        }
    }

    /// <summary>
    /// Stores detail records for the current and the better item in the equip extras model, then
    /// may queue a stronger-equip tip. A null message stops the method.
    /// </summary>
    void ProcessBetterEquip(GTNetPacket packet)
    {
        //收到更好的装备通知，记录装备数据并加入更强装备提示
        GM_NotifyBetterEquip message = FTGameClient.DeserializeProtoBuf<GM_NotifyBetterEquip>(packet);
        if (message == null)
        {
            return;
        }
        // The model is fetched by type and cast. If it is absent, no records are stored, but the
        // tip check below still runs.
        EquipExtras_Model model = (EquipExtras_Model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras));
        if (model != null)
        {
            if (message.equipinfo == null)
            {
                // Empty detail records are created so that the gmid and owner can always be filled
                // in before the records are handed to the equip extras model.
                message.equipinfo = new GM_ExDressableData();
            }
            if (message.newinfo == null)
            {
                message.newinfo = new GM_ExDressableData();
            }
            message.equipinfo.gmid = message.equipgmid;
            message.equipinfo.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            message.newinfo.gmid = message.newgmid;
            message.newinfo.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            // Both records are added, the old one first and then the new one, each stamped with
            // the local role id.
            model.AddEquip(message.equipinfo);
            model.AddEquip(message.newinfo);
        }

        if (FTSceneManager.GetManager() != null && FTSceneManager.GetManager().getMainScene() != null)
        {
            Bag equipbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            if (equipbag != null)
            {
                BagObject newobj = equipbag.getObjectByGMID(message.newgmid);
                if (newobj != null)
                {
                    uint typeid = newobj.ObjetType;
                    if (WhetherCanEquip(typeid))
                    {
                        // The stronger-equip tip is only queued while a main scene exists and the
                        // new item is in the equipment bag.
                        MessageTipManger.getinstance().AddOneStrongerEquip((int)newobj.ObjetType, message.newgmid, 10);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only a zero result refreshes the bag and then the storage view. Any other result is ignored
    /// without a prompt.
    /// </summary>
    void ProcessToStorage(GTNetPacket packet)
    {
        //放入中央超市返回
        GMStoreObjectResult storage = FTGameClient.DeserializeProtoBuf<GMStoreObjectResult>(packet);
        if (storage == null)
        {
            return;
        }
        if (storage.result == 0)
        {
            updateView("Show_bag_change", null);
            updateView("Show_change", PlayerBagManager.getInstance().getBagByType(BagType.BT_Storage));
        }

    }

    /// <summary>
    /// On success the bag where the item landed is redrawn, and the storage view is updated. Any
    /// other result shows a localized failure prompt.
    /// </summary>
    void ProcessToBag(GTNetPacket packet)
    {
        //从中央超市取出返回
        GM_RestoreObjectResult storage = FTGameClient.DeserializeProtoBuf<GM_RestoreObjectResult>(packet);
        if (storage == null)
        {
            return;
        }
        if (storage.result == 0)
        {
            // The gmid is looked up after the restore, so the object's current bag type shows
            // where it went.
            BagObject obj = PlayerBagManager.getInstance().GetObjectByGmid(storage.gmid);

            UiEvent_Bag ui = UiEvent_Bag.getintance();
            // A restored item is redrawn in place if it landed in the bag that is open. Otherwise
            // its own bag is refreshed. The storage view is updated in both cases.
            if ((int)obj.CurBagType == (int)ui.m_local_pack)
            {
                updateView("Show_bag_change", null);
            }
            else
            {
                Bag clothbag = PlayerBagManager.getInstance().getBagByType(obj.CurBagType);
                notifyBag(clothbag);
            }
            updateView("Show_change", PlayerBagManager.getInstance().getBagByType(BagType.BT_Storage));
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag stable 8"));
        }
    }

    /// <summary>
    /// Decides whether an item type should be suggested as a stronger item for the local player. It
    /// uses the type_equip row for grade and profession and the type object for the required level.
    /// When a table row is missing, its checks are skipped and the method returns true.
    /// </summary>
    public bool WhetherCanEquip(uint id)
    {
        localItem item;
        Local_Type_Object localype_island = Local_Type_Object.getInstance();
        Type_Object obj = localype_island.GetObj(id);
        LocalConifg.getInstance().getLocalItem("type_equip", id, out item);

        if (item != null)
        {
            if (item.read())
            {
                int equipgrade = item.getByColumnName("equipgrade", 0);
                // An equip grade of 3 is never suggested as a stronger item.
                if (equipgrade == 3)
                {
                    return false;
                }
                int profession = item.getByColumnName("profession", 0);
                // A profession of -1 means any profession. Otherwise the item still fits when the
                // player's profession maps, through type_profession, to the item's profession
                // type.
                if (profession != -1 && profession != FTPlayerLocal.roleInfo.m_profession)
                {
                    localItem ia;
                    // The player's profession id is looked up in type_profession, and its
                    // professiontype column is compared with the item's profession.
                    LocalConifg.getInstance().getLocalItem("type_profession", System.Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out ia);
                    if (ia != null)
                    {
                        if (ia.read())
                        {
                            int temp_pro = ia.getByColumnName("professiontype", 0);
                            if (temp_pro != profession)
                            {
                                return false;
                            }
                        }
                        // If the type_profession row cannot be read, the item is not rejected on
                        // profession.
                        ia.close();
                    }
                }
            }
            item.close();
        }
        if (obj != null)
        {
            // m_usedlevel is the level compared against the player's current level.
            int needlevel = obj.m_usedlevel;
            // An item whose level is too high is only suggested while the player has the equip
            // buff, and then only if the level gap is below 6. For example, level 45 on a level 40
            // player is suggested, but level 46 is not.
            if (needlevel > FTPlayerLocal.roleInfo.m_Level)
            {
                //等级不足,检查是否有装备提示，这是在跑马灯通知的
                if (PlayerBuffManage.GetInterface().GetTypeBuff(System.Convert.ToInt32(SyviRio.CONSTANT.BUFF_EQUIP)) == null)
                {
                    return false;
                }
                if (needlevel - FTPlayerLocal.roleInfo.m_Level < 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        return true;
    }
    void processGridNotify(GTNetPacket packet)
    {
        //包格子开启返回
        GM_PackageGridNotify message =
            FTGameClient.DeserializeProtoBuf<GM_PackageGridNotify>(packet);
        if (message == null)
        {
            return;
        }

    }
    /// <summary>
    /// A null reply is logged. Otherwise only second_result is passed to the view as
    /// "updatewishboxgoods".
    /// </summary>
    void ProcessWishGiftBoxInfo(GTNetPacket packet)
    {
        //许愿盒使用返回
        GM_UseResult message = FTGameClient.DeserializeProtoBuf<GM_UseResult>(packet);
        if (message == null)
        {
            Helper.LogError("wish gift box info error.");
            return;
        }

        updateView("updatewishboxgoods", message.second_result);
    }

    /// <summary>
    /// Starts the progress bar in the view first, then passes the use times, and logs the count.
    /// </summary>
    void processusetimes(GTNetPacket packet)
    {
        //许愿盒使用时间返回
        if(this == null)
        {
            return;
        }
        GM_UseTimeReturn message = FTGameClient.DeserializeProtoBuf<GM_UseTimeReturn>(packet);
        if (message == null)
        {
            Helper.LogError("wish gift box info error.");
            return;
        }
        updateView("processbarstartmoving", null);
        updateView("updateusetimes", message);
        Helper.Log(message.use_times);
    }

    /// <summary>
    /// Tells the view to redraw every piece of clothing, but only when the worn fashion bag exists
    /// in the manager.
    /// </summary>
    void notifyFashion()
    {
        //通知时装改变了
        Bag bag = m_BagManager.getBagByType(BagType.BT_Clothed);
        if (bag != null)
        {
            updateView("UpdateAllClothes", null);
        }
    }

    /// <summary>
    /// Registers the received type in the local table first, so the following bag refresh can draw
    /// items whose type was unknown.
    /// </summary>
    void ProcessDynamicObject(GTNetPacket packet)
    {
        //接受动态物品
        GM_DynamicObject message = FTGameClient.DeserializeProtoBuf<GM_DynamicObject>(packet);
        if (message == null)
        {
            return;
        }
        Local_Type_Object typelocal = Local_Type_Object.getInstance();
        typelocal.AddForDynamic(message);
        updateView("ShowDynamicObject", message);
        updateView("Show_bag_change", null);
    }

    /// <summary>
    /// The raw result code is passed to the view as "ShowDesealResult".
    /// </summary>
    void ProcessDesealEquip(GTNetPacket packet)
    {
        //解除封印返回
        GM_DesealEquipReturn message = FTGameClient.DeserializeProtoBuf<GM_DesealEquipReturn>(packet);
        if (message == null)
        {
            return;
        }
        updateView("ShowDesealResult", message.result);
    }

    /// <summary>
    /// Serves both the NPC buy and the NPC sell replies. On success the open bag UI refreshes
    /// either in place or the bag named by change.packid. The material and duty bags each send one
    /// more general refresh when their instances exist.
    /// </summary>
    void ProcessUpdatebagForNpcSale(GTNetPacket packet)
    {
        //更新背包中的信息，当中央超市出售时
        GM_Result message = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (message == null)
        {
            return;
        }
        if (message.m_Result == 0)
        {
            UiEvent_Bag ui = UiEvent_Bag.getintance();
            if (ui != null)
            {
                int nowpackid = System.Convert.ToInt32(ui.m_local_pack);
                // change.packid comes from the last item-bag notify, so the refresh goes to the
                // bag that the trade last changed.
                if (change.packid == nowpackid)
                {
                    updateView("Show_bag_change", null);
                }
                else
                {
                    Bag userbgae = PlayerBagManager.getInstance().getBagByType((BagType)change.packid);
                    updateView("UpDateBag_Info", userbgae);
                }
            }
            // The same "Show_bag_change" key can be sent up to three times in one reply.
            Material_bag material = Material_bag.getinstance();
            if (material != null)
            {
                updateView("Show_bag_change", null);
            }
            duty_bag duty = duty_bag.getinstance();
            if (duty != null)
            {
                updateView("Show_bag_change", null);
            }
        }
    }

    void ProcessEquipDetails(GTNetPacket packet)
    {
        //查看装备详情返回
        GM_ExDressableData message = FTGameClient.DeserializeProtoBuf<GM_ExDressableData>(packet);
        if (message == null)
        {
            return;
        }
        if (message.result == 0)
        {

        }
    }

    /// <summary>
    /// A null reply is ignored. Otherwise it is passed to the view unchanged.
    /// </summary>
    void ProcesspersonDetails(GTNetPacket packet)
    {
        GM_ModuleFightValueResult message = FTGameClient.DeserializeProtoBuf<GM_ModuleFightValueResult>(packet);
        if (message == null)
        {
            return;
        }

        updateView("ShowDetails", message);
    }

    /// <summary>
    /// On success the prompt is the localized result name, then the sell gold of the LastTypeid
    /// type, then a closing localized part. If that type is unknown locally, the prompt is empty.
    /// On failure the prompt is only the localized result name.
    /// </summary>
    void ProcessOutdataFashionSale(GTNetPacket packet)
    {
        //外部时装出售返回
        GM_FashionSellReturn sellret = FTGameClient.DeserializeProtoBuf<GM_FashionSellReturn>(packet);
        if (sellret == null)
        {
            return;
        }
        string showmsg = string.Empty;
        // The success text puts the sell gold between two localized parts. The type is looked up
        // by LastTypeid, which is stored when the sale is sent, so it belongs to the most recent
        // sale request. If that type is not in the local table, an empty prompt is shown.
        if (sellret.result == 0)
        {
            updateView("Show_bag_change", null);
            Local_Type_Object localotype_object = Local_Type_Object.getInstance();
            Type_Object tempobject = localotype_object.GetObj(LastTypeid);
            if (tempobject != null)
            {
                showmsg = Localization.Localize(((FashionSellResult)sellret.result).ToString())
                            + tempobject.m_sellgold.ToString()
                            + Localization.Localize("now sale 10");
                Helper.Log(showmsg);
            }
        }
        else
        {
            showmsg = Localization.Localize(((FashionSellResult)sellret.result).ToString());
            Helper.Log(showmsg);
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, showmsg);
    }

    /// <summary>
    /// Has the compose manager read its tables, then keeps a reference to its equipment list for
    /// AllocateComposeForPlace.
    /// </summary>
    void FilterCompose()
    {
        // The equipment the role's profession can compose, read from the compose tables.
        EquipComposeManager manager = EquipComposeManager.GetMangager();
        manager.GetDataFromTabel();
        LocalEquipList = manager.EquipList;
    }

    /// <summary>
    /// Null before the first bag list reply. Each reply replaces the dictionary with a new one.
    /// </summary>
    public Dictionary<int, List<ComposeGood>> getallocate
    {
        get { return m_allocate; }
    }
    //这里一定要注意是否有部位，因为在查看别人的武器等级时不要显示
    void AllocateComposeForPlace()
    {
        // Starts from an empty dictionary each time, so entries from an earlier reply are
        // discarded. If the compose list is null, it stays empty.
        m_allocate = new Dictionary<int, List<ComposeGood>>();
        if (LocalEquipList == null)
        {
            return;
        }
        for (int i = 0; i < LocalEquipList.Count; i++)
        {
            ComposeGood good = LocalEquipList[i];
            // An item type without a type_equip row goes to place -1.
            int place = GetEquipPlace((uint)good.typeId);
            AddComposeList(place, good);
        }
        if (m_allocate != null)
        {
            // Only places 0 to 8 are sorted. Place -1 and any place from 9 up keep the order of
            // LocalEquipList.
            for (int i = 0; i < 9; ++i)
            {
                if (m_allocate.ContainsKey(i) == true)
                {
                    List<ComposeGood> goodlist = new List<ComposeGood>();
                    // TryGetValue hands back the stored list, so sorting it sorts the dictionary
                    // entry in place.
                    m_allocate.TryGetValue(i, out goodlist);
                    SortListPlace(goodlist);
                }
            }
        }
    }

    /// <summary>
    /// Returns the equipplace column of the type_equip row. It returns -1 when no row exists and 0
    /// when the row cannot be read.
    /// </summary>
    int GetEquipPlace(uint equiped_id)
    {
        int place = -1;
        localItem item = null;
        LocalConifg.getInstance().getLocalItem("type_equip", equiped_id, out item);
        if (item != null)
        {
            if (item.read())
            {
                place = item.getByColumnName("equipplace", 0);
            }
            item.close();
        }
        return place;
    }

    /// <summary>
    /// Appends a good to the list for its place, creating the list and the dictionary when needed.
    /// The same good added twice appears twice.
    /// </summary>
    void AddComposeList(int place, ComposeGood good)
    {
        if (m_allocate == null)
        {
            m_allocate = new Dictionary<int, List<ComposeGood>>();
        }

        // When the place already exists, TryGetValue replaces this new list with the stored one,
        // so the good is appended to the existing list.
        List<ComposeGood> goods = new List<ComposeGood>();
        if (m_allocate.ContainsKey(place) == true)
        {
            m_allocate.TryGetValue(place, out goods);
            goods.Add(good);
        }
        else
        {
            goods.Add(good);
            m_allocate.Add(place, goods);
        }
    }

    void SortListPlace(List<ComposeGood> goods)
    {
        goods.Sort(CompareTo);
    }

    /// <summary>
    /// Orders goods by composeLevel from highest to lowest. Equal levels compare as 0, so their
    /// relative order after the sort is not fixed.
    /// </summary>
    int CompareTo(ComposeGood good1, ComposeGood good2)
    {
        if (good1.composeLevel > good2.composeLevel)
        {
            return -1;
        }
        else if (good1.composeLevel == good2.composeLevel)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// If the outfit window is open, it switches to the property page itself. Otherwise the page is
    /// stored and the window opens on it.
    /// </summary>
    public void SkipToProperty()
    {
        Ui_Outfit_Cloth windows = Ui_Outfit_Cloth.getinstance();
        if (windows != null)
        {
            windows.SkipToProperty();
        }
        else
        {
            nowshowpackage = Ui_Outfit_Cloth.Package.property;
            OpenOutfitCloth();
        }
    }

    /// <summary>
    /// An open window is switched to the dressed page through GetShouldShow. Otherwise the window
    /// opens on that page. m_selectplace is left as it is.
    /// </summary>
    public void SkipToOutfit()
    {
        Ui_Outfit_Cloth windows = Ui_Outfit_Cloth.getinstance();
        if (windows != null)
        {
            windows.GetShouldShow = Ui_Outfit_Cloth.Package.dressed;
        }
        else
        {
            nowshowpackage = Ui_Outfit_Cloth.Package.dressed;
            OpenOutfitCloth();
        }
    }

    /// <summary>
    /// Follows the same pattern as SkipToOutfit for the clothed page.
    /// </summary>
    public void SkipToCloth()
    {
        Ui_Outfit_Cloth windows = Ui_Outfit_Cloth.getinstance();
        if (windows != null)
        {
            windows.GetShouldShow = Ui_Outfit_Cloth.Package.clothed;
        }
        else
        {
            nowshowpackage = Ui_Outfit_Cloth.Package.clothed;
            OpenOutfitCloth();
        }
    }

    /// <summary>
    /// Opens the pet window through the pet model once the pet system is unlocked. Otherwise the
    /// prompt puts the unlock level between two localized parts.
    /// </summary>
    public void OpenPet()
    {
        UnLockSystem lock_system = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
        if (lock_system.is_open)
        {
            // If no pet model is registered, nothing happens and no prompt is shown.
            BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_pet_info);
            if (model != null)
            {
                Pet_model pet = (Pet_model)model;
                pet.OpenPetWindow();
            }
        }
        else
        {
            string error = Localization.Localize("no system open 1") + lock_system.unlocklevel.ToString() + Localization.Localize("no system open 2");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error);
        }
    }


    /// <summary>
    /// Bound to the wish button in Start. It uses the same unlock check and prompt as OpenPet, then
    /// opens the ShengHun window in GTSceneManager's current scene, not the character manager's
    /// scene.
    /// </summary>
    public void OpenShengHun()
    {
        UnLockSystem lock_system = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WISH);
        if (lock_system.is_open)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            if (scene != null)
            {
                GTWindowManager.OpenWindow(scene, "ui/ShengHen/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowShengHen));
            }
        }
        else
        {
            string error = Localization.Localize("no system open 1") + lock_system.unlocklevel.ToString() + Localization.Localize("no system open 2");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error);
        }
    }
}
