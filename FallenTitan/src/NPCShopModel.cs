/*
 * Client-side model for the NPC shop, the repair service and the mystery shop, all talking to the
 * logic server client. Request methods build protobuf requests and send them. Replies come back
 * through OnRecvMessage or OnRecvSecertStore, which switch on the command and pass the packet to a
 * Process method. Each Process method deserializes the reply, may store it in NPCShop_DataManager
 * or a field, shows localized prompts or dialogs, and notifies the views through updateView with
 * string keys. Shared state is set by earlier steps and read by later ones: m_npcshop_info comes
 * from SetNpcShopInfo, m_totaldur from the repair-info reply, and SingleInfo from the
 * single-repair reply. Start must run before any request, because it creates the objects those
 * methods dereference.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Model registered under Model_Type.Model_NpcShop; views receive its results only through
/// updateView keys.
/// </summary>
public class NPCShop_Model : BaseModel
{
    //关闭商城事件
    private EventHandler CloseNpcConsumeShop;
    /// <summary>
    /// Each request method fetches the logic client again and overwrites this field, so it holds
    /// whatever client was current at the last call.
    /// </summary>
    private FTGameClient m_Client;
    /// <summary>
    /// Created in Start and filled by SetNpcShopInfo; the commodity-list and single-sell requests
    /// read the npc id from here, so both fields stay zero until SetNpcShopInfo runs.
    /// </summary>
    private NpcShop_Info m_npcshop_info;
    /// <summary>
    /// Last single-repair reply; updatesinglelistinfo reads durabilitys from it, so that method
    /// needs ProcessRepairSingleRecv to have run first.
    /// </summary>
    private PBMessage.GM_SingleReturn SingleInfo;
    /// <summary>
    /// False after Start and set to true only by OpenNpcConsumeShop_Handler; GetIfOpenSale reports
    /// it to the view.
    /// </summary>
    private bool M_open;
    /// <summary>
    /// Receives a copy of every entry from each quick-sell request; the pack itself is never sent.
    /// </summary>
    private PBMessage.GM_NpcShop_QuickSellPack tempsalepack;
    /// <summary>
    /// Equipment durability totals from the latest repair-info reply, read later by RepaireCallback
    /// when the durability window opens.
    /// </summary>
    private PBMessage.GM_TotalDur m_totaldur;

	public NPCShop_Model() : base(Model_Type.Model_NpcShop)
	{

	}
	/// <summary>
	/// Replies routed to OnRecvMessage; a command listed here without a matching case in that
	/// switch is received and then ignored.
	/// </summary>
	private static readonly int[] COMMANDS = new int[]
	{
        (int)GameMessage.SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT,          //NPC商店物品列表下发
        (int)GameMessage.SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT,        //出售物品列表下发
        (int)GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT,            //购买物品返回
        (int)GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT,           //出售物品返回
        (int)GameMessage.GM_QUICK_SELL_RETURN,
        (int)GameMessage.GM_REPAIR_ALL_RETURN,
        (int)GameMessage.GM_ENSURE_REPAIR_ALL_RETURN,
        (int)GameMessage.GM_REPAIR_SINGLE_RETURN,
        (int)GameMessage.GM_ENSURE_REPAIR_SINGLE_RETURN
    };
    /// <summary>
    /// Kept separate so mystery-shop replies reach OnRecvSecertStore instead of OnRecvMessage;
    /// OnDestory unregisters both arrays the same way.
    /// </summary>
    private static readonly int[] SecertStoreCOMMANDS = new int[]
    {
        (int)GameMessage.GM_MYSTERYSHOP_OPEN_RETURN,
        (int)GameMessage.GM_MYSTERYSHOP_REFRESH_RETURN,
        (int)GameMessage.GM_MYSTERYSHOP_BUY_RETURN
    };
	

    /// <summary>
    /// Also binds the mystery-shop unlock button to OpenSecertWindow. m_npcshop_info and
    /// tempsalepack are created here, so request methods called before Start would dereference
    /// null.
    /// </summary>
    void Start()
	{
		base.Start();
		M_open = false;
		InitNetWorkCommand();
		m_npcshop_info = new NpcShop_Info();
        tempsalepack = new PBMessage.GM_NpcShop_QuickSellPack();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_MYSTERYSHOP, OpenSecertWindow);
	} 

	private void InitNetWorkCommand()
	{
		// If no logic client exists at this point, no handlers are registered and this model never
		// receives replies.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic); 
		if(m_Client!=null)
		{
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            m_Client.RegisterMessageHandler(SecertStoreCOMMANDS, OnRecvSecertStore);
		}

	}

	/// <summary>
	/// Unregisters with the same arrays and delegates used for registration, so the client stops
	/// calling into this model.
	/// </summary>
	void OnDestory() 
	{
		if(m_Client!=null)
		{
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
            m_Client.UnRegisterMessageHandler(SecertStoreCOMMANDS, OnRecvSecertStore);
		    
		}
    }

	//发送请求：
	//NPC商店物品列表
	private void RequestBuyObjectListInfor()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        GM_NpcShopOLRequest t_Request = new GM_NpcShopOLRequest();
        // Npc id and shop type come from m_npcshop_info, so SetNpcShopInfo should run before this
        // request.
        t_Request.npcid = m_npcshop_info.npc_id;
        t_Request.shoptype = m_npcshop_info.npcshop_type;
		if(m_Client != null)
		{
            m_Client.SendProtoBuf<GM_NpcShopOLRequest>((int)GameMessage.GM_GET_NPC_OBJECTLIST_REQUEST_FROM_CLIENT, t_Request);
		}
	}

	//出售物品列表
	private void RequestRepoListInfor()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_NPC_SELL_LIST_REQUEST_FROM_CLIENT);
		}
	}

	//购买、出售物品
	private void RequestBuyOrRepoObject(NpcShop_BuyObjectPack redata)
	{
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_NpcShop_BuyObjectPack t_Request = new PBMessage.GM_NpcShop_BuyObjectPack();
        //修复 当类型为出售时 通过gmid出售物品
        if (redata.operate_flag == 1)
        {
            t_Request.typeid = redata.object_id;
        }
        else
        {
            t_Request.typeid = redata.object_gmid;
        }
        t_Request.objectnum = redata.object_num;
        t_Request.flag = redata.operate_flag;
        // The npc id comes from the caller's pack here, unlike RequestSellObject, which uses
        // m_npcshop_info.
        t_Request.npcid = redata.npcid;
        t_Request.subkind = redata.subkind;
		if(m_Client != null)
		{
            m_Client.SendProtoBuf<PBMessage.GM_NpcShop_BuyObjectPack>((int)GameMessage.GM_GS_GET_NPC_BUY_REQUEST_FROM_CLIENT, t_Request);
		}
	}

    //请求出售单个物品
    private void RequestSellObject(NpcShop_SellObjectPack redata)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_NpcShop_SellObjectPack t_Request = new PBMessage.GM_NpcShop_SellObjectPack();
        t_Request.packid = redata.pack_id;
        // The uint values are cast to int, so an id or count above int.MaxValue arrives as a
        // negative number.
        t_Request.typeid = (int)redata.object_id;
        t_Request.objectnum = (int)redata.object_num;
        t_Request.grid = redata.grid_id;
        // The npc is the one set by SetNpcShopInfo, not redata.npcid.
        t_Request.npcid = m_npcshop_info.npc_id;
        t_Request.subkind = redata.subkind;
		if(m_Client != null)
		{
            m_Client.SendProtoBuf<PBMessage.GM_NpcShop_SellObjectPack>((int)GameMessage.GM_GS_GET_NPC_SELL_REQUEST_FROM_CLIENT, t_Request);
		}
	}

    //请求一键出售物品
    private void RequestQuicklySellObject(PBMessage.GM_NpcShop_QuickSellPack datalist)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            //批量出售时 npcid 默认为1
            datalist.npcid = 1;
            if (datalist != null)
            {
                // Every item in the request is also appended to tempsalepack before the whole list
                // is sent.
                for (int i = 0; i < datalist.list.Count; i++)
                {
                    tempsalepack.list.Add(datalist.list[i]);
                }
                m_Client.SendProtoBuf<PBMessage.GM_NpcShop_QuickSellPack>((int)GameMessage.GM_QUICK_SELL_REQUEST, datalist);
            }
           
        }
    }

	//请求一键修理信息
	private void RequestRepairAllEquipInfo()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest t_Request = new PBMessage.GM_RoleIdRequest();
		// The role id comes from the local player's roleInfo; the ensure and single-repair
		// requests below send the same body.
		t_Request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		if(m_Client != null)
		{
            m_Client.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_ALL_REQUEST, t_Request);
		}
	}

	//请求一键修理
	private void RequestRepairAllObject()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest t_Request = new PBMessage.GM_RoleIdRequest();
		t_Request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		if(m_Client != null)
		{
            m_Client.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_ENSURE_REPAIR_ALL_REQUEST, t_Request);
		}
    }


    //请求单个修理的信息
    private void RequestRepairSingleEquip()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest t_Request = new PBMessage.GM_RoleIdRequest();
        t_Request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_REPAIR_SINGLE_REQUEST, t_Request);
        }
    }
    //请求单个修理选中的信息
    private void RequestRepairEnsureSingleEquip(PBMessage.GM_SingleList singlelist)
    {
        // A null list returns before anything is sent.
        if (singlelist == null)
        {  
            return;
        }
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_SingleList>((int)GameMessage.GM_ENSURE_REPAIR_SINGLE_REQUEST, singlelist);
        }
    }


	//网络下发：
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// Commands without a case fall out of the switch and do nothing.
		GameMessage id = (GameMessage)packet.command;
		switch(id)
		{
            //NPC商店物品列表
            case GameMessage.SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT:
                ProcessBuyObjectListRecv(packet);
                break;
           
                //出售物品列表
            case GameMessage.SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT:
                ProcessRepoListRecv(packet);
                break;
                //购买出售物品结果
            case GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT:
                ProcessBuyOrRepoResultRecv(packet);
                break;
                //出售物品结果
            case GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT:
                ProcessSellResultRecv(packet);
                break;
            case GameMessage.GM_QUICK_SELL_RETURN:
                ProcessQuicklySellObjectRecv(packet);
                break;
            case GameMessage.GM_REPAIR_ALL_RETURN:
                ProcessRepairInfoRecv(packet);
                break;
            case GameMessage.GM_ENSURE_REPAIR_ALL_RETURN:
                ProcessRepairResultRecv(packet);
                break;
            case GameMessage.GM_REPAIR_SINGLE_RETURN:
                ProcessRepairSingleRecv(packet);
                break;
            case GameMessage.GM_ENSURE_REPAIR_SINGLE_RETURN:
                ProcessEnsureRepairSingleRecv(packet);
                break;
		}
	}


    //快速出售列表
    private void ProcessQuicklySellObjectRecv(GTNetPacket packet)
    {
        GM_NpcShop_QuickSell_Result t_Recv = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NpcShop_QuickSell_Result>(packet);
        if (t_Recv != null)
        {
            // State 1 sends the result to the view as FastSaleBack. Any other state shows a prompt
            // and refreshes the bag and repo views. A null deserialization only shows a different
            // prompt.
            if (t_Recv.state == 1)
            {
                updateView("FastSaleBack", t_Recv);
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no sale 1"));
  
                updateView("Show_bag_change", null);
                updateView("OnShopRepoClick", null);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no sale 2"));
        }
      
    }

	private void ProcessBuyObjectListRecv(GTNetPacket packet)
	{
        GM_NpcShopObjectListPack t_Recv = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NpcShopObjectListPack>(packet);
        if (t_Recv != null)
		{
            NPCShop_DataManager.GetInstance().StoreShopCommodityData(t_Recv);
			// The received list is handed to NPCShop_DataManager, and the view gets
			// m_npcshop_info, not the packet.
			updateView("SetShopObjectInfo", m_npcshop_info);
		}
	}

	private void ProcessRepoListRecv(GTNetPacket packet)
	{
        GM_NpcShop_SellListAllPack t_Recv = FTGameClient.DeserializeProtoBuf<GM_NpcShop_SellListAllPack>(packet);
		if(t_Recv != null)
		{
            NPCShop_DataManager.GetInstance().StoreShopRepoCommodityData(t_Recv);
			updateView("DisplayShopObjectList", null);
		}
	}

	private void ProcessBuyOrRepoResultRecv(GTNetPacket packet)
	{
		GM_NpcShopReturn t_Recv = FTGameClient.DeserializeProtoBuf<GM_NpcShopReturn>(packet);
        
		// Results 0, 20 and 21 all take the success path. Example: result 21 refreshes the bag,
		// bag-change and spirit-stone views, then shows the purchase tip. Results 12 and 13 open
		// dialogs, and any other code goes to BuyOrSellGoodsResult.
		if((t_Recv.m_result == 0)||(t_Recv.m_result == 20)||(t_Recv.m_result == 21)) //20专属 21属性一样不需要租用(
		{
		    //刷新信息显示
            updateView("UpdateBagObjectInfo", null);
            updateView("Show_bag_change", null);
			updateView("ShowSpritStoneNum", null);
          
			NpcShop_Buy_ResultTips(t_Recv);
		}
		//专属
		else if(t_Recv.m_result == 12)
		{
            GTDialogManager.OpenDialogSpecial(1307130002, null);//OK
		}
		//属性一样，需要购买
		else if(t_Recv.m_result == 13)
		{
			string temp = Localization.Localize("npc_shop_buy_result 12");
			GTDialogManager.DialogBox(temp);//OK
		}
		else
		{
			BuyOrSellGoodsResult(t_Recv.m_result);
		}
	}

	private void ProcessSellResultRecv(GTNetPacket packet)
	{
		GM_NpcShopReturn t_Recv = FTGameClient.DeserializeProtoBuf<GM_NpcShopReturn>(packet);
		// For sells only result 0 counts as success; any other code, 20 and 21 included, goes to
		// BuyOrSellGoodsResult.
		if(t_Recv.m_result == 0)
		{
			NpcShop_Sell_ResultTips(t_Recv);
			updateView("OnShopRepoClick", null);
		}
		else
		{
			BuyOrSellGoodsResult(t_Recv.m_result);
		}
	}
    //购买、出售物品结果提示
	private void BuyOrSellGoodsResult(int result)
	{
		string temp = string.Empty;
		// Codes 1 to 8 are named through ModuleResult, and every other code, including 0 and
		// negatives, through NPC_Result. If the enum has no member for a value, ToString returns
		// the digits, giving a key such as "NPC_Result.99".
		if(result > 0 && result < 9)
		{
			temp = Localization.Localize("ModuleResult."+((ModuleResult)result).ToString());
		}
        else
        {
            temp = Localization.Localize("NPC_Result."+((NPC_Result)result).ToString());
		}
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
	}
   
	//一键修理提示
	private void ProcessRepairInfoRecv(GTNetPacket packet)
	{
		GM_TotalDur t_Recv = FTGameClient.DeserializeProtoBuf<GM_TotalDur>(packet);
		if(t_Recv != null){
			m_totaldur = t_Recv;
			// m_totaldur is replaced even when the list is empty. An empty list shows a prompt
			// instead of opening the durability window.
			if(t_Recv.equipIds.Count != 0){
				OpenFixUI();
				
			}else{
				string temp = Localization.Localize("npc_shop_fix 3");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);//OK
			}
		}
		
	}
	
	/// <summary>
	/// Dialog callback: only the OK action sends the confirmed repair-all request; any other action
	/// does nothing.
	/// </summary>
	public void RepairAllEquipCallback(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
			RequestRepairAllObject();

		}
	}
	
	//一键修理 修理结果
	private void ProcessRepairResultRecv(GTNetPacket packet)
	{
        GM_Result t_Recv = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        if (t_Recv != null)
		{
		}
	}
	
	//单件修理信息
	void ProcessRepairSingleRecv(GTNetPacket packet)
	{
        GM_SingleReturn t_Recv = FTGameClient.DeserializeProtoBuf<GM_SingleReturn>(packet);
        SingleInfo = t_Recv;
        // The reply is stored before the view is told to open, so the view may call back into
        // updatesinglelistinfo right away.
        updateView("OpenFixEquipUI", t_Recv.isEmpty);
    }
    private void  updatesinglelistinfo()
    {
        // Sends the stored durability list to the view.
        updateView("UpdateFixEquipData", SingleInfo.durabilitys);
    }
   

    //单件修理执行的结果
    void ProcessEnsureRepairSingleRecv(GTNetPacket packet)
    {
        GM_Result t_Recv = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
		if(t_Recv != null)
		{
		}
	}
	
	private void NpcShop_Buy_ResultTips(GM_NpcShopReturn data)
	{
	    string temp1 = Localization.Localize("npc_shop_sell_tips 3");
		string temp3 = Localization.Localize("npc_shop_sell_tips 2");
		string temp4 = Localization.Localize("npc_shop_current 0");
		
		// Currency types 32 and 33 replace the default currency name with their own localized
		// names; all others keep "npc_shop_current 0".
		if(data.currencyType == 32)
		{
			temp4 = Localization.Localize("npc_shop_current 1");
		}
		if(data.currencyType == 33)
		{
			temp4 = Localization.Localize("npc_shop_current 2");
		}
		
        // Example: currencyType 32, currencyNum 50, name "X", num 2 gives tips3 + "50" + currency1
        // + "," + tips2 + "[X]2" + unit text.
        string temp5 = data.currencyNum.ToString() + temp4 + ",";
        string temp6 ="[" + data.name + "]"+ data.num.ToString() + Localization.Localize("npc_shop_currentnum 0");
        string temp7 = temp1 + temp5 + temp3 + temp6;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp7);
	}
	
	private void NpcShop_Sell_ResultTips(GM_NpcShopReturn data)
	{
		string temp1 = Localization.Localize("npc_shop_sell_tips 1");
		string temp3 = Localization.Localize("npc_shop_sell_tips 2");
		string temp4 = Localization.Localize("npc_shop_current 0");
        // The sell tip lists the item first and then the amount, always with the default currency
        // name.
        string temp6 = "[" + data.name + "]" + data.num.ToString() + Localization.Localize("npc_shop_currentnum 0") + ",";
        string temp7 = temp1 + temp6 + temp3 + data.currencyNum.ToString() + temp4;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp7);
	}

	//设置npc shop类型
	void SetNpcShopInfo(NpcShop_Info pdata)
	{
		// Copies the two fields into the existing instance, so the caller's object is not kept.
		m_npcshop_info.npc_id = pdata.npc_id;
		m_npcshop_info.npcshop_type = pdata.npcshop_type;
	}
	//打开 修理界面
	void OpenFixUI()
	{
		GTScene root = GTSceneManager.GetManager().GetCurrentScene();
        // Opens the durability window on the dialog layer and passes RepaireCallback as the window
        // callback.
        GTWindowManager.OpenWindow(root, "ui/scene_role_info/Durable", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), RepaireCallback);
    }
    private void RepaireCallback(GTWindow win)
    {
        // Returns without showing anything if no repair-info reply has been stored yet.
        GM_TotalDur total = m_totaldur;
        if (total == null)
        {
            return;
        }
        List<uint> id = new List<uint>();
        for (int i = 0; i < total.equipIds.Count; i++)
        {
            // Each equipId is cast to uint so the list matches ShowDurableValue, which also gets
            // totals, max, spend and the all-equipment repair type.
            uint single_id = (uint)total.equipIds[i].equipId;
            id.Add(single_id);
        }
		Ui_Event_Durable.getinstance().ShowDurableValue(id, total.current, total.max, total.spend, RepaireType.AllEquipRepaire);
     }
	//选中背包物品
	public void NpcShopObjectSell(NpcShop_SellObjectPack objdata)
	{
		// Forwards the selected bag item to the view under SetBagObjectSellInfo.
		updateView("SetBagObjectSellInfo", objdata);
	}

    //消费商店设置
    private void OpenNpcConsumeShopBefore()
    {
        // The consume shop always uses these fixed npc and shop-type values, which SetNpcShopInfo
        // copies into m_npcshop_info.
        NpcShop_Info info = new NpcShop_Info();
        info.npc_id = 1105010;
        info.npcshop_type = 5;
        SetNpcShopInfo(info);
    }

    //打开消费商店
    public void OpenNpcConsumeShop()
    {
        OpenNpcConsumeShopBefore();
        GTScene root = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(root, "ui/scene_NPC_Shop/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop), OpenNpcConsumeShopCallback);
    }
    private void OpenNpcConsumeShopCallback(GTWindow win)
    {
    }
    //重载打开消费商城
    public void OpenNpcConsumeShop_Handler(EventHandler handler)
    {
        // Marks the sale screen as open for GetIfOpenSale, stores the handler, and sets the data
        // manager's layer to Repo before the window opens.
        M_open = true;
        OpenNpcConsumeShopBefore();
        CloseNpcConsumeShop = handler;
        NPCShop_DataManager.GetInstance().SetNpcLayer(Shop_layer.Repo);
        GTScene root = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(root, "ui/scene_NPC_Shop/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop), OpenNpcConsumeShopNow);
    }
    private void OpenNpcConsumeShopNow(GTWindow ui)
    {
        // Gives the window the stored handler, then calls that handler at once with a null sender
        // if it is set.
        FTWindowNPCShop t_window = ui.GetComponent<FTWindowNPCShop>();
        t_window.handler = CloseNpcConsumeShop;
        if(null != CloseNpcConsumeShop)
            CloseNpcConsumeShop(null);
    }


    //新手引导返回出售是否打开
    private void GetIfOpenSale()
    {
        // Sends M_open to the view under GetSaleOpenValue.
        updateView("GetSaleOpenValue", M_open);
    }

    #region 神秘商店
    void OnRecvSecertStore(FTGameClient client, GTNetPacket packet)
    {
        // Only the three mystery-shop replies are routed; other commands are ignored.
        GameMessage id = (GameMessage)packet.command;
        switch (id)
        {
            case GameMessage.GM_MYSTERYSHOP_OPEN_RETURN:
                ProcessSecertStore(packet);
                break;
            case GameMessage.GM_MYSTERYSHOP_REFRESH_RETURN:
                ProcessRefreshSecertStore(packet);
                break;
            case GameMessage.GM_MYSTERYSHOP_BUY_RETURN:
                ProcessBuySecertStore(packet);
                break;
        }
    }

    void RequestSecertStore()
    {
        // Uses a local client variable, so m_Client is left as it was.
        FTGameClient client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendMessageEmpty((int)GameMessage.GM_MYSTERYSHOP_OPEN_REQUEST);
    }

    void RefreshSecertStore()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendMessageEmpty((int)GameMessage.GM_MYSTERYSHOP_REFRESH_REQUEST);
    }
    /// <summary>
    /// Sends the slot position and item id as given; nothing is sent when no logic client exists.
    /// </summary>
    public void BuySecertStore(int pos, int id)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_MysteryShopBuy_Request request = new GM_MysteryShopBuy_Request();
            request.m_ObjPos = pos;
            request.m_ObjId = id;
            client.SendProtoBuf<GM_MysteryShopBuy_Request>((int)GameMessage.GM_MYSTERYSHOP_BUY_REQUEST, request);
        }
    }

    void ProcessSecertStore(GTNetPacket packet)
    {
        GM_MysteryShopInfo_Return msg = FTGameClient.DeserializeProtoBuf<GM_MysteryShopInfo_Return>(packet);
        // The deserialized message goes to the view without a null check, unlike the refresh and
        // buy handlers.
        updateView("ReturnSecertStore", msg);
    }

    void ProcessRefreshSecertStore(GTNetPacket packet)
    {
        GM_MysteryShopRe_Return msg = FTGameClient.DeserializeProtoBuf<GM_MysteryShopRe_Return>(packet);
        if (msg == null)
            return;
        // The prompt key is built from the result code, e.g. m_Result 2 looks up "secertStore
        // refresh result 2".
        string result = "secertStore refresh result " + msg.m_Result;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(result));
    }

    void ProcessBuySecertStore(GTNetPacket packet)
    {
        GM_MysteryShopBuy_Return msg = FTGameClient.DeserializeProtoBuf<GM_MysteryShopBuy_Return>(packet);
        if (msg == null)
            return;
        string result = "secertStore buy result " + msg.m_Result;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(result));
        // A prompt is shown for every result, but only 0 also signals SecertStoreBuySuccess.
        if (msg.m_Result == 0)
            updateView("SecertStoreBuySuccess", null);
    }
    void OpenSecertWindow()
    {
        GTScene root = GTSceneManager.GetManager().GetCurrentScene();
        // Opens the mystery-shop window with the FTWindowSmithy component type and no callback.
        GTWindowManager.OpenWindow(root, "ui/scene_NPC_Shop/secertStore", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }
    #endregion   
}



//购买商品
public class NpcShop_BuyObjectPack
{
	public int object_id;
    /// <summary>
    /// Sent as typeid when operate_flag is not 1.
    /// </summary>
    public long object_gmid;
	public int object_num;
	/// <summary>
	/// RequestBuyOrRepoObject copies this flag into the request and uses it to choose between
	/// object_id and object_gmid.
	/// </summary>
	public int operate_flag;
    //索引号
	public int index;
    //百纳箱子类型
    public int subkind;
    public int npcid;
}

//出售商品
public class NpcShop_SellObjectPack
{
    //背包类型
    public int pack_id;
    //出售物品的ID
    public uint object_id;
    /// <summary>
    /// Sent as the request's grid field, next to pack_id, by RequestSellObject.
    /// </summary>
    public int grid_id;
    /// <summary>
    /// Cast to int when sent.
    /// </summary>
    public uint object_num;

    public long gm_id;
    //百纳箱子类型
    public int subkind;
    public int npcid;
}
/// <summary>
/// Npc id and shop type; SetNpcShopInfo copies both fields into the model, and the commodity-list
/// request sends them.
/// </summary>
public class NpcShop_Info
{
	public int npc_id;
	public int npcshop_type;
}
