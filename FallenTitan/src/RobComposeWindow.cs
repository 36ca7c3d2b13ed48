/*
 * A Unity window that builds one item from several material items, with the buildable items
 * grouped into categories. Start finds its UI parts by path, clones one tab button per category
 * from RobGoodsSet, registers with the rob-goods model for named callbacks, and fills the item
 * list for the category given through SetOpenUIType. Picking an item stores it in curComposeItem,
 * picks a 3-, 4- or 5-slot material layout, and counts owned materials in the chip bag, which
 * enables or greys the compose button. Pressing compose locks the button and sends the request to
 * the model; the ComposeItemDone callback plays the slot effects, and StopPlayMC unlocks and
 * refreshes.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using System.Collections.Generic;

public class RobComposeWindow : GTWindow {
	private BaseModel model;
	protected ComposeType CurComposeType;
	private UITable itemsTab;
	
	private OneItemForCompose templete;
	private StuffItemUI targetItem;
	private BoxCollider btnCompose;
	private UISprite imgBtnCompose;
	private BoxCollider panelLock;
	private ComposeType OpenUIType;

	/// <summary>
	/// Material slot layouts keyed by slot count (3, 4, 5), filled in Start; ShowCurStuffInfoToUI
	/// shows only the one whose key equals showStuffNum.
	/// </summary>
	private Dictionary<int, Transform> stuffNumUIList = new Dictionary<int, Transform> ();

    /// <summary>
    /// Item buttons cloned from templete for the current category; ClearItemTab destroys them
    /// before each refill.
    /// </summary>
    private List<GameObject> curItemTabBtns = new List<GameObject> ();
	private List<ComposeItemInfo> listInfo;
	protected ComposeItemInfo curComposeItem;
	/// <summary>
	/// Number of material slots to show: the count of distinct materials, or, with a single
	/// material, the number of that material required.
	/// </summary>
	private int showStuffNum = 1;




	private string DesCompose = string.Empty;

	/// <summary>
	/// Set when compose is pressed and cleared only in StopPlayMC, so repeat presses are ignored
	/// until the effects finish.
	/// </summary>
	private bool bLockBtn;

	/// <summary>
	/// Active slot layout; while it is null, ShowItemsInFitUI and the effect methods skip the
	/// slots.
	/// </summary>
	private Transform CurShowStuffUI;

	/// <summary>
	/// Start reads OpenUIType once, to pre-check the matching tab and load its items, so this has
	/// to be called before Start runs.
	/// </summary>
	public void SetOpenUIType(ComposeType type)
	{
		OpenUIType = type;
	}

	void Start()
	{
		model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_RobGoods);

		Transform tranT = transform.Find ("Camera/Anchor/Panel/Content/ObjsList/table");
		if (null != tranT) {
			itemsTab = tranT.GetComponent<UITable>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel");
		if (null != tranT) {
			panelLock = tranT.GetComponent<BoxCollider>();
		}

		//获取物品模版
		tranT = transform.Find ("Camera/Anchor/Panel/Content/ObjsList/table/itemBtn");
		if (null != tranT) {
			templete = tranT.GetComponent<OneItemForCompose>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/meterialObj/targetItem");
		if (null != tranT) {
			targetItem = tranT.GetComponent<StuffItemUI>();
		}


		//获取合成按钮
		tranT = transform.Find ("Camera/Anchor/Panel/Content/btn_Compose");
		if (null != tranT) {
			btnCompose = tranT.GetComponent<BoxCollider>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/btn_Compose/btnImg");
		if (null != tranT) {
			imgBtnCompose = tranT.GetComponent<UISprite>();
		}

		//合成界面UI

		tranT = transform.Find ("Camera/Anchor/Panel/Content/meterialObj/stuff_3");
		if (null != tranT) {
			stuffNumUIList[3] = tranT;
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/meterialObj/stuff_4");
		if (null != tranT) {
			stuffNumUIList[4] = tranT;
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/meterialObj/stuff_5");
		if (null != tranT) {
			stuffNumUIList[5] = tranT;
		}


		//获取分类按钮模版
		tranT = transform.Find ("Camera/Anchor/Panel/tabBtns/tabSort");
		List<int> categoryList = RobGoodsSet.GetRobCategory ();
		if (null != categoryList) {
			for(int i = 0; i < categoryList.Count; ++i)
			{
				int curType = categoryList[i];
				// Each copy is named from its category id, e.g. category 2 becomes "tabSort_2",
				// and its label uses the localization key "RobGoods Tab 2".
				GameObject newObj = MathOperation.Clone (tranT ,curType.ToString().Insert(0,"tabSort_")) ;

				string des = curType.ToString().Insert(0,"RobGoods Tab ") ;
				FTFunctionClass.ChangeLabeText (newObj.transform ,"btn_Label" ,Localization.Localize(des)) ;

				if(curType == (int)OpenUIType)
				{
					UICheckbox curBox = newObj.GetComponent<UICheckbox>();
					curBox.isChecked = true;
					curBox.startsChecked = true;
				}

				ComposeTabBtn clickObj = newObj.AddComponent <ComposeTabBtn> () ;
				try
				{
					clickObj.curResType = (ComposeType)curType;
				}
				catch (System.Exception ex)
				{
					Helper.LogError(ex.Message);
				}
			}
			//重置UI
			UITable uiTab = tranT.parent.GetComponent<UITable>() ;
			// The clones are added under the template's parent table, which is laid out again so
			// they don't overlap.
			if(null != uiTab)
			{
				uiTab.Reposition() ;
			}
		}

		if (null != model) {
			model.RegisterViewObject ("UIEffDoneAndDealItemChange", gameObject);
			model.RegisterViewObject ("ComposeItemDone", gameObject);
			model.notifyfunction ("OneStuffInfoUpdata", gameObject);
		}

		// The panel collider is enabled only while compose effects play (StartPlayMC) and turned
		// off again in StopPlayMC.
		LockUI (false);

		InitOneResItemForCompose (OpenUIType);
	}

	protected override void OnDestroy()
	{
		if (null != model) {
			// Unregisters so the model stops sending callbacks to this destroyed window.
			model.UngisterViewObject(gameObject);
		}
		
		base.OnDestroy();
	}

	void BtnClick_ComposeCurItem()
	{
		if (bLockBtn)
			return;
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (null != model) {
			bLockBtn = true;

			// After 2 seconds TimeOut refreshes the slots if still locked; it does not clear
			// bLockBtn.
			Invoke ("TimeOut",2.0f);

			model.notifyfunction("SendComposeOneItem", curComposeItem.composeID);
		}
	}

	private void TimeOut()
	{
		if (bLockBtn) {
			ShowItemsInFitUI();
		}
	}

	void TabBtnClick_ChangeSort(GameObject obj)
	{   
		if (null != obj) {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			ComposeTabBtn btn = obj.GetComponent<ComposeTabBtn>();
			if (null != btn) {
				// Clicking the tab that is already shown does not rebuild the list.
				if(btn.curResType != CurComposeType)
				{
					InitOneResItemForCompose(btn.curResType);
				}
			}
		}
	}

	void InitOneResItemForCompose(ComposeType _ComposeType)
	{
		CurComposeType = _ComposeType;

		listInfo = RobGoodsSet.GetOneSortComposeItemInfo (CurComposeType);
		ShowListItemInThisSort ();
	}

	void ShowListItemInThisSort()
	{
		if (null != listInfo && null != templete) {

			ClearItemTab();

			int count = 0;
			for (count = 0; count < listInfo.Count; ++count) {
				ComposeItemInfo info = listInfo[count];
				if(null != info)
				{
					// Each clone is placed under the template's parent with the template's local
					// position and scale; the table repositions them all at the end.
					GameObject itemBtn = Instantiate (templete.gameObject) as GameObject;
					OneItemForCompose item = itemBtn.GetComponent <OneItemForCompose>();
					
					//刷新目前模版数据
					item.SetShowItem(info);
					
					item.transform.parent = templete.transform.parent;
					item.gameObject.SetActive (true);
					item.transform.localPosition = templete.transform.localPosition;
					item.transform.localScale = templete.transform.localScale;

					curItemTabBtns.Add(itemBtn);

					// The first entry is checked and selected, so each category opens showing the
					// materials of its first item.
					if(count == 0)
					{
						UICheckbox curBox = itemBtn.GetComponent<UICheckbox>();
						if(null != curBox)
						{
							curBox.isChecked = true;
						}

						ChooseOneItemToCompose(info);
					}
				}
			}

			if(null != itemsTab)
			{
				itemsTab.repositionNow = true;
			}
		}
	}

	void ChooseOneItemToCompose(ComposeItemInfo item)
	{
		if (null != model) {
			curComposeItem = item;

			if(null != targetItem)
			{
				targetItem.SetItemInfo(false,item,item.composeItemID ,item.composeItemNum);
			}

			// Passing the same item makes the ID check pass, so this refreshes the slots for the
			// new selection right away.
			OneStuffInfoUpdata(curComposeItem);

			model.notifyfunction("GetComposeInfoByComposeID" , curComposeItem.composeID);
		}
	}

	void OneStuffInfoUpdata(ComposeItemInfo item)
	{
		// Updates for any item other than the current selection are ignored, e.g. data that
		// arrives after the player has picked another item.
		if (curComposeItem.composeID == item.composeID) {
			curComposeItem = item;

			ShowCurStuffInfoToUI();
		}
	}

	void ShowCurStuffInfoToUI()
	{
		if (null != curComposeItem) {
			if (null != curComposeItem.struffItems) {
				// Example: three distinct materials give showStuffNum 3, one slot each; one
				// material needing 4 gives showStuffNum 4, four slots of that item. The else
				// branch assumes the list has at least one entry.
				if (curComposeItem.struffItems.Count > 1) {
					showStuffNum = curComposeItem.struffItems.Count;
				} else {
					showStuffNum = curComposeItem.struffItems[0].itemNum;
				}

				// If no layout key matches showStuffNum, every layout is hidden and CurShowStuffUI
				// keeps its previous value.
				foreach (KeyValuePair<int , Transform> doUI in stuffNumUIList) {
					if (null != doUI.Value) {
						if (doUI.Key == showStuffNum) {
							CurShowStuffUI = doUI.Value;
							doUI.Value.gameObject.SetActive (true);
						} else {
							doUI.Value.gameObject.SetActive (false);
						}
					}
				}

				ShowItemsInFitUI ();
			}
		}
	}

	void ShowItemsInFitUI()
	{
		// Guide flag read from Guide_Model.guide_num; when set, the guide arrow is shown at the
		// first slot.
		bool bGuide = Guide_Model.guide_num [35];
		if (null != CurShowStuffUI) {
			// Owned counts are refreshed first, because both the button check and the slot
			// markings read ownNum.
			UpdataComposeInfoStuffItemNum();
			CheckBtnComposeStatu ();

			for (int i = 0 ; i < showStuffNum; ++i) {
				Transform tranT = CurShowStuffUI.transform.Find ("StufftItem_" + i);
				if (null != tranT) {
					StuffItemUI itemUI = tranT.GetComponent<StuffItemUI>();
					if (null != itemUI) {
						bool bNeedText = false;
						// One slot per distinct material, showing its required count and marked
						// when short. Otherwise a single material is split into slots of 1, and
						// slot i is marked when ownNum < i + 1: owning 2 of a needed 4 marks slots
						// 2 and 3.
						if(curComposeItem.struffItems.Count == showStuffNum)
						{
							if(curComposeItem.struffItems[i].ownNum < curComposeItem.struffItems[i].itemNum)
							{
								bNeedText = true;	
							}
							else{
								bNeedText = false;	
							}
							itemUI.SetItemInfo(bNeedText ,curComposeItem,curComposeItem.struffItems[i].itemID ,curComposeItem.struffItems[i].itemNum);
						}
						else
						{
							if(curComposeItem.struffItems[0].ownNum < i + 1)
							{
								bNeedText = true;	
							}
							else{
								bNeedText = false;	
							}
							itemUI.SetItemInfo(bNeedText ,curComposeItem,curComposeItem.struffItems[0].itemID ,1);
						}
					}

					//新手引导
					if(bGuide && i == 0)
					{
							GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_RobGoods ,tranT ,new Vector3(-257.0f ,0 ,-27.0f));
					}
				}
			}
		}
	}

	/// <summary>
	/// For each material, sums Count over every chip-bag object whose ObjetType equals the
	/// material's itemID, e.g. stacks of 3 and 5 give 8; with no chip bag, ownNum is left
	/// unchanged.
	/// </summary>
	void UpdataComposeInfoStuffItemNum()
	{
		if (null != curComposeItem) {
			Bag curPacketBag = PlayerBagManager.getInstance ().getBagByType (BagType.enPackageChip);

			uint ownNum = 0;
			if (null != curPacketBag) 
			{
				for(int i = 0; i < curComposeItem.struffItems.Count ; ++i)
				{
					ownNum = 0;
					materialStruct curStuff = curComposeItem.struffItems[i];
					for(int j = 0 ; j < curPacketBag.GridCount; ++j)
					{
						BagObject curObject = curPacketBag.BagObjects[j];
						if(null != curObject)
						{
							if((uint)curStuff.itemID == curObject.ObjetType)
							{
								ownNum += curObject.Count;
							}
						}
					}

					curStuff.ownNum = (int)ownNum;
				}
			}
		}
	}

	void CheckBtnComposeStatu()
	{
		if (null != imgBtnCompose) {
			bool bEnougth = true;

			// Enough only when every material has ownNum >= itemNum; an empty material list leaves
			// the button enabled.
			for(int i = 0 ; i < curComposeItem.struffItems.Count; ++i)
			{
				materialStruct curStuff = curComposeItem.struffItems[i];
				if(curStuff.ownNum < curStuff.itemNum)
				{
					bEnougth = false;
					break;
				}
			}

			// Turning off the collider stops clicks, and the black tint shows the disabled state.
			btnCompose.enabled = bEnougth;
			imgBtnCompose.color = bEnougth ? Color.white : Color.black;
		}
	}

	void TabBtnClick_SelectOneItem(GameObject obj)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (null != obj) {
			OneItemForCompose item = obj.GetComponent<OneItemForCompose>();
			if(null != item)
			{				
				ChooseOneItemToCompose(item.CurShowItem());
			}
		}
	}

	void WaitDataAndLock(bool bWait)
	{
	}

	void ClearItemTab()
	{
		for(int i = 0 ; i < curItemTabBtns.Count; ++i)
		{
			GameObject curBtn = curItemTabBtns[i];
			if(null != curBtn)
			{
				curBtn.SetActive(false);
				// SetActive(false) hides the button at once, since Unity's Destroy only takes
				// effect at the end of the frame.
				Destroy(curBtn);
			}
		}

		curItemTabBtns.Clear ();
	}
	
	void CloseWindow(GameObject go)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindowManager.closeWindow (gameObject);
	}

	void UIEffDoneAndDealItemChange(RobPlayerResult curRobResult)
	{
		ShowItemsInFitUI ();
	}

	void ComposeItemDone(string des)
	{
		// Kept until StopPlayMC, which shows it as a prompt once the effects end.
		DesCompose = des;
		StartPlayMC ();
	}

	void LockUI(bool bLock)
	{
		if (null != panelLock) {
			panelLock.enabled = bLock;
		}
	}

	void StartPlayMC()
	{
		// Enables the panel collider for the length of the effects.
		LockUI(true);

		if (null != CurShowStuffUI) {
			for (int i = 0 ; i < showStuffNum; ++i) {
				Transform tranT = CurShowStuffUI.transform.Find ("StufftItem_" + i);
				if (null != tranT) {
					StuffItemUI itemUI = tranT.GetComponent<StuffItemUI>();
					if (null != itemUI) {
						itemUI.PlayEffMC();
					}
				}
			}
		}

		if (null != targetItem) {
			targetItem.PlayEffMC();
		}
	}

	void StopPlayMC()
	{
		// Ends the compose cycle started in BtnClick_ComposeCurItem, so the button can be used
		// again.
		bLockBtn = false;
		LockUI (false);

		PromptMessage.GetInterface ().notifyOneEvent(DesCompose);

		if (null != CurShowStuffUI) {
			for (int i = 0 ; i < showStuffNum; ++i) {
				Transform tranT = CurShowStuffUI.transform.Find ("StufftItem_" + i);
				if (null != tranT) {
					StuffItemUI itemUI = tranT.GetComponent<StuffItemUI>();
					if (null != itemUI) {
						itemUI.StopEffMC();
					}
				}
			}
		}
		
		targetItem.StopEffMC ();
		
		// Recounts and redraws the slots, since the bag contents changed after composing.
		ShowItemsInFitUI ();

	}
}
