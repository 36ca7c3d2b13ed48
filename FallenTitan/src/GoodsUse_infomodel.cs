/*
 * Handles the client side of using items: it sends use requests to the logic server and turns the
 * replies into prompts, window updates and bag refreshes. Start registers OnRecvMessage for every
 * command in COMMANDS, and OnRecvMessage sends each reply to its own Process method. A plain use
 * reply is first offered to ResultManager.notifyEvents, which may open dialogs or windows. Those
 * dialogs and windows then call back into this model by method name, for example SendUseSliever or
 * updateviewbag. The goods field holds the latest plain use result, and views are refreshed
 * through updateView keys such as "UpDateBag_Info".
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;

/// <summary>
/// ResultManager finds this model through ModelManager by Model_Type.Model_GoodsUse, which is the
/// type passed to the base constructor.
/// </summary>
public class GoodsUse_infomodel : BaseModel {
    public GoodsUse_infomodel():base(Model_Type.Model_GoodsUse) {
    }
    /// <summary>
    /// Latest result from a GM_USE_ITEM_REQUEST_RETURN reply. It is replaced on each such reply and
    /// passed to ResultManager handlers.
    /// </summary>
    public GoodsInfo goods;

    /// <summary>
    /// Replies registered on the logic client. Commands in this array that OnRecvMessage's switch
    /// does not list arrive here but get no handling.
    /// </summary>
    private static int[] COMMANDS = new int[]{(int)GameMessage.GM_USE_ITEM_REQUEST_RETURN,
	                                          (int)GameMessage.GM_USE_NAMECHANGECARD_RETURN,
											  (int)GameMessage.GM_OPEN_GIFTBAG_RETURN,
											  (int)GameMessage.GM_REAL_USE_SILVER_RETURN,
											  (int)GameMessage.GM_NOTIFY_CLIENT_USEITEM,
											  (int)GameMessage.GM_OPEN_FASHION_BAG_RETURN,
											  (int)GameMessage.GM_USE_CORRESPOND_LOCK_JEWEL_RESULT,
											  (int)GameMessage.GM_USE_JEWEL_LOCK_RESULT,
											  (int)GameMessage.GM_USE_JEWEL_TRANSFER_RESULT,
											  (int)GameMessage.GM_EBAG_USE_RESULT,		
											  (int)GameMessage.GM_USE_BUGLE_REQUEST_RESULT,
											  (int)GameMessage.GM_USE_VIP_CARD_REQUEST_RESULT,
											  (int)GameMessage.GM_CLEAR_EBAG_COLD_RESULT,
											  (int)GameMessage.GM_USE_CLEAR_EFFECTS_RESULT,
											  (int)GameMessage.GM_USE_CHANGE_JOB_RESULT,
											  (int)GameMessage.GM_USE_PRENTICE_YAN_CHI_RESULT
											  };

	void Start () {
        base.Start();
		// Handlers can only be registered once the logic client exists; if GetClient returns null,
		// this model receives no replies.
		InitNetWorkCommand();		
	}

	/// <summary>
	/// Dialog callback: on OK, passes the name SendSkillReset with argument 0 to the skill model's
	/// notifyfunction. Any other action does nothing.
	/// </summary>
	void ClickResetSkillOk(GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{			
			Skill_Model model = (Skill_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
			if (model != null)
			{
				model.notifyfunction("SendSkillReset",0);
			}
		}
	}	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnDestory()
	{
		FTGameClient client2 = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client2 != null) {
			// Removes the same COMMANDS array and handler that InitNetWorkCommand added.
			client2.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}


	private void InitNetWorkCommand()
	{
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client != null) {
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	/// <summary>
	/// Sends a prepared use request. Its reply comes back as GM_USE_ITEM_REQUEST_RETURN and goes to
	/// ProcessUseitemInfo.
	/// </summary>
	private void RequestUseItem(PBMessage.GM_UseRequest useRequest)
	{
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (null != client)
		{
			client.SendProtoBuf<PBMessage.GM_UseRequest>((int)GameMessage.GM_USE_ITEM_REQUEST, useRequest);
		}
	}

	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		switch ((GameMessage)packet.command)
		{
		case GameMessage.GM_USE_ITEM_REQUEST_RETURN:
			ProcessUseitemInfo(packet);
			break;
		case GameMessage.GM_USE_NAMECHANGECARD_RETURN:
			ProcessUseRoleNameCard(packet);
			break;
		case GameMessage.GM_OPEN_GIFTBAG_RETURN:
			ProcessGiftboxReturn(packet);
			break;
		case GameMessage.GM_REAL_USE_SILVER_RETURN:
			ProcessSlieverReturn(packet);
			break;		
		case GameMessage.GM_NOTIFY_CLIENT_USEITEM:
			ProcessTaskGoodsUseRecieve(packet);
			break;
		case GameMessage.GM_OPEN_FASHION_BAG_RETURN:
			ProcessFashionBoxUseReturn(packet);
			break;
		}
	}


	/// <summary>
	/// Copies the reply's ids, slot, bag and result codes into a new GoodsInfo. This is a fresh
	/// object each time, so handlers that kept the previous one still hold the old values.
	/// </summary>
	private void recievegoodsinfo(PBMessage.GM_UseResult acr)
	{
		goods = new GoodsInfo();
		goods.Gmid = acr.m_GMID;
		goods.typeid = acr.typeId;
		goods.grid = acr.m_Grid;
		goods.packid = acr.m_PackID;
		goods.second_result = acr.second_result;
		goods.m_result = acr.m_Result;
	}

	private void ProcessUseitemInfo(GTNetPacket packet)
	{
		PBMessage.GM_UseResult acr = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseResult>(packet);
		recievegoodsinfo(acr);
		// notifyEvents returns false only when no handler list exists for this result code. In
		// that case the generic localized text for the code is shown instead.
		bool ret = ResultManager.GetInstance().notifyEvents((ModuleResult)acr.m_Result, goods);
		if(!ret)
		{
			ShowUsingResult(acr.m_Result);
		}
		if(acr.m_Result == (int)ModuleResult.E_SUCESS)
		{
			Local_Type_Object localLoader = Local_Type_Object.getInstance();
			Type_Object obj = localLoader.GetObj((uint)acr.typeId);
			// After a successful use, the item's subkind picks the effect: Shortcut_HP plays the
			// HP effect (kind 0), Shortcut_MP plays the MP effect (kind 1), and other subkinds
			// play nothing.
			if (obj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_HP) )
			{
				FTSceneManager.GetManager().StartCoroutine(addHpOrMpEffect(0));
			}else if(obj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_MP))
			{
				FTSceneManager.GetManager().StartCoroutine(addHpOrMpEffect(1));
			}
		}
	}

	/// <summary>
	/// Coroutine that loads the HP prefab for kind 0, or the MP prefab for any other kind, under
	/// the local player object.
	/// </summary>
	private System.Collections.IEnumerator addHpOrMpEffect(int kind)
	{
		string resPath = null;
		if (kind == 0) 
		{
			resPath = "effect/SceneEff/addHp/addHp.prefab";
		}
		else 
		{
			resPath = "effect/SceneEff/addMp/addMp.prefab";
		}
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		// Waits for the load to finish before holder.obj is used. The effect is then raised to
		// half the player's height in local space.
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resPath, holder, FTPlayerLocal.Instance().obj));
		holder.obj.transform.localPosition = new Vector3(0,FTPlayerLocal.Instance().height/2,0);
	}
	
	/// <summary>
	/// Reached through notifyfunction("SendUseSliever", ...) from ResultManager. It copies only the
	/// type id and count into a new request.
	/// </summary>
	private void SendUseSliever(PBMessage.GM_RealUse objinfo)
	{
		PBMessage.GM_RealUse realuse = new PBMessage.GM_RealUse();
		realuse.typeID = objinfo.typeID;
		realuse.count = objinfo.count;
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client != null) 
		{
			client.SendProtoBuf<PBMessage.GM_RealUse>((int)GameMessage.GM_REAL_USE_SILVER_REQUEST,realuse);
		}
		else
		{
			Helper.Log("client is null");
		}
	}
	private void ProcessSlieverReturn(GTNetPacket packet)
	{
		PBMessage.GM_MultiUseReturn objInfo = FTGameClient.DeserializeProtoBuf<PBMessage.GM_MultiUseReturn>(packet);
		if(objInfo == null)
		{
			return;
		}
		if(objInfo.m_result == (int)ModuleResult.E_SUCESS)
		{
			Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)objInfo.typeid);
			if(type_obj != null)
			{
				// Builds the prompt from the count plus a localized unit, then the coloured item
				// name closed by "[-]". This goods text fills "SlieverUse_success 0", and
				// "SlieverUse_success 1" is filled with objInfo.amount. The two parts are joined
				// by a comma.
				string str_count = objInfo.count.ToString() + Localization.Localize("npc_shop_currentnum 0");
				string str_goods = str_count + type_obj.s_color + type_obj.m_name + "[-]";
				string str_success = Localization.Localize("SlieverUse_success 0");
				str_success = string.Format(str_success,str_goods);
				string str_now = Localization.Localize("SlieverUse_success 1");
				str_now = string.Format(str_now,objInfo.amount.ToString());
				string str_pro = str_success + "," + str_now;
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,str_pro);
				
			}
			
			// The consumable bag is refreshed even when the type id is not found locally.
			updateviewbag(BagType.BT_Consumable);
		}
		else
		{
			this.ShowUsingResult(objInfo.m_result);
		}
	}
	
	private void SendUseRoleNameCard(string newname)
	{
		PBMessage.GM_UseNameChangeCard useobj = new PBMessage.GM_UseNameChangeCard();
		useobj.newname = newname;
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client != null) 
		{
			client.SendProtoBuf<PBMessage.GM_UseNameChangeCard>((int)GameMessage.GM_USE_NAMECHANGECARD_REQUEST,useobj);
		}
		else
		{
			Helper.Log("client is null");
		}
	}

	private void ProcessUseRoleNameCard(GTNetPacket packet)
	{
		PBMessage.GM_UseNameCardReturn Info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseNameCardReturn>(packet);
		// On success, the view gets "updatenewname" and the consumable bag is refreshed, since the
		// card was used up.
		if(Info.result == (int)ModuleResult.E_SUCESS)
		{
			updateView("updatenewname",null);
			updateviewbag(BagType.BT_Consumable);
		}
        else
        {
           // The numeric result is appended to the key, so result 5 looks up "change_name_error
           // 5".
           string str  = Localization.Localize("change_name_error " + Info.result);
           PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,str);
        }
	}
    
    /// <summary>
    /// Builds a fashion bag open request from the given item slot, with flag 1, partner id 1 and
    /// the local role id.
    /// </summary>
    private void SendFashionBoxUseRequest(GoodsInfo info)
    {
		PBMessage.GM_UseRequest data = new PBMessage.GM_UseRequest();
		data.m_GMID = info.Gmid;
		data.m_Grid = info.grid;
		data.flag = 1;
		data.m_PackID = info.packid;
		data.m_PartnerID = 1;
		data.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client != null) 
		{
			client.SendProtoBuf<PBMessage.GM_UseRequest>((int)GameMessage.GM_OPEN_FASHION_BAG_REQUEST,data);
		}
		else
		{
			Helper.Log("client is null");
		}
    }
    
	/// <summary>
	/// The reply has the same shape as a gift bag reply and is handled the same way as in
	/// ProcessGiftboxReturn.
	/// </summary>
	private void ProcessFashionBoxUseReturn(GTNetPacket packet)
    {
        PBMessage.GM_UseGiftBagResult info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseGiftBagResult>(packet);
        if(info.m_result != (int)ModuleResult.E_SUCESS)
        {
            ShowUsingResult(info.m_result);
            updateView("CloseWishGiftBoxWindow",null);
        }else
		{
			Type_Object itemobj;
			if( info.objects == null )
				return ;
            // If a gift box window was stored by ResultManager.OpenGiftCallback, the received
            // items go into that window. Otherwise the generic goods-received UI opens.
            GTWindow pwindow = giftboxmanager.GetInstance().Getwindow;
            if (pwindow != null)
            {
                updateView("updategiftboxgoods", info.objects);
            }
            else
            {
                GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(info.objects);
            }
			// Only the first received object decides which bag to refresh. HEAD through JACKDECO
			// refreshes clothes, WEAPON through RING refreshes equipment, and any other subkind
			// refreshes consumables. An empty list refreshes nothing.
			if(info.objects.Count > 0)
			{
				itemobj = Local_Type_Object.getInstance().GetObj((uint)info.objects[0].objectid);
				if(itemobj != null)
				{
					if (itemobj.m_subkind >= (int)TYPE_SUBKIND.TYPE_SUBKIND_HEAD && itemobj.m_subkind <= (int)TYPE_SUBKIND.TYPE_SUBKIND_JACKDECO)
					{
						updateviewbag(BagType.BT_Clothes);
					} 
					else if (itemobj.m_subkind >= (int)TYPE_SUBKIND.TYPE_SUBKIND_WEAPON && itemobj.m_subkind <= (int)TYPE_SUBKIND.TYPE_SUBKIND_RING)
					{
						updateviewbag(BagType.BT_Equip);
					}else
					{
						updateviewbag(BagType.BT_Consumable);
					}
				}
			}
        }
    }

    /// <summary>
    /// Sends a gift bag open request by type id and count; the count is cast to uint.
    /// </summary>
    private void SendGiftboxUseRequest(GoodsInfo info)
    {
        PBMessage.GM_RealUse data = new PBMessage.GM_RealUse();
        data.typeID = info.typeid;
        data.count = (uint)info.count;
       FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
        if (client != null) 
        {
            client.SendProtoBuf<PBMessage.GM_RealUse>((int)GameMessage.GM_OPEN_GIFTBAG_REQUEST, data);
        }
        else
        {
            Helper.Log("client is null");
        }
    }


    private void ProcessGiftboxReturn(GTNetPacket packet)
    {
        PBMessage.GM_UseGiftBagResult info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UseGiftBagResult>(packet);
        // On failure, the result text is shown and the view is told to close the wish gift box
        // window.
        if(info.m_result != (int)ModuleResult.E_SUCESS)
        {
            ShowUsingResult(info.m_result);
            updateView("CloseWishGiftBoxWindow",null);
        }else
		{
			Type_Object itemobj;
			if( info.objects == null )
				return ;
            // Getwindow is set by ResultManager.OpenGiftCallback when the gift box, fashion box or
            // wish box window opens.
            GTWindow pwindow = giftboxmanager.GetInstance().Getwindow;
            if (pwindow != null)
            {
                updateView("updategiftboxgoods", info.objects);
            }
            else
            {
                GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(info.objects);
            }
			if(info.objects.Count > 0)
			{
				itemobj = Local_Type_Object.getInstance().GetObj((uint)info.objects[0].objectid);
				if(itemobj != null)
				{
					if (itemobj.m_subkind >= (int)TYPE_SUBKIND.TYPE_SUBKIND_HEAD && itemobj.m_subkind <= (int)TYPE_SUBKIND.TYPE_SUBKIND_JACKDECO)
					{
						updateviewbag(BagType.BT_Clothes);
					} 
					else if (itemobj.m_subkind >= (int)TYPE_SUBKIND.TYPE_SUBKIND_WEAPON && itemobj.m_subkind <= (int)TYPE_SUBKIND.TYPE_SUBKIND_RING)
					{
						updateviewbag(BagType.BT_Equip);
					}else
					{
						updateviewbag(BagType.BT_Consumable);
					}
				}
			}
        }
    }

	/// <summary>
	/// The server names an item type to use. The client picks the first matching object in the
	/// consumable bag and sends a normal use request for it, with partner id 0. If no such object
	/// exists, nothing is sent.
	/// </summary>
	private void ProcessTaskGoodsUseRecieve(GTNetPacket packet)
	{
		PBMessage.GM_NotifyClinetUseItem objInfo = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyClinetUseItem>(packet);
		if(objInfo == null)
		{
			return;
		}		
		uint typeid = (uint)objInfo.typeid;
		Bag ComBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		if(ComBag != null)
		{
			BagObject bobject = ComBag.getObjectByTypeID(typeid);
			if(bobject != null)
			{
				PBMessage.GM_UseRequest sendobj = new PBMessage.GM_UseRequest();
				sendobj.m_GMID = bobject.GMID;
				sendobj.m_Grid = bobject.GetGrid();
				sendobj.m_PackID = (int)bobject.CurBagType;
				sendobj.m_PartnerID = 0;
				RequestUseItem(sendobj);
			}
		}
	}

	/// <summary>
	/// Pushes the bag of the given type to the view under "UpDateBag_Info". ResultManager also
	/// calls it by name through notifyfunction.
	/// </summary>
	private void updateviewbag(BagType bagtype)
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(bagtype);
		updateView("UpDateBag_Info",bag);
	}
	
	private void ShowUsingResult(int result)
	{
		// The result's enum name forms the localization key, so E_SUCESS becomes
		// "ModuleResult.E_SUCESS". A value with no enum member formats as its number, for example
		// "ModuleResult.999".
		string resultCode = ((ModuleResult)result).ToString();
		string showContent = Localization.Localize("ModuleResult."+resultCode);
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,showContent);
	}
	
}
