/*
 * Runs the player's bag window. It fills a paged BagGridView from PlayerBagManager bags and local
 * table data, and opens the property, material or fashion dialog with a button set chosen from the
 * current tab and the clicked item. Start connects it to the bag, goods-use and NPC-shop models,
 * opens game.db and builds the equipment tab; the view names it registers with those models match
 * its own handlers, which switch tabs, refresh cells or track which windows are open. local_pack
 * holds the current tab and mClickItem the selected cell, and the dialog button handlers read
 * both, so a click must come before them. Other helpers compare equipment scores with worn items,
 * apply profession and level rules, unlock extra grids and fade panels in and out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Timers;
using ZalveFen;


/// <summary>
/// Meets the Controller contract through ReceiveCommnad, which takes a button-to-handler
/// dictionary; the same field is also rebuilt by the InitProperyDialogBtn builders each time an
/// equipment item is clicked.
/// </summary>
public class UiEvent_Bag : MonoBehaviour, Controller<Dictionary<FunctionButton,EventHandler>>, PropertyDialogController
{
	//interface property dialog button
	private Dictionary<FunctionButton,EventHandler> propDialogBtnDic;
	/// <summary>
	/// Button set last built for the material or fashion dialog; each InitClothDialog and
	/// InitMaterialDialog builder replaces it with a new dictionary, and SetMaterialDialog can
	/// overwrite it from outside.
	/// </summary>
	private Dictionary<FunctionButton,EventHandler> matDialogBtnDic;
	/// <summary>
	/// Unity creates MonoBehaviours itself, so the static reference is whichever UiEvent_Bag was
	/// constructed last; getintance simply returns that reference.
	/// </summary>
	public UiEvent_Bag(){m_Instaince=this;}
	/// <summary>
	/// Starts at DateTime.MinValue, so the first TidyGoods call always passes the two-second
	/// throttle.
	/// </summary>
	private DateTime Last_click_time;
	private static UiEvent_Bag m_Instaince = null;
	/// <summary>
	/// Tab identifiers that are cast straight to BagType when a bag is requested, so each value
	/// selects the BagType with the same number. The implicit members continue from outfit:
	/// material is 11, cloth 12, consum 13, duty 14.
	/// </summary>
	public enum Package
	{
		dressed = -1,
		outfit = 10,
		material,
		cloth,
		consum,
		duty,
		clothes = -2,
		enPackageChip = 19,
		storage = 100
	}
	public enum Operation
	{
		add_goods = 0,
		delete_goods,
		exchange_goods,
	}
	/// <summary>
	/// Ease curve for the PanelOutIn fades: it starts at 0 with an outgoing slope of 3 and ends
	/// flat at 1, so most of the alpha change happens early in the 0.5 second tween.
	/// </summary>
	static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	public delegate	void		EventHandlerBag();

	public 	event EventHandlerBag CloseWin;
	public delegate void OnDragitem(DragItem item);
	/// <summary>
	/// Single external drag listener; ReigisterMoveDragitem assigns rather than adds, so only the
	/// latest registrant hears drags, and onDragItem forwards every grid drag to it when it is set.
	/// </summary>
	public static OnDragitem drag_item;
	/// <summary>
	/// Tab currently shown; show_bag sets it, and the click, sale, tidy and unlock handlers read it
	/// to know which bag and pack id they act on.
	/// </summary>
	public Package local_pack;
	//显示对象容器
	public BagGridView m_View;
	/// <summary>
	/// True while the NPC shop reports itself open through getNpcOpenValue; onClickItem then offers
	/// the sale button instead of the equip or split/use buttons.
	/// </summary>
	private bool m_npc_open = false;
	
	//获得NPC是否开启了出售物品界面
	private bool m_isopenoutfit = false;
	private bool m_isopensale = false;
	public static void ReigisterMoveDragitem(OnDragitem del)
	{
		drag_item = del;
	}
	/// <summary>
	/// Last open state handed to BagGridView.SetIsOpen; show_bag and Show_bag_change reapply it on
	/// every rebuild, and each open-state handler and shortcuts overwrite it.
	/// </summary>
	private bool baggridview_mopen = false;
	/// <summary>
	/// Item from the latest drag; SetShortcutsCallback reads its UserData1 as the hotkey's type id,
	/// so a drag has to happen before that callback.
	/// </summary>
	private DragItem m_movedragitem = null;
	
	private Equip_Extra_Info m_equipextra;
	private string sale_name = null;
	private Transform m_Registered = null;
	/// <summary>
	/// Equipment window found next to the UI root; ReadEquipType uses its getoldEquipEffect to
	/// switch off the previous slot glow before lighting a new one.
	/// </summary>
	Ui_Outfit_Cloth find_outfit = null;
	#region MODEL

	private bag_info_model localmodel;
	private	BaseModel usemodel;
	private BaseModel npcmodel;

	#endregion
	/// <summary>
	/// Vertical scroll position saved by GetNowPosition just before a grid unlock, exposed through
	/// getbackposition.
	/// </summary>
	float Back_position = 0.0f;
	public float getbackposition
	{
		get { return Back_position; }
		set { Back_position = value; }
	}

	/// <summary>
	/// Number of rows in type_openpackage, counted by ReadForMaxbaggrid. Each unlock adds four
	/// grids and reads one row, so Click_LockedGrid caps unlocked grids at m_maxopencount*4 beyond
	/// FREE_BAGCOUNT.
	/// </summary>
	int m_maxopencount = 0;
	/// <summary>
	/// Grids the bag has without unlocking, set again to 48 in Awake. The unlock price row is
	/// (m_BagCount - FREE_BAGCOUNT)/LINE_COUNT + 1, so 48 grids read row 1 and 52 grids read row 2.
	/// </summary>
	int FREE_BAGCOUNT = 48;

	#region Shortcuts
	
	/// <summary>
	/// Currently selected cell; onClickItem sets it and lights its EffectTexture, and the dialog
	/// button handlers read its UserData1 as the object type and UserData2 as the GMID.
	/// </summary>
	DragItem mClickItem;
	public DragItem bagClickItem {
		get {
			return mClickItem;
		}
		set {
			mClickItem = value;
		}
	}
	
	#endregion
	/// <summary>
	/// Grids per row; a page holds LINE_COUNT*LINE_COUNT = 16 cells, which the page and cell-name
	/// arithmetic in show_bag and Show_bag_change relies on, while ShowAllScoreCompare writes 16
	/// directly.
	/// </summary>
	int LINE_COUNT = 4; 
	public static UiEvent_Bag getintance()
	{
		return m_Instaince;
	}

	
	private EventHandler CloseNpcShopWindowHandler = null;
	/// <summary>
	/// Scroll-view panel with its starting position and clip range, captured in Awake and restored
	/// by ShowPageUIToInit whenever a tab is clicked.
	/// </summary>
	UIPanel dragPanel;
	Vector3 panelInitPos = new Vector3();
	Vector4 panelInitRec = new Vector4();

	#region 分身、临时装备系统回执
	
	/// <summary>
	/// Working lists for DefaultFastSale: m_grids receives every equip-bag item and m_default the
	/// items judged weaker than what is worn, which SortForFastSale then removes from m_grids.
	/// </summary>
	private List<BagObject> m_grids;

	private List<BagObject> m_default;
	
	#endregion

	/// <summary>
	/// onFinished callback for the fade-out tweens that PanelOutIn adds, so a panel that has faded
	/// out is also deactivated.
	/// </summary>
	private static void OnPanelOutFinished(UITweener t)
	{
		t.gameObject.SetActive(false) ;
	}

	//初始化
	void Awake ()
	{
		//播放开启音效
		string filename = "uieffect/10001.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		Transform Panel;
		Panel = transform.Find("Panel bag_goods");
		//获取滚动视图
		if (m_View == null) {
			// The view is looked up only when none was assigned beforehand; if it still cannot be
			// found, Awake returns before dragPanel is set, and ShowPageUIToInit, run on every tab
			// click, needs dragPanel.
			m_View = transform.Find("Panel bag_goods/Panel/ScrollViewControl").GetComponent<BagGridView> ();
		}
		//如果没有滚动视图则报错
		if (m_View == null) {
			Helper.LogError("can not find xScrollVeiew in Child");
			return;
		}
		//获取滚动视图位置信息
		Transform scrollViewParent = transform.Find("Panel bag_goods/Panel/ScrollViewControl");

		if (scrollViewParent != null)
		{
			this.dragPanel = scrollViewParent.GetComponent<UIPanel>();
			// Remembers where the panel started and its clip range so ShowPageUIToInit can snap
			// back to the first page later.
			this.panelInitPos = scrollViewParent.localPosition;
			this.panelInitRec = this.dragPanel.clipRange;

		}


		//获得背包免费格子数目	
		FREE_BAGCOUNT = 48;
	}
	//显示主页面
	void Start ()
	{
		//创建Model
		InitModel();

		//加载背包静态标签
		InitStableLabel();

		//创建装备信息管理器
		m_equipextra = Equip_Extra_Info.getinstance();

		//加载并读取数据
		LoadDataFromDB ();
		// Runs after LoadDataFromDB has opened game.db; it fills m_maxopencount and passes it to
		// PlayerBagManager before the first show_bag.
		ReadForMaxbaggrid();
		//创建UI界面，初始显示为装备
		show_bag(Package.outfit);
		
		//向滚动视图添加回调函数
		m_View.ClickItemFuns += new BagGridView.onClickItem(onClickItem);
		// The grid's click and drag events are hooked only after the first show_bag, and from then
		// on they reach onClickItem and onDragItem.
		m_View.DragItemFuns	 += new BagGridView.onDragItem(onDragItem);

		//检查装备分解引导
		CheckResolveGuide();
	}
	//创建Model
	void InitModel()
	{
		//获取背包Model
		localmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
		// A missing model makes the method return before any RegisterViewObject call, so no model
		// is registered and this view gets none of the notifications below.
		if (localmodel == null)
		{
			Helper.LogError("bag_info_model is null");
			return;
		}
		//获取使用物品Model
		usemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		if (usemodel == null)
		{
			Helper.LogError("goods_use_model is null");
			return;
		}
		//获取商店Model
		npcmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
		if (npcmodel == null)
		{
			Helper.LogError("npc_shop_model is null ");
			return;
		}
		//注册background中装备原型发生变化时返回监听函数
		localmodel.RegisterViewObject("UpDateBag_Info",gameObject);
		//注册background中npc打开状态变化时返回监听函数
		localmodel.RegisterViewObject("getNpcOpenValue",gameObject);
		//注册background中时装打开状态变化时返回监听函数
		localmodel.RegisterViewObject("getOutfitOpenValue",gameObject);

		// Each name registered here and below matches a handler method of this class; the bag
		// model also receives the GetIfOpenOutfit notification right after its registrations.
		localmodel.RegisterViewObject("Show_bag_change",gameObject);

		//查询时装界面是否开启
		localmodel.notifyfunction ("GetIfOpenOutfit",null);

		//注册supply中物品使用原型发生变化返回监听函数
		usemodel.RegisterViewObject("UpDateBag_Info",gameObject);
		usemodel.RegisterViewObject("Show_bag_change",gameObject);

		// Only the shop model is registered for GetSaleOpenValue, while all three models are
		// registered for UpDateBag_Info and Show_bag_change.
		npcmodel.RegisterViewObject("GetSaleOpenValue",gameObject);
		npcmodel.RegisterViewObject("UpDateBag_Info",gameObject);
		npcmodel.RegisterViewObject("Show_bag_change",gameObject);
	}
	//获取固定标签控件并加载表格数据
	public void InitStableLabel()
	{
		// Tab labels come from localization keys, and the chip tab's red dot is set from
		// CheckBHasComposeEnough; Show_bag_change repeats the red-dot step after each refresh.
		Transform bagAllbk = gameObject.transform.Find("Panel bag_goods/Panel button_row/");
		//装备Tablabel控件
		UILabel outfit_label = bagAllbk.transform.Find("Checkbox outfit/Label").GetComponent<UILabel>();
		//时装Tablabel控件
		UILabel cloth_label = bagAllbk.transform.Find("Checkbox cloth/Label").GetComponent<UILabel>();
		//消耗材料Tablabel控件
		UILabel consume_label = bagAllbk.transform.Find("Checkbox consum/Label").GetComponent<UILabel>();
		//背包标签
		outfit_label.text = Localization.Localize("bag stable 1");
		cloth_label.text = Localization.Localize("bag stable 2");
		consume_label.text = Localization.Localize("bag stable 3");

		//装备碎片RedPoint控件
		UISprite redPoint = bagAllbk.transform.Find("Checkbox piece/icon").GetComponent<UISprite>() ;
		// The red dot shows when at least one chip stack already meets its compose or pet
		// requirement.
		bool blNeedShow =CheckBHasComposeEnough();
		redPoint.gameObject.SetActive(blNeedShow) ;

		// 一键整理按钮
		Transform TidyBtn = gameObject.transform.Find( "Panel bag_goods/Image Button tidy/Label" );
		if( TidyBtn != null )
		{
			UILabel labelTidy = TidyBtn.GetComponent<UILabel>();
			labelTidy.text = Localization.Localize( "bag stable 5" );
		}
	}

	public Package m_local_pack{get{return local_pack;}}
	//设置checkbox状态
	void MakeCheckboxPress(Package which_package)
	{
		string str = string.Empty;
		// Maps a tab to its checkbox name; dressed, clothes, enPackageChip, duty and storage leave
		// the string empty, so the lookup then targets the button_row itself.
		switch(which_package)
		{
		case Package.cloth:
			str = "Checkbox cloth";
			break;
		case Package.consum:
			str = "Checkbox consum";
			break;
		case Package.material:
			str = "Checkbox material";
			break;
		case Package.outfit:
			str = "Checkbox outfit";
			break;
		}
		Transform checkbox = gameObject.transform.Find("Panel bag_goods/Panel button_row/"+ str);
		UICheckbox pressbox = checkbox.GetComponent<UICheckbox>();
		// Pressing the checkbox from code keeps the highlighted tab in step with the bag that
		// UpDateBag_Info is about to show.
		if (pressbox != null)
			pressbox.ControlPressed();
	}

	//对外提供回调函数，外部自行定义该事件
	void onDragItem(DragItem item)
	{
		// Stored before forwarding so SetShortcutsCallback can later bind the dragged item to a
		// hotkey.
		m_movedragitem = item;

		//添加拖动处理函数
		if (drag_item!=null)
		{
			drag_item(item);
		}
	}
	//添加点击处理函数
	void onClickItem(DragItem item)
	{
		// A null click is logged and ignored, leaving the previous selection lit.
		if (item == null) {
			Helper.LogError("the item you choosed is null");
			return;
		}
		//如果之前选中过物体，则取消选中状态
		if (mClickItem!=null)
		{
			// The old cell's highlight is turned off first, so only one cell glows at a time.
			GameObject objeffect = mClickItem.gameObject.transform.Find("EffectTexture").gameObject;
			if(objeffect == null)
			{
				return;
			}
			objeffect.SetActive(false);
		}
		
		mClickItem = item;
		
		GameObject tmpobj = mClickItem.gameObject.transform.Find("EffectTexture").gameObject;
		if(tmpobj == null)
		{
			return;
		}
		tmpobj.SetActive(true);

		//获得穿戴信息
		StartCoroutine(ReadEquipType(mClickItem.UserData1));
		ShowProperyDialog dialog = ShowProperyDialog.getInstance();
		ShowMaterialProperyDialog matDialog = ShowMaterialProperyDialog.getInstance();
		ShowClothPropertyDialog clothDialog = ShowClothPropertyDialog.getInstance();
		
		// Equipment tab: a sealed item (seal 1) gets the sale button while the shop is open and
		// the seal buttons otherwise; an unsealed item gets sale in the shop and compare, equip
		// and enhance outside it.
		if (local_pack == Package.outfit)
		{
			Bag curbag=PlayerBagManager.getInstance().getBagByType((BagType)(local_pack));
			if(curbag!=null)
			{
				BagObject object_bag=curbag.getObjectByGMID(item.UserData2);
				ShowProperyDialog.pos =Vector3.zero;

				if(object_bag.seal==1)
				{
					if(m_npc_open==true)
					{
						dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,item.UserData2, InitProperyDialogBtnForSale(), false, true);
					}
					else
					{
						dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,item.UserData2, InitProperyDialogBtnForSeal(), false, true);
					}
				}				
				else if(m_npc_open==true)
				{
					dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,item.UserData2, InitProperyDialogBtnForSale(), false, true);
				}
				else
				{
					dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,item.UserData2, InitProperyDialogBtn(), false, true);
				}
			}


		}
		else if(local_pack == Package.cloth)
		{
			// Fashion tab, timed by seconds since the Unix epoch: IndateTime 0 gives only the
			// equip button, a time already passed gives only the sale button wired to
			// SaleOutdataCloth, and a later time gives equip. For example IndateTime 1000 with
			// currentime 2000 counts as passed.
			int currentime =ConvertDateTimeInt(System.DateTime.Now);

			Bag curbag=PlayerBagManager.getInstance().getBagByType((BagType)(local_pack));
			BagObject object_bag=curbag.getObjectByGMID(item.UserData2);
			ShowClothPropertyDialog.pos = Vector3.zero;

			if(object_bag.IndateTime==0)
			{
				clothDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(false, true,true));

			}
			else if(currentime>object_bag.IndateTime)
			{
				clothDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(true, false,false));
			}
			else
			{
				clothDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(false, false,true));
			}

		}
		else
		{
			bool usevisable = false;
			bool splitvisable = false;
			bool deletevisable = false;
			
			Bag curbag=PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
			BagObject object_bag=curbag.getObjectByGMID (mClickItem.UserData2);
			
			// Split needs more than one item in the stack and is never offered on the chip tab; a
			// stack of 1 or any chip hides it.
			splitvisable = object_bag.Count > 1 && local_pack != Package.enPackageChip ;
			// Use appears for immediate-use goods or, failing that, when type_objectuseguid has a
			// row for the object type; the table handle is closed only when one was returned.
			if (ShowMaterialPropery.IsImmediateUseGood((uint)(mClickItem.UserData1)))
			{
				usevisable = true;
			}
			else
			{
				string itemSql= "select * from type_objectuseguid where objectid = {0}";
				localItem copy_table;
				LocalConifg.getInstance().getLocalItem(string.Format(itemSql,mClickItem.UserData1), out copy_table);
				if (copy_table!=null)
				{
					if (copy_table.read())
					{
						usevisable = true;
					}
					copy_table.close();
				}
			}
			
			// Every item except the VictoryMedal type gets the drop button.
			if (Convert.ToUInt32(StableGoodsId.VictoryMedal) == object_bag.ObjetType)
			{
				deletevisable = false;
			}
			else 
			{
				deletevisable = true;
			}
			//碎片界面
			if(local_pack == Package.enPackageChip)
			{
				// The type code is the two decimal digits above the lowest five: ObjetType 9512345
				// gives 9512345/100000 = 95 and 95 % 100 = 95, which picks the compose button; 96
				// goes to the rob button, 97 is a pet chip, and any other code shows nullBtn.
				// CheckBHasComposeEnough splits the id the same way.
				uint ptype                      = (object_bag.ObjetType / 100000) % 100;
				FunctionButton shortcutButton   = FunctionButton.GotoRobBtn ;
				if(ptype == 95)
				{
					shortcutButton = FunctionButton.ComposeEquipBtn ;
				}
				else if(ptype == 96 )
				{
					shortcutButton = FunctionButton.GotoRobBtn ;
				}
				else if(ptype == 97 )
				{
					bool blHasDeployed = PetInfoManager.GetInstance().HaveThisPet((int)object_bag.ObjetType);
					// For a pet chip, the button goes to the pet window to upgrade the pet if it is already
					// held, and to get it if it is not.
					shortcutButton = blHasDeployed?FunctionButton.GotoPatBtnUpgrade:FunctionButton.GotoPatBtn;		
				}
				else
				{
					shortcutButton = FunctionButton.nullBtn ;
				}
				matDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitMaterialDialogBtnShow(shortcutButton));
			}
			else
			{
				//商店中选中材料
				if(m_npc_open==true)
				{
					// In the shop every material shows only the sale button; this builder rewrites
					// propDialogBtnDic, not matDialogBtnDic.
					matDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitProperyDialogBtnForSale());
				}
				else
				{
					matDialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2,InitMaterialDialogBtnForSplitUse(usevisable,splitvisable,deletevisable));

				}

			}



			ShowMaterialProperyDialog.pos =Vector3.zero;
			
			
		}
	}
	
	/// <summary>
	/// Seconds between the given time and the Unix epoch converted to local time; for DateTime.Now
	/// this gives the Unix-seconds count that onClickItem compares IndateTime with.
	/// </summary>
	int ConvertDateTimeInt(System.DateTime time)  
	{  
		System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));  
		return (int)(time - startTime).TotalSeconds;  
	} 
	/// <summary>
	/// Lights the equipment window's glow for the clicked item's slot when the player can wear it,
	/// and turns it off otherwise. A negative type id stops at once, and when rows repeat, the last
	/// row read wins.
	/// </summary>
	IEnumerator ReadEquipType(int typeId)
	{
		bool isPutOn=false;
		int equipPlace = -1;	//装备类型ID
		int equipLevel = 0;		//穿戴等级
		int equipProfession = -1;		//职业
		
		if (typeId < 0)
		{
			//装备类型无效不读数据库
			yield break;
		}
		
		//查询数据
		String sql = "select * from type_equip where id = " + typeId + ";";
		localItem copy_table;
		LocalConifg.getInstance().getLocalItem(sql,out copy_table);
		while (copy_table != null && copy_table.read () )
		{
			// Profession and slot come from type_equip; if it has no row, profession stays -1 and
			// the slot stays -1, so the glow lookup then searches for effect_-1.
			equipProfession 	= copy_table.getByColumnName("profession",-2);
			equipPlace			= copy_table.getByColumnName("equipplace",-1);
		}
		
		String sql_obj = "select * from type_object where id = " + typeId + ";";
		LocalConifg.getInstance().getLocalItem(sql_obj,out copy_table);
		while (copy_table != null && copy_table.read () )
		{
			// If type_object has no row, equipLevel stays 0. The item counts as wearable when the
			// player's level is at least equipLevel and the profession equals the player's or is
			// -1; level 30 against usedlevel 35 leaves isPutOn false.
			equipLevel		= copy_table.getByColumnName("usedlevel",100);
		}
		
		//等级限制
		if (FallenTitan.FTPlayerLocal.roleInfo.m_Level >= equipLevel)
		{
			//职业检查
			if(FallenTitan.FTPlayerLocal.roleInfo.m_profession == equipProfession
			   || equipProfession == -1)
			{
				//可以穿戴显示光效，否则不显示
				isPutOn = true ;
			}
		}
		
		copy_table.close();
		
		//加载已经穿戴装备的光效
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		// The search starts at the UI root's parent to reach the outfit window; when it is absent
		// the glow step is skipped.
		find_outfit = root.gameObject.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();

		if (find_outfit == null)
		{
			yield break;
		}
		
		if (isPutOn)
		{
			//关闭之前的装备光效
			if(find_outfit.getoldEquipEffect != null)
			{
				find_outfit.getoldEquipEffect.SetActive(false);
			}
			// Effect objects are named effect_ plus the equip slot, and the one lit is stored back
			// so the next click can turn it off.
			Transform effect_go = find_outfit.transform.Find ("Camera/Anchor/Panel outfit/Panel/Effect/effect_"+equipPlace);
			if (effect_go == null)
			{
				yield break;
			}
			effect_go.gameObject.SetActive(true);
			find_outfit.getoldEquipEffect = effect_go.gameObject;
		}
		else
		{
			if(find_outfit.getoldEquipEffect != null)
			{
				find_outfit.getoldEquipEffect.SetActive(false);
			}
		}
		
		yield return null;
	}
	//读取本地数据库
	bool LoadDataFromDB()
	{
		// Opens the local game.db that every LocalConifg lookup here reads; a failure is only
		// logged, and Start does not check the result.
		bool _flag = LocalConifg.getInstance().open ("game.db");
		if(!_flag ) 
		{
			Helper.LogError("open database failed");
		}
		return _flag;
	}

	//显示装备界面
	public void show_outfit(GameObject btn_obj)
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		// Coming from another tab closes all three dialogs and rebuilds the grid; clicking the
		// current tab only resets the scroll through NormalForClickBagColumn.
		if(local_pack != Package.outfit)
		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowMaterialProperyDialog.getInstance().close();
			ShowClothPropertyDialog.getInstance().close();
			show_bag(Package.outfit);
		}
		NormalForClickBagColumn(Package.outfit);
	}
	//显示消耗材料
	void show_consum()
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		// Unlike the other tab handlers there is no current-tab check, so this always closes the
		// dialogs and rebuilds the consumables grid.
		StartCoroutine(AudioManager.singleton().playEff(filename));

		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowMaterialProperyDialog.getInstance().close();
			ShowClothPropertyDialog.getInstance().close();
			show_bag(Package.consum);
		}
		NormalForClickBagColumn(Package.consum);
	}
	//显示时装界面
	void show_cloth(GameObject btn_obj)
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		if(local_pack != Package.cloth)
		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowMaterialProperyDialog.getInstance().close();
			show_bag(Package.cloth);
		}
		NormalForClickBagColumn(Package.cloth);
	}

	//显示碎片界面
	void show_Piece(GameObject btn_obj)
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));
		
		if(local_pack != Package.enPackageChip)
		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowMaterialProperyDialog.getInstance().close();
			show_bag(Package.enPackageChip);
		}
		NormalForClickBagColumn(Package.enPackageChip);
	}

	//显示职务界面
	void show_duty(GameObject btn_obj)
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		if(local_pack != Package.duty)
		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowClothPropertyDialog.getInstance().close();
			ShowMaterialProperyDialog.getInstance().close();
			show_bag(Package.duty);
		}
		NormalForClickBagColumn(Package.duty);
	}
	//显示材料界面
	void show_material(GameObject btn_obj)
	{
		//播放开启音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		if(local_pack != Package.material)
		{
			//let the diaglog close
			ClosePropertyDialog(null);
			ShowClothPropertyDialog.getInstance().close();
			ShowMaterialProperyDialog.getInstance().close();
			show_bag(Package.material);
		}
		NormalForClickBagColumn(Package.material);
	}

	/// <summary>
	/// Runs on every tab click, including the current tab, so the grid always returns to its first
	/// page.
	/// </summary>
	private void NormalForClickBagColumn(Package package)
	{
		ShowPageUIToInit();
		BackToPage1(package);
	}

	/// <summary>
	/// Destroying the SpringPanel stops any scroll spring still moving; then the saved y position
	/// and clip range are restored while the current x and z stay.
	/// </summary>
	private void ShowPageUIToInit()
	{
		SpringPanel sp=this.dragPanel.transform.GetComponent<SpringPanel>();
		if(sp!=null)
		{
			Destroy(sp);
		}

		float value_x=this.dragPanel.transform.localPosition.x;
		float value_z=this.dragPanel.transform.localPosition.z;

		Vector3 value=this.dragPanel.transform.localPosition;
		Vector4 init_value=this.panelInitRec;
		
		value.Set(value_x,panelInitPos.y,value_z);
		init_value.Set(init_value.x,init_value.y,init_value.z,init_value.w);
		this.dragPanel.transform.localPosition = value;
		this.dragPanel.clipRange = init_value;
	}
	private void BackToPage1(Package package)
	{
	}
	
	#region Message Process
	/// <summary>
	/// Model notification for a changed bag: it presses that bag's tab and rebuilds the grid for
	/// it, so the view follows whichever bag changed.
	/// </summary>
	void UpDateBag_Info(Bag bag)
	{
		MakeCheckboxPress((Package)bag.Type);
		BackToPage1((Package)bag.Type);
		show_bag((Package)bag.Type);
	}
	#endregion

	/// <summary>
	/// Full rebuild of one tab: records it in local_pack, sizes the view, works out the page count,
	/// prices the next locked row and inserts a drag item for every filled grid. An unknown bag
	/// type logs and returns with local_pack already changed.
	/// </summary>
	void show_bag(Package package)
	{		
		local_pack = package;
		
		Bag show_bag = PlayerBagManager.getInstance ().getBagByType ((BagType)(local_pack));
		if (show_bag == null) {
			Helper.LogError ("Bag Error !");
			return;
		}

		//设定ScrollView中bag数量
		m_View.m_BagCount = (int)show_bag.GridCount;
		
		//开启未开启格子	
		m_View.SetIsOpen (baggridview_mopen);

		int itemradix= LINE_COUNT * LINE_COUNT;
		
		
		int maxBagCount = (int)show_bag.GridCount;
		int nNewPageCount = 0;
		// Rounds up to whole 16-cell pages: 50 grids give 50/16 + 1 = 4 pages, and 48 grids give
		// exactly 3.
		if(maxBagCount % itemradix == 0)
		{
			nNewPageCount = maxBagCount / itemradix ;
		}
		else
		{
			nNewPageCount = maxBagCount / itemradix + 1;
		}
		m_View.changePageCount(nNewPageCount);
		
		//初始添加显示对象
		Transform bag = transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");

		Transform add_lockedGrid = m_View.transform.Find ("ScrollPanelParent/SampleScrollPanel " + (nNewPageCount - 1));
		if (add_lockedGrid != null) 
		{
			// The locked row sits on the last page just after the used rows: 48 grids over 3 pages
			// give (48 - 32)/4 = 4, so the lookup is grid(Clone)_4_0 on SampleScrollPanel 2.
			Transform find_lockedGrid = add_lockedGrid.transform.Find ("grid(Clone)_"+ ((show_bag.GridCount - (nNewPageCount - 1) * itemradix)/LINE_COUNT) + "_0");
			if(find_lockedGrid != null)
			{
				Transform find_price = find_lockedGrid.transform.Find("lock/Label money");
				// Price row for the next unlock; cost and costtype stay 0 when no row is read.
				int bag_opencount = (m_View.m_BagCount - FREE_BAGCOUNT)/LINE_COUNT +1;
				localItem copy_table;
				bool found=LocalConifg.getInstance().getLocalItem("type_openpackage", (uint)bag_opencount, "rows", out copy_table);
				int money_count = 0;
				int money_type = 0;
				if (found && (copy_table != null) && (copy_table.read ()))
				{
					money_count 	= copy_table.getByColumnName("cost",0);
					money_type 		= copy_table.getByColumnName("costtype",0);
				}
				copy_table.close ();
				
				UILabel label_money = find_price.GetComponent<UILabel>();
				if(label_money != null)
				{
					label_money.text = money_count.ToString();
				}
				
				Transform find_icon = find_lockedGrid.transform.Find("lock/Sprite (jinbi)");
				if(find_icon != null)
				{
					UISprite sprite = find_icon.GetComponent<UISprite>();
					// costtype 0 picks one currency icon and any other value the other.
					if(0 == money_type)
					{
						sprite.spriteName = "icon_5";
					}
					else
					{
						sprite.spriteName = "icon_4";
					}
				}
					
				NewGuidelines bagAdd=NewGuidelines.NG_Bag;
				bool isbagAdd=Guide_Model.GetHasGuide(bagAdd);
				// Shows the bag-expansion guide on the locked row's guide anchor while that guide
				// is still pending.
				if(isbagAdd)
				{
					Transform trans_addbag=find_lockedGrid.transform.Find("lock/SystemGuide/1");
					GuideManage.GetInterface().ShowGuide(bagAdd,trans_addbag , Vector3.zero);
				}
			}
		}

		if(show_bag != null)
		{
			for (int index = 0; index < show_bag.GridCount; ++index)
			{
				BagObject bag_grid=show_bag.getGridByIndex(index);
				if(bag_grid == null)
				{
					continue;
				}
				
				//添加物品显示区
				uint objid = bag_grid.ObjetType;
				Local_Type_Object loc_type_object = Local_Type_Object.getInstance();
				Type_Object instance_object  = loc_type_object.GetObj(objid);
				if (instance_object != null)
				{
					String pic_text = "icon/"+loc_type_object.GetObj(objid).m_objecticon;
					m_View.InsertDragItem((uint)index, pic_text, (int)bag_grid.ObjetType,bag_grid.GMID,Convert.ToInt32(bag_grid.CurBagType),bag_grid.Count);
				}
				else
				{
					// Items without a type_object entry still get a cell, using an icon path built
					// from the raw type id.
					String pic_text = "icon/" + objid.ToString();
					m_View.InsertDragItem((uint)index,pic_text,(int)bag_grid.ObjetType,bag_grid.GMID,Convert.ToInt32(bag_grid.CurBagType),bag_grid.Count);
				}
				// Maps a grid index to its page and cell: index 21 is page 1, cell 5 (21/16 and
				// 21%16).
				int page_count = index / itemradix;
				int current_index = index % itemradix;
				Transform object_drag = bag.transform.Find("SampleScrollPanel "+page_count +"/dragobject "+current_index);
				
				AddSpriteForItem(bag_grid,object_drag);
			}
		}
	}
	//刷新数据
	void Show_bag_change()
	{
		// Incremental refresh of the current tab: walks every grid, removes cells that became
		// empty, inserts new ones, rewrites cells whose type, GMID, bag type or count changed, and
		// otherwise only redoes the score comparison. Unlike show_bag it does not recompute the
		// page count.
		Bag show_bag = PlayerBagManager.getInstance ().getBagByType ((BagType)(local_pack));
		if (show_bag == null)
		{
			Helper.LogError ("Bag Error !");
			return;
		}
		
		//设定ScrollView中bag数量
		m_View.m_BagCount = (int)show_bag.GridCount;
		
		//开启未开启格子	
		m_View.SetIsOpen (baggridview_mopen);		
		
		int itemradix= LINE_COUNT * LINE_COUNT;
		
		//初始添加显示对象
		Transform bag = transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
		
		if(show_bag != null)
		{
			for (int index = 0; index < show_bag.GridCount; ++index)
			{
				int current_page = index / itemradix ;
				int current_index = index % itemradix;
				Transform object_drag = bag.transform.Find("SampleScrollPanel "+current_page +"/dragobject "+current_index);
				BagObject cell = show_bag.getGridByIndex(index);
				if(cell == null)
				{
					if(object_drag == null)
					{
						continue;
					}
					// DestroyImmediate removes the cell within the same frame, so a later Find for
					// that name returns null and the next refresh inserts the cell again.
					UnityEngine.MonoBehaviour.DestroyImmediate(object_drag.gameObject);
					continue;
				}
				
				//添加物品显示区
				uint objid = cell.ObjetType;
				Local_Type_Object loc_type_object = Local_Type_Object.getInstance();
				Type_Object instance_object  = loc_type_object.GetObj(objid);
				// Unlike show_bag, an unknown type id is logged here and the cell is left as it
				// was.
				if(instance_object == null)
				{
					Helper.LogError("your id can't find.check if the gamedb has changed");
					continue;
				}
				String pic_text = "icon/" + loc_type_object.GetObj(objid).m_objecticon;

				if(object_drag == null)
				{
					m_View.InsertDragItem((uint)index, pic_text, (int)cell.ObjetType,cell.GMID,Convert.ToInt32(cell.CurBagType),cell.Count);

					object_drag = bag.transform.Find("SampleScrollPanel "+current_page +"/dragobject "+current_index);
					AddSpriteForItem(cell,object_drag);

					#region 装备比较
					Transform tran_kuang = object_drag.transform.Find("Sprite kuang");
					Transform tran_label = object_drag.transform.Find("Label score");	
					Equip_Info copyinfo =new Equip_Info();
					// Only items with an Equip_Extra_Info entry get the up-arrow check, and a null
					// entry is logged.
					if(m_equipextra.m_equip_extra.TryGetValue(cell.GMID,out copyinfo))
					{
						if(copyinfo!=null)
						{
							CompareEquipScore(cell.GetEquipPlace,tran_kuang,copyinfo.grade,tran_label);
						}
						else
						{
							Helper.LogError("please check out ShowAllScoreCompare");
						}
					}

					#endregion
				}
				else
				{

					DragItem obj_drag = object_drag.GetComponent<DragItem>();
					// Any difference in the four stored values triggers ChangeDragItem and a fresh
					// AddSpriteForItem for that cell.
					if(obj_drag.UserData1 != cell.ObjetType || obj_drag.UserData2 != cell.GMID
					    || obj_drag.UserData3 != Convert.ToInt32(cell.CurBagType) || cell.Count != obj_drag.ObjectNumber)

					{
						m_View.ChangeDragItem((uint)index, pic_text, (int)cell.ObjetType,cell.GMID,Convert.ToInt32(cell.CurBagType),cell.Count);
						object_drag = bag.transform.Find("SampleScrollPanel "+current_page +"/dragobject "+current_index);
						AddSpriteForItem(cell,object_drag);
					}
					else
					{
						#region 装备比较
						Transform tran_kuang = object_drag.transform.Find("Sprite kuang");
						Transform tran_label = object_drag.transform.Find("Label score");	
						Equip_Info copyinfo =new Equip_Info();
						if(m_equipextra.m_equip_extra.TryGetValue(cell.GMID,out copyinfo))
						{
							if(copyinfo!=null)
							{
								CompareEquipScore(cell.GetEquipPlace,tran_kuang,copyinfo.grade,tran_label);
							}
							else
							{
								Helper.LogError("please check out ShowAllScoreCompare");
							}
						}
						#endregion
					}
				}
				
			}
		}
		
		// The decompose guide and the chip tab's red dot both depend on bag contents, so they are
		// checked again after every refresh.
		CheckResolveGuide();
		//装备分解界面	装备碎片Tab小红点刷新
		Transform bagAllbk = gameObject.transform.Find("Panel bag_goods/Panel button_row/");
		//装备碎片RedPoint控件
		UISprite redPoint = bagAllbk.transform.Find("Checkbox piece/icon").GetComponent<UISprite>() ;
		bool blNeedShow =CheckBHasComposeEnough();
		redPoint.gameObject.SetActive(blNeedShow) ;
	}

	
	void UnlockSUpdateBag()
	{
	}

	/// <summary>
	/// Sets a cell's overlays, first hiding the level-limit mark and the arrow frame. On the
	/// equipment tab an item the player's profession allows gets the score arrow and, if its used
	/// level is above the player's, the level-limit mark; the forge sprite and its label follow.
	/// Other tabs hide score, frame and forge.
	/// </summary>
	void AddSpriteForItem(BagObject bagobject,Transform find_dragobject)
	{
		uint objectid = bagobject.ObjetType;
		//通过type_object读取整个图片路径
		Local_Type_Object loc_type_object = Local_Type_Object.getInstance();		
		Type_Object instance_object = loc_type_object.GetObj(objectid);
		if(instance_object == null)
		{
			Helper.LogError("your id can't find.check if the gamedb has changed");
			return;
		}
		//查询装备类型表判断装备的类型(武器，饰品，首饰盒，衣服，裤子，鞋子)
		localItem copy_equip;
		//假如不是已经开启的衣服则为false
		bool iswhetheropen = true;
		Transform label_equip = find_dragobject.Find ("Label score");
		Transform kuang = find_dragobject.Find("Sprite kuang");
		Transform requirelevel = find_dragobject.Find ("level_limited");
		Transform forgetexture = find_dragobject.Find("Sprite forge");
		requirelevel.gameObject.SetActive (false);
		kuang.gameObject.SetActive (false);
		if(local_pack == Package.outfit)
		{
			// The type_equip row gives the slot (equipplace, left at 0 when no row is read) used
			// to find the worn item to compare with.
			LocalConifg.getInstance().getLocalItem("type_equip", objectid, out copy_equip);
			if(WhetherProfessionSuit(objectid))
			{
				iswhetheropen = true;
			}
			else
			{
				iswhetheropen = false;
			}
			
			
			if(iswhetheropen)
			{
				int nEquipType = 0;
				if(copy_equip !=null && copy_equip.read())
				{
					nEquipType = copy_equip.getByColumnName("equipplace",0);
				}
				copy_equip.close();
				
				Equip_Info useetinfo = new Equip_Info();
				int equip_score = 0;
				m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID,out useetinfo);
				if(useetinfo ==null)
				{
					Helper.LogError("please check Uievent_bag");
				}
				else
				{
					equip_score = useetinfo.grade;
				}

				CompareEquipScore(nEquipType,kuang,equip_score,label_equip);
			}
			if (iswhetheropen == true && instance_object.m_usedlevel > FallenTitan.FTPlayerLocal.roleInfo.m_Level)
			{
				requirelevel.gameObject.SetActive(true);
			}
			//装备铸炼添加
			Forge_Info forgelevel = Forge_Info.GetInstance();
			int levelvalue = forgelevel.GetForgeLevelByGmid(bagobject.GMID);
			// Forge level 3 shows the forge sprite tinted by ToColor of the item color and the
			// label "+3"; level 0 hides both, and the label is the same one the score code uses.
			if(levelvalue > 0)
			{
				forgetexture.gameObject.SetActive(true);
				UISprite sprite = forgetexture.GetComponent<UISprite>();
				sprite.color = ToColor(instance_object.m_color);
				//标签
				label_equip.gameObject.SetActive(true);
				UILabel label = label_equip.GetComponent<UILabel>();
				label.text = "+" + levelvalue.ToString();
			}
			else
			{
				forgetexture.gameObject.SetActive(false);
				//标签
				label_equip.gameObject.SetActive(false);
			}
		}
		else
		{
			label_equip.gameObject.SetActive(false);
			kuang.gameObject.SetActive(false);
			forgetexture.gameObject.SetActive(false);
		}
	}
	//向外提供接口刷新滚动视图
	void ShowAllScoreCompare(int place,int packid)
	{
		// Refreshes the arrow frames of bag packid for items that fit slot place; items the
		// profession rule rejects lose both frame and label. The cell lookup assumes 16 cells per
		// page.
		Transform bag = gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
		Bag show_bag = PlayerBagManager.getInstance ().getBagByType ((BagType)(packid));
		if(show_bag == null)
		{
			return;
		}

		for (int index = 0; index < show_bag.GridCount; ++index)
		{
			BagObject bag_grid = show_bag.getGridByIndex(index);
			if(bag_grid == null)
			{
				continue;
			}
			//添加物品显示区
			
			uint objid = bag_grid.ObjetType;
			
			int page_count = index / 16;
			int current_index = index % 16;
			Transform object_drag = bag.transform.Find("SampleScrollPanel "+page_count +"/dragobject "+current_index);
			Transform tran_kuang = object_drag.transform.Find("Sprite kuang");
			Transform tran_label = object_drag.transform.Find("Label score");	
			if(WhetherProfessionSuit(objid))
			{
				localItem copy_info;
				LocalConifg.getInstance().getLocalItem("type_equip", objid, out copy_info);
				if(copy_info !=null && copy_info.read())
				{
					int Equip_Place_EarRings = copy_info.getByColumnName("equipplace",0);
					if(Equip_Place_EarRings == place)
					{
						Equip_Info copyinfo =new Equip_Info();
						m_equipextra.m_equip_extra.TryGetValue(bag_grid.GMID,out copyinfo);
						if(copyinfo ==null)
						{
							Helper.LogError("please check out ShowAllScoreCompare");
						}
						else
						{
							CompareEquipScore(Equip_Place_EarRings,tran_kuang,copyinfo.grade,tran_label);
						}
					}
				}
				copy_info.close();
			}
			else
			{
				tran_kuang.gameObject.SetActive(false);
				tran_label.gameObject.SetActive(false);
			}

		}
	}
	//压底比较
	void CompareEquipScore(int local_place,Transform find_kuang,float local_socre ,Transform find_label)
	{
		// Shows the frame with sprite 112 when the worn item in slot local_place scores lower than
		// local_socre; an empty slot counts as 0, so any positive score shows it. Worn 300 against
		// 350 shows it, and 350 against 350 hides it.
		Bag equipbag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Dress);
		if(equipbag == null)
		{
			return;
		}
		BagObject tmp_object = equipbag.getGridByIndex(local_place);
		int value = 0;
		if(tmp_object != null)
		{
			value = m_equipextra.GetScoreByGmid(tmp_object.GMID);
		}

		//本地装备分数大于身上装备分数获取箭头标签
		if(value < local_socre)
		{
			if(find_kuang!=null)
			{
				find_kuang.gameObject.SetActive(true);
				
				UISprite sprite = find_kuang.GetComponent<UISprite>();
				sprite.spriteName = "112";
			}
		}
		else
		{
			if(find_kuang!=null)
			{
				find_kuang.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Static variant that returns worn score minus local_socre: worn 300 and bag 350 give -50, so
	/// a negative result means the bag item scores higher; an empty slot gives -local_socre.
	/// </summary>
	public static int CompareEquipScore(int local_place,int local_socre )
	{
		Bag equipbag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Dress);
		BagObject tmp_object = equipbag.getGridByIndex(local_place);
		int value = 0;
		if(tmp_object != null)
		{
			Equip_Info copyinfo =new Equip_Info();
			Equip_Extra_Info.getinstance().m_equip_extra.TryGetValue(tmp_object.GMID,out copyinfo);
			if(copyinfo ==null)
			{
				Helper.LogError("Please check out CompareEquipScore");
			}
			else
			{
				value = copyinfo.grade;
			}
			return (value - local_socre);
		}
		else
		{
			return 0 - local_socre;
		}
	}
	//整理时间间隔
	void TidyGoods()
	{
		// Throttle: a click within two seconds of the last accepted one only shows the prompt.
		// Clicks at 0 s and 1.5 s send once, and a third at 2.5 s sends again.
		System.TimeSpan time = (System.DateTime.Now - Last_click_time);
		if(time.TotalSeconds > 2.0f)
		{
			Last_click_time = System.DateTime.Now;
			packobject m_packobject = new packobject();
			m_packobject.m_packid = Convert.ToInt32(local_pack);
			localmodel.notifyfunction("SendTidyMsg", m_packobject);
			
			//播放整理音效
			string filename = "uieffect/10003.mp3";
			StartCoroutine(AudioManager.singleton().playEff(filename));
		}
		else
		{
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("no tidy 0"));
		}
	}

	//穿戴装备
	void fashionEquip()
	{
		// The index sent is the clothes-bag grid that holds the selected GMID; after sendEquipMsg
		// the option panel fades out.
		Bag grid = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Clothes);
		int i = grid.getGridByGMID (mClickItem.UserData2);
		if(FallenTitan.FTFunctionClass.WhetherCanEquip((uint)(mClickItem.UserData1)))
		{
			localmodel.notifyfunction("sendEquipMsg", i);
			PanelOutIn("Panel option", false);
		}
	}
	//解锁铺交易格子点击事件
	void Click_LockedGrid(GameObject btn_obj)
	{
		//检查是否可以移动Bag
		Transform bag = transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
		// Only cells whose lock child is active can be unlocked.
		if(btn_obj.transform.Find("lock").gameObject.activeSelf == false)
		{
			return ;
		}
		
		// An x offset of the scroll parent that is not a multiple of 400 is treated as lying
		// between pages, and the click is ignored.
		if(Mathf.Abs(bag.transform.localPosition.x)%400.0f != 0.0f)
		{
			return;
		}

		//判断已开格位是否为最大格位
		if((m_View.m_BagCount - FREE_BAGCOUNT)>= (m_maxopencount*4))
		{
			// Reached once the extra grids cover four per table row, for example 40 extra grids
			// with 10 rows; the prompt then replaces the unlock dialog.
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("cost 6"));
			return;
		}
		
		//播放解锁格子音效
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		//格子开启确认信息
		localItem copy_table;
		// Uses the same price-row formula as show_bag: 52 grids read row (52 - 48)/4 + 1 = 2.
		int bag_count = (m_View.m_BagCount - FREE_BAGCOUNT)/LINE_COUNT+1;
		bool found = LocalConifg.getInstance().getLocalItem("type_openpackage", (uint)bag_count, "rows", out copy_table);
		int money_count = 0;
		int money_type = 0;
		if (found && (copy_table != null) && (copy_table.read ()))
		{
			money_count 	= copy_table.getByColumnName("cost",0);
			money_type 		= copy_table.getByColumnName("costtype",0);
		}
		string message_temp = string.Empty;
		// The message joins a localized prefix, the cost in a colour-tagged span, the localized
		// currency name for costtype and a localized suffix; SureOpenGrid handles the dialog's
		// answer.
		message_temp = Localization.Localize ("cost 1") + "[FFE400]" + money_count.ToString () + "[-]" + Localization.Localize ("cost type "+money_type) + Localization.Localize ("cost 3");
		GTDialogManager.DialogBox (  
		                           message_temp, 
		                           new GTDialog.Callback (SureOpenGrid));
	}

	//计算背包最大格数
	void ReadForMaxbaggrid()
	{
		// Counts every row; the total is the number of four-grid unlocks allowed and is also
		// stored through PlayerBagManager.setmaxbagcount.
		String sql = "select * from type_openpackage" ;
		localItem copy_table = null;
		bool found = LocalConifg.getInstance().getLocalItem(sql,out copy_table);
		if(found && copy_table!=null)
		{
			while(copy_table.read())
			{
				m_maxopencount++;
			}
		}
		PlayerBagManager.getInstance ().setmaxbagcount = m_maxopencount;
	}

	//确认开启格子信息
	void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
	{
		// Only OK sends the unlock request, always for four grids of the current tab, and
		// GetNowPosition is registered with the bag model before the request goes out.
		if (action == GTDialog.Action.OK)
		{
			packobject m_packobject = new packobject();
			m_packobject.m_packid = Convert.ToInt32(local_pack);
			m_packobject.m_Count = 4;
			localmodel.RegisterViewObject("GetNowPosition",gameObject);
			localmodel.notifyfunction("SendUnlockGrid", m_packobject);
		}
	}
	//得到解锁格子之前的格子数目
	void GetNowPosition()
	{
		// Saves the scroll parent's y so getbackposition can return the position from before the
		// unlock.
		Transform bag = m_View.transform.Find("ScrollPanelParent");
		Back_position = bag.transform.localPosition.y;
	}

	/// <summary>
	/// Whichever button was pressed, shows the no-recharge prompt and closes the bag.
	/// </summary>
	void SureRecharge(GTDialog dialog, GTDialog.Action action)
	{
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("no recharge"));
		close();
	}

	void shortcuts()
	{
		//先关闭推荐回购界面
		CloseTradeView();
		// Closes the outfit window and the NPC shop when they are open, then switches to the
		// consumables tab, presses its checkbox and opens the grid.
		if (m_isopenoutfit == true)
		{
			//查找到关闭调用
			UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
			find_outfit = root.gameObject.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();
			if (find_outfit != null)
			{
				find_outfit.CloseWindow();
			}
		}
		if(m_npc_open == true)
		{
			NPCShop_DataManager.GetInstance().CloseNpcWindow();
		}

		show_consum ();
		
		Transform checkbox = transform.Find("Panel bag_goods/Panel button_row/Checkbox consum");
		UICheckbox pressbox = checkbox.GetComponent<UICheckbox>();
		pressbox.ControlPressed();
		m_View.SetIsOpen(true);
		baggridview_mopen = true;
	}

	void FastSale(GameObject obj)
	{
		//播放打开界面声音
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		//检查快捷出售是否可以开启
		bool buttonState = UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIPDISCOMPOND);
		if (buttonState==true)
		{
			CloseTradeView();
			NPCShop_DataManager.GetInstance().CloseNpcWindow();

			if (m_isopenoutfit == true)
			{
				UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
				find_outfit = root.gameObject.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();
				if (find_outfit != null)
				{
					find_outfit.CloseWindow();
				}
			}
			UtilityDialogFactory.CloswAllDialog();
		}
	}

	void SureSaleList()
	{
		//播放打开界面声音
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));
		
		//确认出售当列表
		PanelOutIn("Panel fastsale",false);
	}

	public void CancelSale()
	{
		//播放打开界面声音
		string filename = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		//取消出售当列表
		Transform sale_ = gameObject.transform.Find ("Panel fastsale");
		// Hidden at once, without the fade that PanelOutIn would give.
		sale_.gameObject.SetActive(false);
	}

	void SureSale(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
		}
	}

	void CloseTradeView()
	{
	}
	public void CloseSale()
	{
		PanelOutIn("Panel bag_goods/Panel sale", false);
	}
	//关闭Property
	void details_return()
	{
		PanelOutIn("Panel option", false);
	}

	public void SetShortcutsCallback(int id)
	{
		HotKey msg = new HotKey();
		// Needs an earlier drag, since m_movedragitem stays null until onDragItem runs; the hotkey
		// carries the dragged type id and the key slot passed in.
		msg.typeid = m_movedragitem.UserData1;
		msg.keyposition = id;
		shortcuts_info_model shortcutsmodel = (shortcuts_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);
		shortcutsmodel.notifyfunction("SendHotKeyConsum", msg);
	}


	void closewindow()
	{
		// Before the bag closes, each window below its layer, except Base, has its UI camera's
		// event mask set to the MYUI layer.
		GTWindow pwindow = NGUITools.FindInParents<GTWindow>(gameObject);
		int bag_winlayer = Convert.ToInt32(pwindow.winLayer);
		if (FTSceneManager.GetManager() != null)
		{
			Transform scene_window = FTSceneManager.GetManager().getMainScene().transform;
			if (scene_window != null)
			{
				GTWindow[] result_window = scene_window.GetComponentsInChildren<GTWindow>(true);
				if(result_window != null)
				{
					foreach (GTWindow r_window in result_window)
					{
						if(Convert.ToInt32(r_window.winLayer) < bag_winlayer && r_window.winLayer != GTWindow.WindowLayer.Base)
						{
							Transform tran_camera = r_window.transform.Find("Camera");
							if(tran_camera != null)
							{
								UICamera ucamera = tran_camera.GetComponent<UICamera>();
								ucamera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MYUI);
							}
						}
					}
				}
			}
		}
					
		
		if (pwindow != null)
		{
			GTWindowManager.CloseWindow(ref pwindow);
		}
	}
	void ClosePropertyDialog(GameObject go)
	{
		ShowProperyDialog.getInstance().close();
	}

	/// <summary>
	/// Order: CloseWin listeners run first, then all three item dialogs close, the close sound
	/// plays and the window is closed through GTWindowManager.
	/// </summary>
	public void close()
	{
		if(CloseWin != null)
		{
			CloseWin();
		}

		//关闭属性查看窗口的开启
		ClosePropertyDialog(null);
		//关闭材料查看窗口的开启
		ShowMaterialProperyDialog.getInstance().close();

		//关闭时装查看窗口的开启
		ShowClothPropertyDialog.getInstance().close();

		//播放关闭背包界面声音
		string filename = "uieffect/10002.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filename));

		closewindow ();
	}

	/// <summary>
	/// Loads an item icon from the pak files into the given texture; the path is icon/ plus the
	/// object's m_objecticon.
	/// </summary>
	IEnumerator add_texture(int id, UITexture icon_texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance ();
		if (pFileManger == null) 
		{
			yield return 0;
		} 

		TextureHolder holder = new TextureHolder ();
		Local_Type_Object type_obj = Local_Type_Object.getInstance ();
		String icon_name = "icon/" + type_obj.GetObj((uint)id).m_objecticon;
		yield return StartCoroutine (pFileManger.getTextureFromPak (icon_name, holder) );
		icon_texture.mainTexture = holder.m_Texture;
	}

	/// <summary>
	/// Writes a label under Panel option by name; if any part of the path is absent, nothing
	/// happens.
	/// </summary>
	public void SetInfo(String txt, String labelname)
	{
		Transform find_object = gameObject.transform.Find ("Panel option/"+labelname);
		if(find_object == null)
		{
			return;
		}
		GameObject panel = find_object.gameObject;
		if(panel == null)
		{
			return ;
		}
		UILabel label = panel.GetComponent<UILabel>();
		if(label == null)
		{
			return;
		}
		label.text = txt;
	}
	/// <summary>
	/// Same as the overload above, for labels at Panel out_details/panel/line/label.
	/// </summary>
	void SetInfo(String txt,String panelname,String line,String labelname)
	{
		Transform details_root = gameObject.transform.Find ("Panel out_details/"+panelname+"/"+line+"/"+labelname);
		if(details_root == null)
		{
			return;
		}
		GameObject panel = details_root.gameObject;
		if (panel == null)
		{
			return;
		}
		UILabel label = panel.GetComponent<UILabel> ();
		if(label == null)
		{
			return;
		}
		label.text = txt;
	}

	/// <summary>
	/// Scales the frame to 73 by 73 and picks kuang-1 to kuang-5; a color outside 1 to 5 keeps the
	/// current sprite.
	/// </summary>
	void AddColor(Transform find_color,int color)
	{
		UISprite sprite = find_color.gameObject.GetComponent<UISprite>();
		find_color.transform.localScale = new Vector3 (73, 73, 1);
		if (color > 0 && color < 6)
		{
			sprite.spriteName = "kuang-" + color;
		}
	}
	//同系统决定装备是否可以穿戴
	bool WhetherOutfitCanEquip(uint id)
	{
		// Profession rule first: a profession other than -1 and the player's is still allowed when
		// the player's type_profession row has a professiontype equal to it. For an item level
		// above the player's, the equip buff is required and the gap must stay under 6: item 25
		// with player 20 passes with the buff, item 26 does not.
		localItem copy_equip;
		Local_Type_Object local_type_object = Local_Type_Object.getInstance();
		Type_Object equip_object = local_type_object.GetObj(id);
		LocalConifg.getInstance().getLocalItem("type_equip",id,out copy_equip);
		if(copy_equip != null && copy_equip.read())
		{
			int equip_profession = copy_equip.getByColumnName("profession", 0);
			if (equip_profession != -1 && equip_profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)
			{
				localItem copy_profession;
				LocalConifg.getInstance().getLocalItem("type_profession",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession),out copy_profession);

				if(copy_profession !=null && copy_profession.read())
				{
					if(copy_profession.getByColumnName("professiontype",0)!=equip_profession)
					{
						return false;
					}
				}
				copy_profession.close();
			}
		}
		copy_equip.close();

		//判断玩家穿戴装备等级
		if(equip_object != null)
		{
			int equip_level = equip_object.m_usedlevel;
			if(equip_level > FallenTitan.FTPlayerLocal.roleInfo.m_Level)
			{
				if (PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(SyviRio.CONSTANT.BUFF_EQUIP))==null) 
				{
					return false;
				}			
				if(equip_level - FallenTitan.FTPlayerLocal.roleInfo.m_Level<6)
				{
					return true;
				}
				return false;
			}		
			return false;
		}
		return true;
		
	}
	/// <summary>
	/// Profession-only check used by the overlay and score code: false only when the type_equip row
	/// names a profession other than -1 and other than the player's, and the player's
	/// professiontype differs too; missing rows count as suitable.
	/// </summary>
	public static bool WhetherProfessionSuit(uint id)
	{
		localItem copy_equip;
		LocalConifg.getInstance().getLocalItem("type_equip",id,out copy_equip);		
		if(copy_equip != null && copy_equip.read())
		{
			int equip_profession = copy_equip.getByColumnName("profession", 0);
			if (equip_profession != -1 && equip_profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)
			{			
				localItem copy_profession;
				LocalConifg.getInstance().getLocalItem("type_profession",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession),out copy_profession);	
				
				if(copy_profession !=null && copy_profession.read())
				{
					if(copy_profession.getByColumnName("professiontype",0)!=equip_profession)
					{
						return false;
					}
				}		
				copy_profession.close();
			}
		}
		copy_equip.close();
		return true;
	}
	/// <summary>
	/// Level rule with the equip buff: for an item level at or above the player's, the buff must be
	/// present and the gap must be under 6.
	/// </summary>
	bool WhetherLevelSuit(uint id)
	{
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		Type_Object t_object = local_object.GetObj(id);
		if(t_object != null)
		{
			int equip_level = t_object.m_usedlevel;
			if(equip_level>= FallenTitan.FTPlayerLocal.roleInfo.m_Level)
			{		
				if (PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(SyviRio.CONSTANT.BUFF_EQUIP))==null) 
				{
					return false;//判断等级buff
				}
				if(equip_level - FallenTitan.FTPlayerLocal.roleInfo.m_Level<6)
				{
					return true;
				}
				return false;
			}
		}
		return false;
	}
	/// <summary>
	/// Fashion version that reads type_fashion: the same profession rule, then any used level above
	/// the player's rejects the item, with no buff exception.
	/// </summary>
	bool WhetherClothCanEquip(uint id)
	{
		localItem copy_equip;
		Local_Type_Object local_type_object = Local_Type_Object.getInstance();
		Type_Object equip_object = local_type_object.GetObj(id);

		LocalConifg.getInstance().getLocalItem("type_fashion",id,out copy_equip);

		if(copy_equip != null && copy_equip.read())
		{
			int equip_profession = copy_equip.getByColumnName("profession", 0);
			if (equip_profession != -1 && equip_profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)
			{
				localItem copy_profession;
				LocalConifg.getInstance().getLocalItem("type_profession",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession),out copy_profession);

				if(copy_profession !=null && copy_profession.read())
				{
					if(copy_profession.getByColumnName("professiontype",0)!=equip_profession)
					{
						return false;
					}
				}
				copy_profession.close();
			}
		}

		copy_equip.close();

		//判断玩家穿戴装备等级
		if(equip_object != null)
		{
			int equip_level = equip_object.m_usedlevel;
			if(equip_level > FallenTitan.FTPlayerLocal.roleInfo.m_Level)
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Profession-only check for fashion, the same rule as WhetherProfessionSuit applied to
	/// type_fashion.
	/// </summary>
	bool WhetherClothSuit(uint id)
	{
		localItem copy_equip;
		LocalConifg.getInstance().getLocalItem("type_fashion",id,out copy_equip);		
		if(copy_equip != null && copy_equip.read())
		{
			int equip_profession = copy_equip.getByColumnName("profession", 0);
			if (equip_profession != -1 && equip_profession != FallenTitan.FTPlayerLocal.roleInfo.m_profession)
			{			
				localItem copy_profession;
				LocalConifg.getInstance().getLocalItem("type_profession",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_profession),out copy_profession);	
				
				if(copy_profession !=null && copy_profession.read())
				{
					if(copy_profession.getByColumnName("professiontype",0)!=equip_profession)
					{
						return false;
					}
				}		
				copy_profession.close();
			}
		}
		copy_equip.close();
		return true;
	}

	/// <summary>
	/// Fades a named panel out only when it is active and in only when it is inactive; other
	/// combinations do nothing. Every child UIPanel gets a fresh 0.5 second TweenAlpha with
	/// mTweenCurve, replacing any earlier tween.
	/// </summary>
	void PanelOutIn(string panelName, bool isIn)
	{		
		GameObject panel = gameObject.transform.Find(panelName).gameObject;
		if (panel == null)
		{
			return;
		}
		if (panel.activeSelf == true)
		{
			if (isIn == false)
			{
				UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel child in panels)
				{
					TweenAlpha tween = child.gameObject.GetComponent<TweenAlpha>();

					
					if(tween != null)
					{
						DestroyObject(tween);
					}
						tween = child.gameObject.AddComponent<TweenAlpha>();
					tween.from = 1;
					tween.to = 0;
					tween.duration = 0.5f;
					tween.animationCurve = mTweenCurve;
					// Only fade-outs deactivate their panels when they finish.
					tween.onFinished = OnPanelOutFinished;
					child.alpha = tween.from;
				}
			}
		}
		else
		{
			if(isIn)
			{
				UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel child in panels)
				{
					// Each child panel is activated before its tween starts from alpha 0.
					child.gameObject.SetActive(true);
					TweenAlpha tween = child.gameObject.GetComponent<TweenAlpha>();
					if(tween != null)
					{
						DestroyObject(tween);
					}
						tween = child.gameObject.AddComponent<TweenAlpha>();
					tween.from = 0.0f;
					tween.to = 1.0f;
					tween.duration = 0.5f;
					tween.animationCurve = mTweenCurve;
					child.alpha = tween.from;
				}
			}
		}
	}
	/// <summary>
	/// Controller entry point: replaces the property-dialog button set with the one passed in.
	/// </summary>
	public void ReceiveCommnad(Dictionary<FunctionButton, EventHandler> dicBtn)
	{
		//set interface property dialog button
		propDialogBtnDic = dicBtn;
	}
	
	public void SetMaterialDialog(Dictionary<FunctionButton, EventHandler> dicBtn)
	{
		matDialogBtnDic = dicBtn;		
	}
	
	/// <summary>
	/// Equipment dialog buttons: compare, equip wired to OnEquip, and enhance; a null handler adds
	/// the button with no callback from this class.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn()
	{
		propDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		propDialogBtnDic.Add(FunctionButton.compareBtn,null);
		propDialogBtnDic.Add(FunctionButton.equipBtn, OnEquip);
		propDialogBtnDic.Add(FunctionButton.enhanceBtn, null);
		return propDialogBtnDic;
	}

	/// <summary>
	/// Sealed equipment gets compare and unseal.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSeal()
	{
		propDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		propDialogBtnDic.Add(FunctionButton.compareBtn,null);
		propDialogBtnDic.Add(FunctionButton.unsealBtn, null);
		return propDialogBtnDic;
	}
	
	/// <summary>
	/// Shop mode: only the sale button, wired to FastsaleForsingle.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSale()
	{
		propDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		propDialogBtnDic.Add(FunctionButton.saleBtn, FastsaleForsingle);
		return propDialogBtnDic;
	}

	/// <summary>
	/// Sells the whole selected stack to the shop by sending its object type, pack id, grid, count,
	/// GMID and subkind; a GMID no longer in the bag is logged and nothing is sent.
	/// </summary>
	void FastsaleForsingle(GameObject btn_obj)
	{
		NpcShop_SellObjectPack pack = new NpcShop_SellObjectPack();
		pack.object_id = (uint)(mClickItem.UserData1);
		pack.pack_id = Convert.ToInt32(local_pack);
		
		
		Bag curbag=PlayerBagManager.getInstance().getBagByType((BagType)(local_pack));
		BagObject object_bag=curbag.getObjectByGMID (mClickItem.UserData2);
		
		if(object_bag ==null)
		{
			Helper.LogError("Sale Error ! .bagobject is not exist ");
			return ;
		}
		pack.grid_id = object_bag.GetGrid();
		pack.object_num = object_bag.Count;
		
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		Type_Object object_type = local_object.GetObj((uint)mClickItem.UserData1);
		
		pack.gm_id = mClickItem.UserData2;
		pack.subkind = object_type.m_subkind;
		
		NPCShop_Model npcshopmodel = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
		npcshopmodel.notifyfunction("RequestSellObject",pack);
	}

	public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSplit()
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		matDialogBtnDic.Add(FunctionButton.decomposeBtn, null);
		matDialogBtnDic.Add(FunctionButton.equipBtn, null);
		return matDialogBtnDic;
	}

	/// <summary>
	/// Adds the sale button, wired to SaleOutdataCloth, and the equip button according to their
	/// flags.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSaleDecompoEquip(bool sale,bool decompose,bool equip)
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		if(sale == true)
		{
			matDialogBtnDic.Add(FunctionButton.saleBtn, SaleOutdataCloth);
		}
		if(equip == true)
		{
			matDialogBtnDic.Add(FunctionButton.equipBtn, null);
		}
		
		return matDialogBtnDic;
		
	}

	/// <summary>
	/// Sends the selected fashion item's type and GMID for sale and closes the fashion dialog.
	/// </summary>
	void SaleOutdataCloth(GameObject btn_obj)
	{
		Calcuate msg = new Calcuate();
		msg.typeid = mClickItem.UserData1;
		msg.gmid = mClickItem.UserData2 ;
		localmodel.notifyfunction("SendSaleFashion",msg);
		ShowClothPropertyDialog.getInstance().close();
	}

	public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSale()
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		matDialogBtnDic.Add(FunctionButton.saleBtn, null);
		matDialogBtnDic.Add(FunctionButton.equipBtn, null);
		matDialogBtnDic.Add(FunctionButton.decomposeBtn, null);
		return matDialogBtnDic;
	}

	public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtn()
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		matDialogBtnDic.Add(FunctionButton.splitBtn, null);
		matDialogBtnDic.Add(FunctionButton.useBtn, null);
		return matDialogBtnDic;
	}
	/// <summary>
	/// One button, chosen by onClickItem from the chip's type code.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtnShow(FunctionButton useBtn )
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		matDialogBtnDic.Add(useBtn,null);
		return matDialogBtnDic;
	}
	/// <summary>
	/// Use, split and drop buttons, each added only when its flag is set; with all three false the
	/// set is empty.
	/// </summary>
	public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtnForSplitUse(bool use, bool split,bool delete)
	{
		matDialogBtnDic = new Dictionary <FunctionButton, EventHandler>();
		if(use == true)
		{
			matDialogBtnDic.Add(FunctionButton.useBtn, null);
		}
		if(split == true)
		{
			matDialogBtnDic.Add(FunctionButton.splitBtn, null);
		}
		if(delete == true)
		{
			matDialogBtnDic.Add(FunctionButton.loseBtn, null);
		}

		return matDialogBtnDic;
	}
	/// <summary>
	/// NPC-shop open state: on a change it opens or closes the grid and, when closing, resets the
	/// sale button background. The state and baggridview_mopen are stored either way, and the new
	/// state is returned.
	/// </summary>
	public	bool getNpcOpenValue(bool is_open)
	{
		if(m_npc_open != is_open)
		{
			m_View.SetIsOpen (is_open);

			//关闭出售物品界面
			if(is_open == false)
			{
				Transform fastsale_ = gameObject.transform.Find ("Panel bag_goods/Image Button sale");
				if(fastsale_ != null)
				{
					UISprite sprite_sale = fastsale_.transform.Find("Background").GetComponent<UISprite>();
					sprite_sale.spriteName = "normal";
				}
			}
		}
		{
			m_npc_open = is_open;
		}
		baggridview_mopen = is_open;
		return m_npc_open;
	}

	/// <summary>
	/// Same pattern for the outfit window, stored in m_isopenoutfit.
	/// </summary>
	public	void getOutfitOpenValue(bool is_open)
	{
		if(is_open != m_isopenoutfit)
		{
			m_View.SetIsOpen(is_open);
		}
			m_isopenoutfit = is_open;
		baggridview_mopen = is_open;
	}
	/// <summary>
	/// Same pattern for the shop's sale view, stored in m_isopensale.
	/// </summary>
	public void GetSaleOpenValue(bool is_open)
	{
		if(is_open != m_isopensale)
		{
			m_View.SetIsOpen(is_open);
		}
		m_isopensale = is_open;
		baggridview_mopen = is_open;
	}

	/// <summary>
	/// Equips the selected item from the BT_Equip bag once WhetherCanEquip agrees, handing it to
	/// PlayerBagManager.VerifyDress.
	/// </summary>
	void OnEquip(GameObject btn_obj)
	{
		Bag grid = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		BagObject book = grid.getObjectByGMID(mClickItem.UserData2);
		if(book==null)
		{
			Helper.LogError("ShowObject Error ! Can't get the bagobject");
			return ;
		}
		
		if(FallenTitan.FTFunctionClass.WhetherCanEquip(book.ObjetType))
		{
			PlayerBagManager.getInstance().VerifyDress(book);
		}
	}

	/// <summary>
	/// Dialog-callback variant: OK hands the selected item to VerifyDress without the
	/// WhetherCanEquip check.
	/// </summary>
	void SureEquip(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
			Bag grid = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
			BagObject book = grid.getObjectByGMID(mClickItem.UserData2);
			PlayerBagManager.getInstance().VerifyDress(book);
		}
	}

	/// <summary>
	/// Index of the first filled clothes grid, or -1 when the bag is absent or empty.
	/// </summary>
	int FindFirstFashion()
	{
		Bag clothbag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Clothes);
		if(clothbag == null)
		{
			return -1;
		}
		for(int i = 0; i < clothbag.GridCount; ++i)
		{
			BagObject cell = clothbag.getGridByIndex(i);
			if(cell != null)
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Builds the fast-sale candidates. An equip-bag item goes to m_default when the worn item in
	/// its slot beats it on used level, forge level and color together; bag item level 20, forge 1,
	/// color 2 against worn 30, 3, 4 qualifies, but equal forge levels do not.
	/// </summary>
	void DefaultFastSale()
	{
		Bag equipbag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Equip);
		if(equipbag == null)
		{
			Helper.LogError("Equip_bag is null");
			return;
		}
		
		m_grids =  new List<BagObject>();
		for(int i = 0; i < equipbag.GridCount; ++i)
		{
			if(equipbag.getGridByIndex(i) != null)
			{
				m_grids.Add(equipbag.getGridByIndex(i));
			}
		}
		
		m_default = new List<BagObject>();
		Bag equipedbag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Dress);
		
		if(equipedbag == null)
		{
			Helper.LogError("Euiped_bag is null");
			return;
		}
		
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		for(int i = 0; i < equipbag.GridCount; ++i)
		{
			BagObject cell = equipbag.getGridByIndex(i);
			if(cell != null)
			{
				int equipPlace = cell.GetEquipPlace;
				BagObject bag_tmp = equipedbag.getGridByIndex(equipPlace);
				if(bag_tmp != null)
				{
					Type_Object objinfo = local_object.GetObj(cell.ObjetType);
					Type_Object result_info = local_object.GetObj(bag_tmp.ObjetType);
					if(objinfo.m_usedlevel < result_info.m_usedlevel)
					{
						//将选择到的物品特殊处理
						Forge_Info forgelevel = Forge_Info.GetInstance();
						int levelValue = forgelevel.GetForgeLevelByGmid(cell.GMID);
						int result_value = forgelevel.GetForgeLevelByGmid(bag_tmp.GMID);
						if(levelValue < result_value && objinfo.m_color < result_info.m_color)
						{
							m_default.Add(cell);
						}
					}
				}
			}
		}
		SortForFastSale();
	}
	/// <summary>
	/// Removes the m_default items from m_grids, logs through LogError, sorts what is left with
	/// CompareTo and logs both lists through Test.
	/// </summary>
	void SortForFastSale()
	{
		for(int i = 0; i < m_default.Count; ++i)
		{
			if(m_default[i] != null)
			{
				Helper.LogError(m_default[i].GetGrid () + "       " + m_default[i].ObjetType);
				m_grids.Remove(m_default[i]);
			}
		}
		Helper.LogError (m_grids.Count);
		m_grids.Sort(CompareTo);
		Test();
	}
	/// <summary>
	/// Compares by used level, then forge level, then color: a lower value in the first item
	/// returns -1, a higher one returns 0, a tie moves on to the next key, and a full tie returns
	/// 1.
	/// </summary>
	int CompareTo(BagObject good1, BagObject good2)
	{
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		Type_Object one = local_object.GetObj(good1.ObjetType);
		Type_Object two = local_object.GetObj(good2.ObjetType);
		if(one.m_usedlevel < two.m_usedlevel)
		{
			return -1;
		}
		else if(one.m_usedlevel > two.m_usedlevel)
		{
			return 0;
		}
		
		//成长值
		Forge_Info forgelevel = Forge_Info.GetInstance();
		int levelValue = forgelevel.GetForgeLevelByGmid(good1.GMID);
		int result_value = forgelevel.GetForgeLevelByGmid(good2.GMID);
		if(levelValue < result_value )
		{
			return -1;
		}
		else if(levelValue > result_value )
		{
			return 0;
		}
		
		if(one.m_color < two.m_color)
		{
			return -1;
		}
		else if(one.m_color > two.m_color)
		{
			return 0;
		}
		return 1;
	}
	
	
	/// <summary>
	/// Logs the name, used level, forge level and color of every item in both lists through
	/// Helper.LogError.
	/// </summary>
	void Test()
	{
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		for(int i = 0; i < m_default.Count; ++i)
		{
			Type_Object info = local_object.GetObj(m_default[i].ObjetType);
			Forge_Info forgelevel = Forge_Info.GetInstance();
			int value = forgelevel.GetForgeLevelByGmid(m_default[i].GMID); 
			Helper.LogError("name " + info.m_name + "level " + info.m_usedlevel + "forgelevel " + value + "color " + info.m_color);
		}
		
		for(int i = 0; i < m_grids.Count; ++i)
		{
			Type_Object info = local_object.GetObj(m_grids[i].ObjetType);
			
			Forge_Info forgelevel = Forge_Info.GetInstance();
			int value = forgelevel.GetForgeLevelByGmid(m_grids[i].GMID);
			Helper.LogError("name " + info.m_name + "level " + info.m_usedlevel + "forgelevel " + value + "color " + info.m_color);
			
		}
	}

	/// <summary>
	/// Tint for the forge sprite by item color code: codes 2 to 5 map to fixed RGB values, and any
	/// other code, 0 and 1 included, gives white.
	/// </summary>
	Color ToColor(int color)
	{
		switch(color)
		{
		case 2:
			return Utility.RGBToColor(32, 163, 226);
		case 3:
			return Utility.RGBToColor(181, 57, 252);
		case 4:
			return Utility.RGBToColor(255, 118, 195);
		case 5:
			return Utility.RGBToColor(254, 137, 12);
		default:
			return Color.white;
		}
	}

	/// <summary>
	/// 检查装备分解引导
	/// </summary>
	private void CheckResolveGuide()
	{
		NewGuidelines guideResolve = NewGuidelines.NG_EQUIPDISCOMPOND;

		// The decompose guide shows only while the equip bag holds items and the guide is still
		// pending; an empty or missing bag closes it.
		Bag grid = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Equip);
		//当分解背包中没有物品时，删除快捷出售提示指引。当有物品时添加提醒指引
		if (grid != null && grid.Getbagobjectcount > 0 )
		{
			//检查是否有新手指引
			bool hasGuide = Guide_Model.GetHasGuide(guideResolve);
			if(!hasGuide)
			{
				return;
			}
			
			Transform guideTrans = this.transform.Find("Panel bag_goods/ResolveGuide");
			GuideManage.GetInterface().ShowGuide(guideResolve, guideTrans, Vector3.zero);
		}
		//没有物品时删除
		else
		{
			GuideManage.GetInterface().CloseGuide(guideResolve);
		}
	}

	/// <summary>
	/// Returns true as soon as one chip stack meets its requirement: type 95 compares the count
	/// with the compose set's pieceNum, 96 with the rob set's needed count, and 97 asks the pet
	/// manager; other types never qualify, and an empty chip bag gives false.
	/// </summary>
	private bool CheckBHasComposeEnough()
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageChip);
		for(int i = 0 ; i<bag.GridCount; i++)
		{
			BagObject bagObj = bag.BagObjects[i];
			if(bagObj == null){continue;}
			int type = ( (int)bagObj.ObjetType / 100000) % 100;
			bool bEnough = false;
			if(type == 95)
			{
				bEnough = bagObj.Count >= EquipComposeSet.GetEquipComposeNum((int)bagObj.ObjetType).pieceNum?true:false; 
			}
			else if(type == 96)
			{
				bEnough = bagObj.Count >= RobGoodsSet.GetComposeNeedNumByPiceID((int)bagObj.ObjetType)?true:false; 	
			}
			else if(type == 97)
			{
				bEnough = PetInfoManager.GetInstance().CouldComposeOrAdvancePet((int)bagObj.ObjetType);
			}
			else
			{
				bEnough = false;
			}
			
			if(bEnough ) {return true;}
		}
		return false;
	}
}
