/*
 * Drives the storage panel. Start looks up the bag model, registers this GameObject with it under
 * "Show_change" and "ShowStorage" (the names of the two refresh methods below), sets the fixed
 * labels, finds the BagGridView, opens the local database, hooks item clicks and fills the grid.
 * ShowStorage builds the pages and prices the first locked row, while Show_change brings existing
 * cells in line with the storage contents. User actions go back to the model as notifications:
 * "MoveToBag" from the item dialog, "SendUnlockGrid" after a confirmed unlock and "SendTidyMsg"
 * for tidying.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using System;
using System.Collections.Generic;

/// <summary>
///仓库的事件处理
/// </summary>
public class UI_event_storage: MonoBehaviour
{
    /// <summary>
    /// Used as both rows and columns of a page (4 x 4 = 16 cells), as the width of a row when
    /// locating the locked row, and as the number of cells asked for per unlock.
    /// </summary>
    private int LINE_COUNT = 4;
	bag_info_model bagmodel;
	BagGridView m_View;
	/// <summary>
	/// Set by onClickItem and read by OnClickOut, so the out button only works after an item click
	/// has stored it.
	/// </summary>
	DragItem mClickItem;
	private Dictionary<FunctionButton,EventHandler> propDialogBtnDic;
	// Use this for initialization
	void Start()
	{
		// If the model is missing, Start returns before any registration or grid setup, and the
		// panel stays empty.
		bagmodel = (bag_info_model) ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);

        if(bagmodel == null)
        {
            Helper.LogError("Bag Error ! Bag_info_model is null");
            return ;
        }

		bagmodel.RegisterViewObject("Show_change", this.gameObject);
        bagmodel.RegisterViewObject("ShowStorage", this.gameObject);

		InitStableLabel();

		Transform BagCell_Show_trans = this.gameObject.transform.Find("Panel storagegoods");
		Transform backgound = BagCell_Show_trans.transform.Find("Scroll Bar/Background");
		if (backgound != null)
		{
			backgound.gameObject.SetActive(false);
		}
        //获得当前对象的 物品容器到Inspector面板
		if (m_View == null) 
		{
			// Searched for only when the field is still unset, so a reference that is already
			// assigned is kept.
			m_View = BagCell_Show_trans.gameObject.GetComponentInChildren<BagGridView> ();
		}

        if (m_View == null)
        {
			Helper.LogError("can not find xScrollVeiew in Child");
            return;
        }

		//从DB加载物品数据到物品栏
		LoadDataFromDB();
		//注册物品点击和拖拽事件;
		m_View.ClickItemFuns += onClickItem;
        m_View.DragItemFuns += onDragItem;

		// Runs after the click handler is attached, so the cells it inserts can be clicked.
		ShowStorage();
	}

	private void InitStableLabel()
	{
		// Both labels are optional, and a missing child simply keeps its current text.
		Transform trans = this.gameObject.transform.Find("bk/Label");
		if (trans != null)
		{
			UILabel label = trans.GetComponent<UILabel>();
			label.text = Localization.Localize("storage name");
		}
		
		trans = this.gameObject.transform.Find("Image Button tidy/Label");
		if (trans != null)
		{
			UILabel label2 = trans.GetComponent<UILabel>();
			label2.text = Localization.Localize("storage tidy");
		}
	}

	//移动物品,从当前位置到新位置 入口函数
	private void MoveItem(DragItem dragitem)
	{
	}
	// Update is called once per frame
	void Update()
	{

    }

	void onClickItem(DragItem item)
	{
		mClickItem = item;
		// The dialog's x position is fixed before it opens; UserData2 is passed as the item's GMID
		// and UserData1 as its object type.
		UtilityDialogFactory.pos.x = 480f;

		UtilityDialogFactory.ShowGoodsDialog(FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, (uint)item.UserData1, InitProperyDialogBtn(), false, true);
	}
	void onDragItem(DragItem item)
	{

	}
	//把物品数据加载到物品栏核心函数
	private bool LoadDataFromDB()
	{
		// A failed open is logged and reported as false; Start does not check the result.
		bool reault = LocalConifg.getInstance().open("game.db");
		if (!reault)
		{
			Helper.LogError("open database failed");
		}
		return reault;
	}

	//初始化快捷面板按钮监听
	public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn()
	{
		// A new map is built on each call and replaces the earlier one, and only the out button is
		// wired.
		propDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
		//快捷面板背包的卸下按钮监听
		propDialogBtnDic.Add(FunctionButton.outBtn, new EventHandler(OnClickOut));
		return propDialogBtnDic;
	}

	private void OnClickOut(GameObject obj)
	{
		// Sends the clicked item's GMID with its full count (ObjectNumber), so the whole stack
		// moves; then the dialog is closed.
		StorageObject molist = new StorageObject();
		molist.m_gmid = mClickItem.UserData2;
		molist.m_count = mClickItem.ObjectNumber;
		bagmodel.notifyfunction("MoveToBag", molist);
		UtilityDialogFactory.CloseOpenDialog();
	}

	void ShowStorage()
	{
		Bag storage=PlayerBagManager.getInstance().getBagByType (BagType.BT_Storage);
		if(storage==null)
		{
			return;
		}
		
		//设置容器不处于加载状态
		m_View.SetIsOpen (true);
		//显示数据
        m_View.m_BagCount = (Int32)storage.GridCount;
		// The page count is rounded up: 40 cells gives 40 % 16 = 8, so 2 + 1 = 3 pages, while 48
		// cells gives exactly 3.
		int gridInOnePage = LINE_COUNT * LINE_COUNT;
		int value = (Int32)storage.GridCount;
		int pageCount = 0;
		if (value % gridInOnePage == 0)
		{
			pageCount = value / gridInOnePage;
		}
		else
		{
			pageCount = value / gridInOnePage + 1;
		}
		m_View.changePageCount (pageCount);

		Transform page_trans = m_View.transform.Find ("ScrollPanelParent/SampleScrollPanel " + (pageCount-1).ToString ());
		if(page_trans!=null)
		{
			// The locked cell is column 0 of the row after the last open row on the last page: for
			// 40 cells, (40 - 32) / 4 = 2 gives "grid(Clone)_2_0". If no child has that name, Find
			// returns null and the price setup is skipped.
			Transform lockedgrid_trans=page_trans.transform.Find("grid(Clone)_"+(((int)storage.GridCount-((pageCount-1)*gridInOnePage))/LINE_COUNT).ToString()+"_0");
			if(lockedgrid_trans!=null)
			{
				Transform lockedgrid_pricelabel_trans=lockedgrid_trans.transform.Find("lock/Label money");
				localItem local;
				// Row key in type_openpackage, counted from cell 48 in steps of one row: 48 cells
				// gives 1, 52 gives 2.
				int index=(m_View.m_BagCount-48)/LINE_COUNT+1;
				bool result=LocalConifg.getInstance().getLocalItem("type_openpackage",(uint)index,"rows",out local);
				int cost=0;
				int cost_type=0;
				// Cost and cost type stay 0 when the lookup or read fails; the item is closed
				// whenever one was returned.
				if(result&&local!=null&&local.read())
				{
					cost=local.getByColumnName("cost",0);
					cost_type=local.getByColumnName("costtype",0);
				}
				if(local!=null)
				{
					local.close();
				}
				UILabel pricelabel=lockedgrid_pricelabel_trans.GetComponent<UILabel>();
				if(pricelabel!=null)
				{
					pricelabel.text=cost.ToString();
				}
				Transform lockedgrid_costtype_trans=lockedgrid_trans.transform.Find("lock/Sprite (jinbi)");
				if(lockedgrid_costtype_trans!=null)
				{
					UISprite m_cost_type=lockedgrid_costtype_trans.GetComponent<UISprite>();

					// Cost type 0 selects "icon_5", and any other value selects "icon_4".
					if(cost_type==0)
					{
						m_cost_type.spriteName="icon_5";
					}
					else
					{
						m_cost_type.spriteName="icon_4";
					}
				}
			}
		}
        // Each filled slot is inserted at its own index. An object type missing from the type
        // table logs an error and stops the loop, leaving later slots empty.
        for (int i = 0; i < (Int32)storage.GridCount; ++i)
        {
            BagObject item = storage.getGridByIndex(i);

            if (item != null)
            {
                uint objectType = item.ObjetType;

                Local_Type_Object local_Type_Object = Local_Type_Object.getInstance();

                Type_Object obj = local_Type_Object.GetObj(objectType);
                if (obj == null)
                {
                    Helper.LogError("your id can't find.check if the gamedb has changed");
                    return;
                }

                string ifile = null;

                if (obj != null)
                {
                    ifile = "icon/" + local_Type_Object.GetObj(objectType).m_objecticon;
                    m_View.InsertDragItem((uint)i, ifile, (int)item.ObjetType, item.GMID,Convert.ToInt32(item.CurBagType), item.Count);
                }
            }
        }
	}
	/// <summary>
	/// Unlike ShowStorage, this does not rebuild the pages; it edits the existing drag objects in
	/// place.
	/// </summary>
	private void Show_change()
	{
        
		Bag storage = PlayerBagManager.getInstance().getBagByType(BagType.BT_Storage);
 
		if (storage == null)
		{
			return;
		}
        
		//设置容器不处于加载状态
		m_View.SetIsOpen(true);
		//显示数据
        m_View.m_BagCount = (Int32)storage.GridCount;

		int gridInOnePage = LINE_COUNT * LINE_COUNT;
		Transform bag_trans = this.gameObject.transform.Find("Panel storagegoods/ScrollViewControl/ScrollPanelParent");
        for (int i = 0; i < (Int32)storage.GridCount; ++i)
        {
			// Slot 21 maps to page 1, cell 5, which is found as "SampleScrollPanel 1/dragobject
			// 5".
			int pageIdx = i / (gridInOnePage);

			int gridIdx = i % (gridInOnePage);

			Transform item_trans = bag_trans.transform.Find("SampleScrollPanel " + pageIdx + "/dragobject " + gridIdx);

            BagObject item = storage.getGridByIndex(i);

            //清除项目
            if (item == null)
            {
                if (item_trans != null)
                {
                    // DestroyImmediate removes the cell at once, so a later Find in the same frame
                    // no longer sees it.
                    GameObject.DestroyImmediate(item_trans.gameObject);
                }
                continue;
            }

            uint objectType = item.ObjetType;

            Local_Type_Object local_Type_Object = Local_Type_Object.getInstance();

            Type_Object obj = local_Type_Object.GetObj(objectType);
            if (obj == null)
            {
                Helper.LogError("your id can't find.check if the gamedb has changed");
                return;
            }

           	string ifile = null;

           	if (obj != null)
            {
           		ifile = "icon/" +local_Type_Object.GetObj(objectType).m_objecticon;

                // A filled slot with no cell yet is inserted; an existing cell is only updated.
                if (item_trans == null)
				{
					m_View.InsertDragItem((uint)i, ifile, (int)item.ObjetType, item.GMID, Convert.ToInt32(item.CurBagType), item.Count);
				}
				else
				{
					DragItem currentDragItem=item_trans.GetComponent<DragItem>();

					 // The item is rebuilt only when its type, GMID, bag type or count differs.
					 if (currentDragItem.UserData1 != item.ObjetType || currentDragItem.UserData2 != item.GMID || currentDragItem.UserData3 != Convert.ToInt32 (item.CurBagType) || currentDragItem.ObjectNumber != item.Count)
            		{
            			m_View.ChangeDragItem ((uint)i, ifile, (int)item.ObjetType, item.GMID, Convert.ToInt32 (item.CurBagType), item.Count);
            		}
				}
            }
        }
        
	}

	void closewindow()
	{
		// The window's layer number decides which other windows below it are touched.
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);

		int layer = Convert.ToInt32(window.winLayer);
		
		if (FTSceneManager.GetManager() != null)
		{
			Transform mainSceneTrans = FTSceneManager.GetManager().getMainScene().transform;
			
			if (mainSceneTrans != null)
			{
				// gameObject converts to true while it exists, so inactive windows are included.
				GTWindow[] gtw = mainSceneTrans.GetComponentsInChildren<GTWindow>(gameObject);
				if (gtw.Length != 0)
				{
					foreach (GTWindow w in gtw)
					{
						// Every window with a lower, nonzero layer gets its camera's event
						// receiver mask set to the MYUI layer before this window closes.
						if (Convert.ToInt32(w.winLayer) < layer && (int)w.winLayer != 0)
						{
							Transform icame = w.transform.Find("Camera");
							UICamera cama = icame.GetComponent<UICamera>();
							cama.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MYUI);
						}
					}
				}
			}
		}
		UtilityDialogFactory.CloseOpenDialog();

		if (window != null)
		{
			GTWindowManager.CloseWindow(ref window);
		}
	}

	void Click_LockedGrid(GameObject btn_obj)
	{
		// Same base of 48 as in ShowStorage, so the row key matches the price shown on the lock.
		int startindex = 48;
		Transform bag_trans = this.gameObject.transform.Find("Panel storagegoods/ScrollViewControl/ScrollPanelParent");

		// Clicks on cells whose "lock" child is inactive are ignored.
		if (!btn_obj.transform.Find("lock").gameObject.activeSelf)
		{
			return;
		}
		// Clicks count only when the scroll parent's x offset is a whole multiple of 400: -800
		// passes, -790 returns.
		if (Mathf.Abs(bag_trans.transform.localPosition.x)%400!=0)
		{
			return;
		}

		localItem local;
		int index=(m_View.m_BagCount-startindex)/LINE_COUNT+1;
		bool result=LocalConifg.getInstance().getLocalItem("type_openpackage",(uint)index,"rows",out local);
		int cost=0;
		int cost_type=0;
		if(result&&local!=null&&local.read())
		{
			cost=local.getByColumnName("cost",0);
			cost_type=local.getByColumnName("costtype",0);
		}
		
		string des = string.Empty;
		// The cost is wrapped in NGUI color markup, and the currency text is looked up by the key
		// "cost type " plus the type number.
		des=Localization.Localize("cost 1")+"[FFE400]"+cost.ToString()+"[-]"+Localization.Localize("cost type "+cost_type)+Localization.Localize("cost 3");
		GTDialogManager.DialogBox(des, new GTDialog.Callback(SureOpenGrid));
		
	}

	void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
	{
		// Only OK sends a request; any other action does nothing.
		if (action == GTDialog.Action.OK)
		{
			packobject openobject=new packobject();
			openobject.m_packid=Convert.ToInt32(BagType.BT_Storage);
			// Asks for one row, LINE_COUNT cells, of the storage bag to be unlocked.
			openobject.m_Count=LINE_COUNT;
			bagmodel.notifyfunction("SendUnlockGrid", openobject);
		}
	}

	void TidyStorage()
	{
		// The tidy request carries only the storage bag's id.
		packobject tidybagmsg=new packobject();
		tidybagmsg.m_packid=Convert.ToInt32(BagType.BT_Storage);
		bagmodel.notifyfunction("SendTidyMsg", tidybagmsg);
	}

}
