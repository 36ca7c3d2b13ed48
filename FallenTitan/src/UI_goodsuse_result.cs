/*
 * Maps server result codes for item use to client reactions. ResultManager is a lazily created
 * singleton whose constructor registers one or more callbacks per ModuleResult. notifyEvents runs
 * every callback registered for a code and then remembers the item as ObjInfo. The callbacks show
 * dialogs, open the wish, gift, fashion box or rename windows, or ask for a count. Several of them
 * then call back into the GoodsUse model by method name to send requests or refresh the bag.
 * OnClickedOk resends a use request for the remembered item when a confirmation dialog is
 * accepted. A separate table keyed by type id holds GoodsInfo objects for later lookup.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;
/// <summary>
/// Pairs a parameterless callback with a text string.
/// </summary>
public class EventsList
{
	public delegate void notifyEvent();
	public notifyEvent notify;
	public string text = string.Empty;
}
public class ResultManager
{
	/// <summary>
	/// Result code to handler list. A code with no entry makes notifyEvents return false.
	/// </summary>
	Dictionary<ModuleResult,List<ShowUseObjectNotifyFun>> list = new Dictionary<ModuleResult,List<ShowUseObjectNotifyFun>>();
	//存储物品TypeID对应GoodsInfo.用于驱动Model自动通知该物品的HandleMessProcess处理.登录即更新.动态增删.		
	Dictionary<int,GoodsInfo> goodsinfolist = new Dictionary<int, GoodsInfo>();	
	/// <summary>
	/// The GoodsInfo last passed to notifyEvents; OnClickedOk reads it when building its request.
	/// </summary>
	public GoodsInfo ObjInfo;	
	/// <summary>
	/// Holds the item between OpenSliverCountChooseUI and StartUseSliverCallback, so the count
	/// dialog's callback can read its type id.
	/// </summary>
	private GoodsInfo m_sliverinfo;
	private static ResultManager m_instance;
    /// <summary>
    /// Runs once, on the first GetInstance call, and fills the handler table through
    /// RegisterMessageFunction.
    /// </summary>
    public ResultManager()
	{
		ObjInfo = new GoodsInfo();
		m_sliverinfo = new GoodsInfo();
		RegisterMessageFunction();
	}
	
	public static ResultManager GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new ResultManager();
		}
		return m_instance;
	}
	
	/// <summary>
	/// E_NEED_COVER_ONE_BUFF and E_HIGH_RANK_BUFF_EXIST share one handler, so both show the
	/// buff-cover confirmation dialog.
	/// </summary>
	private void RegisterMessageFunction()
	{
		this.registerButtonClick(ModuleResult.E_USE_NAMECHANGE_CARD,this.OpenChangeNameCardUI);
		this.registerButtonClick(ModuleResult.E_NEED_COVER_ONE_BUFF,this.NEED_COVER_ONE_BUFF);
		this.registerButtonClick(ModuleResult.E_HIGH_RANK_BUFF_EXIST,this.NEED_COVER_ONE_BUFF);
        this.registerButtonClick(ModuleResult.E_NOT_LOW_TIRED_VALUE, this.NOT_LOW_TIRED_VALUE);
        this.registerButtonClick(ModuleResult.E_THREE_TIMES_TIRED_USED, this.THREE_TIMES_TIRED_USED);
        this.registerButtonClick(ModuleResult.E_ZERO_FAIL_TIMES, this.ZERO_FAIL_TIMES);
        this.registerButtonClick(ModuleResult.E_THE_PET_EXIST, this.THE_PET_EXIST);
        this.registerButtonClick(ModuleResult.E_THE_RIDE_EXIST, this.THE_RIDE_EXIST);
        this.registerButtonClick(ModuleResult.E_NAMECARD_IS_INCD, NAMECARD_IS_INCD);
		this.registerButtonClick(ModuleResult.E_SUCESS,this.Use_Item_Succese);
		this.registerButtonClick(ModuleResult.E_BAG_OPENING_BOX,this.UseGiftBox);
		this.registerButtonClick(ModuleResult.E_FASHION_BAG_OPENING_BOX,this.UseFashionBox);
		this.registerButtonClick(ModuleResult.E_WISHGIFT_OPENING_BOX,this.StartOpenWishBoxUI);
		this.registerButtonClick(ModuleResult.E_USE_SILAVER,this.OpenSliverCountChooseUI);
	}
	
	//该注册是为单次对话框制作的,需要自己控制是否注册和销毁.
	public void registerButtonClick(ModuleResult resultId,ShowUseObjectNotifyFun notify)
	{	
		List<ShowUseObjectNotifyFun> notifyList;
		// The first registration for a code creates its list. A delegate already in the list, by
		// delegate equality, is not added again.
		list.TryGetValue(resultId,out notifyList);
		if(notifyList == null)
		{
			notifyList = new List<ShowUseObjectNotifyFun>();
			notifyList.Add(notify);
			list.Add(resultId,notifyList);
		}else if(!notifyList.Contains(notify)){
			notifyList.Add(notify);
		}
	}
	
	/// <summary>
	/// Matches on the delegate's Method only. A delegate for the same method bound to another
	/// instance therefore also matches, and only the first match is removed. An emptied list stays
	/// in the table.
	/// </summary>
	public void unregisterButtonClick(ModuleResult resultId,ShowUseObjectNotifyFun notify)
	{
		List<ShowUseObjectNotifyFun> notifyList;
		list.TryGetValue(resultId,out notifyList);
		if(notifyList != null)
		{
			for(int i =0; i < notifyList.Count; i++)
			{
				ShowUseObjectNotifyFun node = notifyList[i];
				if(node.Method == notify.Method)
				{
					notifyList.Remove(node);
					break;
				}
			}
		}
	}


	/// <summary>
	/// 调用ResultManager的notifyEvents的时候先register当前物品信息.这样notifyEvents里面可以通过typeid获得GoodsInfo.
	/// </summary>
	/// <param name="typeid">Typeid.</param>
	/// <param name="Info">Info.</param>
	public void registerGoodsInfo(int typeid,GoodsInfo Info)
	{
		GoodsInfo Info2;
		goodsinfolist.TryGetValue(typeid,out Info2);
		//通常情况不会出现这样的情况.
		if(Info2 == null)
		{
			goodsinfolist.Add(typeid,Info);
		}else
		{
			goodsinfolist.Remove(typeid);
			goodsinfolist.Add(typeid,Info);
		}
	}
	/// <summary>
	/// Returns null when the type id was never registered.
	/// </summary>
	public GoodsInfo GetusegoodsInfoByTypeid(int typeid)
	{
		GoodsInfo sendInfo;
		goodsinfolist.TryGetValue(typeid,out sendInfo);
		if(sendInfo != null)
		{
			return sendInfo;
		}
		return null;
	}


	/// <summary>
	/// Returns true whenever a list exists for the code, even an empty one. Handlers run before
	/// ObjInfo is replaced, so while they run ObjInfo still holds the previous item.
	/// </summary>
	public bool notifyEvents(ModuleResult resultId,GoodsInfo info)
	{
		List<ShowUseObjectNotifyFun> notifyList;
		list.TryGetValue(resultId,out notifyList);

		if(notifyList == null)
		{
			return false;
		}

		for(int i =0; i< notifyList.Count;i++)
		{
			ShowUseObjectNotifyFun node = notifyList[i];
			node(info);
		}
		ObjInfo = info;
		return true;
	}



	/// <summary>
	/// Confirmation callback, set up by NEED_COVER_ONE_BUFF. On OK, it resends a use request built
	/// from ObjInfo's slot fields with flag 1, partner 0 and the local role id.
	/// </summary>
	void OnClickedOk(GTDialog dialog,GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{	
			GoodsInfo refObjInfo = GetInstance().ObjInfo;
			if(refObjInfo == null)
			return ;
			PBMessage.GM_UseRequest sendobj = new PBMessage.GM_UseRequest();
			sendobj.flag = 1;
			sendobj.m_Grid = refObjInfo.grid;
			sendobj.m_GMID = refObjInfo.Gmid;
			sendobj.m_PackID = refObjInfo.packid;
			sendobj.m_PartnerID = 0;
			sendobj.m_RoleID = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
			FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager ().GetClient (FallenTitan.FTClientManager.ClientId.Logic);
			if (client != null)
			{
				client.SendProtoBuf<PBMessage.GM_UseRequest>((int)GameMessage.GM_USE_ITEM_REQUEST, sendobj);
			}
		}
	}
	
	/// <summary>
	/// Looks up the name column of the row whose id is ID in the given table. It returns "error"
	/// for ID -1 or a missing row, and null if game.db cannot be opened. A null result joins into
	/// the callers' tags as an empty name.
	/// </summary>
	private string ReadBuffTypeTableforName(int ID,string tablename)
	{
		string InItemName = "error";
		if(ID == -1)
			return InItemName;
		LocalConifg local = LocalConifg.getInstance ();
		if (!local.open("game.db"))
		{
			Helper.LogError("open local game.db failed");
			return null;
		}		
		string str = "select * from "+tablename+" where id=" + ID;
		localItem item;
		if (local.getLocalItem(str,out item))
		{
			if (item.read ())
			{
				InItemName = item.getByColumnName("name","error");
				item.close();
			}
		}

		return InItemName;
	}
	
	/// <summary>
	/// Total count of this type across the consumable bag, or 0 when that bag is missing.
	/// </summary>
	private int GetGoodsCountFromBag(uint typeid)
	{
		int ritemcount = 0;
		Bag ComBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		if(ComBag != null)
		{
			ritemcount = ComBag.getAllcountBytypeid(typeid);
		}
		return ritemcount;
	}
	
	/// <summary>
	/// Opens the wish box window with a use count of 1. OpenGiftCallback then stores the window, so
	/// a later gift bag reply routes its items into it.
	/// </summary>
	private void StartOpenWishBoxUI(GoodsInfo info)
	{
		giftboxmanager.GetInstance().m_ObjInfo = info;
		giftboxmanager.GetInstance().SetGoodsUseTimes(1);
		string scene_name = "ui/scene_goods_use/wishbox/ui";
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, scene_name, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), this.OpenGiftCallback);
	}
	
	/// <summary>
	/// Opens the rename window as a sub-window, and closes the outfit window and the NPC shop
	/// window.
	/// </summary>
	private void OpenChangeNameCardUI(GoodsInfo info)
	{
	
		string scene_name = "ui/scene_goods_use/ChangeName/changename_ui";
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
       GTWindowManager.OpenWindow(scene, scene_name, GTWindow.WindowLayer.SubWindow, typeof(foropengoodswindow));
        //装备界面打开都需要关闭它
        Ui_Outfit_Cloth equip = Ui_Outfit_Cloth.getinstance();
        if (equip != null) equip.CloseWindow();
		NPCShop_DataManager.GetInstance().CloseNpcWindow();

     }

	//如果某物品Buff已经拥有.会出现Buff冲突.
	void NEED_COVER_ONE_BUFF(GoodsInfo info)
	{
		// The buff id comes from second_result. If the conversion throws, the id stays -1 and the
		// lookup runs with it.
		int buffid = -1;
		try
		{
			buffid = Convert.ToInt32(info.second_result);
		}
		catch(Exception e)
		{
			Helper.Log("buffid convert error!"+e.ToString());
		}
		PlayerBuff pb = PlayerBuffManage.GetInterface().GetDatabaseBuff(buffid);
		string str = string.Empty;
		if(pb != null)
		{
			// The buff name is wrapped in a yellow then white colour tag. When no buff is found,
			// the localized text is shown without formatting.
			str = "[FFFF00]["+ pb.m_buffName +"][FFFFFF]";
		}

		string desc = Localization.Localize("need_cover_one_buff");
		if(!string.IsNullOrEmpty(str))
		{
			desc = string.Format(desc,str);
		}
		GTDialogManager.DialogBox(desc, OnClickedOk);
	}
	
    /// <summary>
    /// The tired-value and fail-times handlers share one pattern: the item's name in colour tags,
    /// or "error" when the type is unknown, goes into a localized text shown in a dialog with no
    /// confirmation callback.
    /// </summary>
    void NOT_LOW_TIRED_VALUE(GoodsInfo info)
    {
        string st = Localization.Localize("use_notlow_tiredvalue");
        string typestr = "error";
        Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_obj != null)
        {
            typestr = "[FFFF00][" + type_obj.m_name + "][FFFFFF]";
        }
        st = string.Format(st, typestr);
        GTDialogManager.DialogBox(st);
    }

    void THREE_TIMES_TIRED_USED(GoodsInfo info)
    {
        string st = Localization.Localize("use_threetimes_tiredused");
        string typestr = "error";
        Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_obj != null)
        {
            typestr = "[FFFF00][" + type_obj.m_name + "][FFFFFF]";
        }
        st = string.Format(st, typestr);
        GTDialogManager.DialogBox(st);
    }

    void ZERO_FAIL_TIMES(GoodsInfo info)
    {
        string st = Localization.Localize("fall_times_is_zero");
        string typestr = "error";
        Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_obj != null)
        {
            typestr = "[FFFF00][" + type_obj.m_name + "][FFFFFF]";
        }
        st = string.Format(st, typestr);
        GTDialogManager.DialogBox(st);
    }

    void THE_PET_EXIST(GoodsInfo info)
    {
        string st = Localization.Localize("recieve_pet_exist");
        string typestr = "error";
        // second_result is used as a row id in type_pet. Unlike NEED_COVER_ONE_BUFF, this
        // conversion is not inside a try block.
        int buffid = Convert.ToInt32(info.second_result);
        typestr = "[FFFF00][" + ReadBuffTypeTableforName(buffid, "type_pet") + "][FFFFFF]";   
        st = string.Format(st, typestr);
        GTDialogManager.DialogBox(st);
    }

    void THE_RIDE_EXIST(GoodsInfo info)
    {
        string st = Localization.Localize("recieve_ride_exist");
        string typestr = "error";
        int buffid = Convert.ToInt32(info.second_result);
        typestr = "[FFFF00][" + ReadBuffTypeTableforName(buffid, "type_ride") + "][FFFFFF]";
        st = string.Format(st, typestr);
        GTDialogManager.DialogBox(st);
    }

    void NAMECARD_IS_INCD(GoodsInfo info)
    {
        // second_result is a time in seconds. Only span.Days is shown, so remaining hours are
        // dropped; for example, less than one full day shows 0.
        int time = Convert.ToInt32(info.second_result);
        TimeSpan span = MathOperation.SecondToTime(time);
        //如果大于一天,提示满足x天才可以改名.
        string surplusTime = "[FFFF00]["+span.Days + Localization.Localize("aday") + "][FFFFFF]" ;
        string st = Localization.Localize("use_item_namecard_incd");
        st = string.Format(st, surplusTime);
        GTDialogManager.DialogBox(st);
    }

	/// <summary>
	/// Shows the item type's use remark, or the generic localized text when the remark is empty. It
	/// then refreshes the consumable bag through the model and sends UseDrugBottle with the item's
	/// cooldown.
	/// </summary>
	void Use_Item_Succese(GoodsInfo info)
	{
		string remark = string.Empty;
		Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
		if(obj != null)
		{
			remark = obj.m_useremark;
		}
		if(remark == string.Empty)
		{
			remark = Localization.Localize("use_item_succese");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,remark);
		
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		if (model != null)
		{
			model.notifyfunction("updateviewbag",BagType.BT_Consumable);
		}
		// The cooldown is 0 for an unknown type and -1 for non-drug items. See
		// ReadGoodsuse_cdtime.
		int cdtime = ReadGoodsuse_cdtime(info.typeid);
		ClientEvent.singleton().sendEvent(EventId.UseDrugBottle,new UseDrugBottleEvent(cdtime,info.typeid));
	}
    
    /// <summary>
    /// Sets up fashionboxmanager the same way StartOpenWishBoxUI sets up giftboxmanager. The window
    /// it opens is still stored in giftboxmanager by OpenGiftCallback.
    /// </summary>
    void UseFashionBox(GoodsInfo info)
    {
        fashionboxmanager.GetInstance().m_ObjInfo = info;
        fashionboxmanager.GetInstance().SetGoodsUseTimes(1);
        string scene_name = "ui/scene_goods_use/fashion_box/ui";
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, scene_name, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), this.OpenGiftCallback);
    }
    
	void UseGiftBox(GoodsInfo info)
	{		
		giftboxmanager.GetInstance().m_ObjInfo = info;	
		// With more than one box in the bag, a split dialog lets the player choose up to that
		// many. With one or none, the window opens at once with a use count of 1. If the type is
		// unknown, no window opens.
		int gitembagcount =  GetGoodsCountFromBag((uint)info.typeid);
		if(gitembagcount > 1)
		{
			Type_Object itemobj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
			if(itemobj != null)
			{
				string icon = "icon/" + itemobj.m_objecticon;
				GTScene scene = FTCharacterManager.GetManager().GetScene();
	       		GTWindowManager.DialogBoxSplit(scene,icon,gitembagcount,false,GTDialog.DialogStyle.OKCancel,StartOpenGiftBoxUICallback);	
			}
		}else
		{
			giftboxmanager.GetInstance().SetGoodsUseTimes(1);
			StartOpenGiftBoxUI();
		}
	}
	
	void StartOpenGiftBoxUICallback(GTDialog dialog,GTDialog.Action action,object obj)
	{
		if(action == GTDialog.Action.OK)
		{
			// obj holds the count chosen in the split dialog.
			giftboxmanager.GetInstance().SetGoodsUseTimes( (int)obj);	
			StartOpenGiftBoxUI();		
		}
	}
	
	
	void StartOpenGiftBoxUI()
	{
		string scene_name = "ui/scene_goods_use/giftbox/ui";
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, scene_name, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), this.OpenGiftCallback);
	}
	
	void OpenGiftCallback(GTWindow win)
	{
		giftboxmanager.GetInstance().Getwindow = win;
	}
	
	/// <summary>
	/// Same split as UseGiftBox. With more than one in the bag the player picks a count; otherwise
	/// SendUseSliever is asked by name to send a count of 1.
	/// </summary>
	void OpenSliverCountChooseUI(GoodsInfo info)
	{
		//真实金币打开UI银币数量UI,输入银币数量,开始发送.
		//使用其他物品的时候没有候选使用数量列表,这里是因为现在每个物品最多只能用1个.
		
		m_sliverinfo = info;
		int sliverbagcount =  GetGoodsCountFromBag((uint)info.typeid);
		if(sliverbagcount > 1)
		{
			Type_Object itemobj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
			if(itemobj != null)
			{
				string icon = "icon/" + itemobj.m_objecticon;
				GTScene scene = FTCharacterManager.GetManager().GetScene();
	       		GTWindowManager.DialogBoxSplit(scene,icon,sliverbagcount,false,GTDialog.DialogStyle.OKCancel,StartUseSliverCallback);	
				
			}
		}else
		{
			BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
			if(model != null)
			{
				PBMessage.GM_RealUse _Use = new PBMessage.GM_RealUse();
				_Use.count = 1;
				_Use.typeID = m_sliverinfo.typeid;
				model.notifyfunction("SendUseSliever", _Use);
			}
		}
	}
	
	/// <summary>
	/// On OK, sends the chosen count for the item kept in m_sliverinfo.
	/// </summary>
	void StartUseSliverCallback(GTDialog dialog,GTDialog.Action action,object obj)
	{
		if(action == GTDialog.Action.OK)
		{
			int val = (int)obj;
			BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
			if(model != null)
			{
				PBMessage.GM_RealUse _Use = new PBMessage.GM_RealUse();
				_Use.count = (uint)val;
				_Use.typeID = m_sliverinfo.typeid;
				model.notifyfunction("SendUseSliever", _Use);
			}
		}
	}
	/// <summary>
	/// Reads the goods cd time.
	/// </summary>
	/// <returns>The goods cd time.</returns>
	/// <param name="typeid">Typeid.</param>
	public int ReadGoodsuse_cdtime(int typeid)
	{
		int time = 0;
		LocalConifg local = LocalConifg.getInstance();
		bool ok = local.open("game.db");
		if(!ok)
		{
			Helper.LogError("open local db failed");
		}
		
		localItem row = null;
		if(local.getLocalItem("type_item",(uint)typeid, out row))
		{
			if(row.read())
			{
				time = row.getByColumnName("cd_time",0);
				row.close();
			}
		}
		Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)typeid);
		if(obj == null)
		{
			return 0;
		}else if(obj.m_kind == (int)TYPE_KIND.TYPE_KIND_DRUG)
		{
			return time;
		}else
		{
			return -1;
		}
	}
}	

/// <summary>
/// A MonoBehaviour with empty Start and testscript bodies.
/// </summary>
public class UI_goodsuse_result : MonoBehaviour {
	void Start()
	{
		
	}
	void testscript(GoodsInfo info)
	{
	}
}
