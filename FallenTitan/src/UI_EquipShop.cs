/*
 * Runs a two-tab equipment window. The resolve tab lists equipment-bag items with checkboxes and
 * totals the gold and material the checked items yield. The exchange tab lists goods priced in an
 * essence item from the consumable bag. equipList and equipStateList stay index-aligned, and every
 * total and request reads them together. Start registers this object with the smithy model under
 * two names that match the private EquipResolveSuccess and ExchangeEquipSuccess methods. When
 * openByExchangeNpc is set before Start, only the exchange tab is built and equipList stays null.
 * A pending resolve guide is shown on tab changes and is finished by the first resolve request.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class UI_EquipShop : MonoBehaviour
{
	public enum MenuType
	{
		exchange = 0,
		resolve,
		/// <summary>
		/// count works as a "no tab selected yet" value, so the first click on either tab runs its
		/// setup branch.
		/// </summary>
		count
	};
	
	MenuType menuType;
	
	List<BagObject> equipList;	//一般背包物品
    /// <summary>
    /// Entry i stands for item color value i + 2, so index 0 matches m_color 2; true means items of
    /// that color start checked.
    /// </summary>
    bool[] equipCategory;	//一般背包物品分类
	/// <summary>
	/// Row i of this list is the checkbox for equipList[i].
	/// </summary>
	List<UICheckbox> equipStateList;//一般背包物品状态
    /// <summary>
    /// Reused buffer of GMIDs sent with a resolve request; each click clears and refills it.
    /// </summary>
    List<long> chooseGmidList = null;	
	
	/// <summary>
	/// Single buffer shared by InitStringBuilder, so builder.ToString() must be read before the
	/// next call overwrites it.
	/// </summary>
	StringBuilder builder;

    //用于兑换
	Smithy_Model model = null;
    /// <summary>
    /// Stays null until the exchange tab is first opened; ClickExchangeMenu uses that null to build
    /// the rows only once.
    /// </summary>
    List<ExchangeGood> egList = null;
    ExchangeGood curExchangeGood;
    int buyGroupNum = 0;
    /// <summary>
    /// Cached essence count, refreshed by UpdateMaterial and checked before an exchange dialog
    /// opens.
    /// </summary>
    uint curMaterialNum = 0;

    //标记是否溶解打开(非背包打开)
    public bool openByExchangeNpc = false;

    //溶解引导
    private bool resolveGuide = false;

    private NewGuidelines guideIndex = NewGuidelines.NG_EQUIPDISCOMPOND;
	
	private static UI_EquipShop instance;	//私有实例
	
	/// <summary>
	/// Returns whichever window ran Awake last, or null before any has.
	/// </summary>
	public static UI_EquipShop GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	void Start ()
	{
		//保证背包是打开着的
		if (UiEvent_Bag.getintance() == null)
		{
			// When no bag window exists, the backpack button click is passed to the main UI.
			UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
		}

        // The field's default is exchange (value 0), so without this the ClickExchangeMenu call
        // inside ChineseParse would skip its tab-change branch.
        menuType = MenuType.count;
		
		// This must run before the openByExchangeNpc return, because in that mode ChineseParse
		// also selects and builds the exchange tab.
		ChineseParse();
		
		//关注事件
		model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
		if (model != null)
		{
			// OnDestroy removes this registration again.
			model.RegisterViewObject("EquipResolveSuccess", gameObject);
			model.RegisterViewObject("ExchangeEquipSuccess", gameObject);
		}

        if (openByExchangeNpc)
        {
            // In this mode the resolve list is never read, so equipList stays null;
            // CheckResolveGuide and ClickExchangeMenu both test it for null.
            return;
        }
		
		// Only the first color category starts selected; the loop syncs the checkboxes named
		// "resolve/0" to "resolve/2" with these values.
		equipCategory = new bool[]{true, false, false};
		for (int count = 0; count < equipCategory.Length; count++)
		{
			InitStringBuilder(new object[]{"resolve/", count});
			Transform toggle = transform.Find(builder.ToString());
			if (toggle != null)
			{
				UICheckbox checkBox = toggle.GetComponent<UICheckbox>();
				checkBox.isChecked = equipCategory[count];
			}
		}
		// RefershBag reads equipCategory, so the categories must be set first.
		RefershBag();

        guideIndex = NewGuidelines.NG_EQUIPDISCOMPOND;
        // While resolveGuide is true the guide is shown on tab changes; ClickResolve clears it.
        resolveGuide = Guide_Model.GetHasGuide(guideIndex);
        CheckResolveGuide();
	}
	
	void OnDestroy()
	{
		if (model != null)
		{
			model.UngisterViewObject(gameObject);
		}
	}
	
	/// <summary>
	/// 根据选项显示不同的tabview
	/// </summary>
	public void SwitchTab(MenuType menuType)
	{
		//先确保主界面控件的更新
		if (menuType == MenuType.exchange)
		{
			Transform toggle = transform.Find("top/tag1");
			UICheckbox checkBox = toggle.GetComponent<UICheckbox>();
			checkBox.isChecked = true;
            ClickExchangeMenu(null);
		}
		else if (menuType == MenuType.resolve)
		{
			Transform toggle = transform.Find("top/tag2");
			UICheckbox checkBox = toggle.GetComponent<UICheckbox>();
			checkBox.isChecked = true;
			ClickResolveMenu(null);
		}
	}
	
	/// <summary>
	/// 判断装备是否分解状态
	/// </summary>
	private void RefershBag()
	{
		// The lists are created on the first call and cleared afterward, so both always hold the
		// same number of rows.
		if (equipList == null)
		{
			equipList = new List<BagObject>();
			equipStateList = new List<UICheckbox>();
		}
		else
		{
			equipList.Clear();
			equipStateList.Clear();
		}
		ReadEquip();
		// Sorts ascending by color, and items with no type data count as color 0 and come first;
		// List.Sort is not stable, so items of equal color may change order.
		equipList.Sort(SortEquipByColor);
		
		//清理装备列表图片
		Transform grid = transform.Find("resolve/Panel");
		// Every active child is destroyed, while the inactive "item" template is kept for cloning;
		// Unity's Destroy takes effect later in the frame, so childCount holds steady through the
		// loop.
		for (int index = 0; index < grid.childCount; index++)
		{
			GameObject child = grid.GetChild(index).gameObject;
			if (child != null && child.activeSelf)
			{
				Destroy(child);
			}
		}
		
		if (equipList.Count > 0)
		{
			Transform item = grid.Find("item");
			for (int index = 0; index < equipList.Count; index++)
			{
				BagObject bo = equipList[index];
				GameObject go = MathOperation.Clone(item, index.ToString());
				Transform goTransform = go.transform;
				// Rows stack 100 units apart, so row 3 sits 300 units below the template.
				goTransform.localPosition += new Vector3(0, -index * 100, 0);
				UITexture icon = goTransform.Find("icon/texture").GetComponent<UITexture>();
				UISprite trigon = goTransform.Find("icon/trigon").GetComponent<UISprite>();
				Type_Object to = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
				Utility.SetTexture(to, icon);
				if (to != null)
				{
					InitStringBuilder(new object[]{to.s_color, to.m_name});
					FallenTitan.FTFunctionClass.ChangeLabeText(goTransform, "name", builder.ToString());
					trigon.color = UI_OpenBox.ToColor(to.m_color);
				}
				
				//设置强化等级
				int level = Forge_Info.GetInstance().GetForgeLevelByGmid(bo.GMID);
				// The level text and trigon are set only for enhanced items; otherwise the clone
				// keeps the template's state.
				if (level > 0)
				{
					InitStringBuilder(new object[]{"+", level});
					FallenTitan.FTFunctionClass.ChangeLabeText(goTransform, "icon/level", builder.ToString());
					trigon.enabled = true;
				}
				
				//设置对比条件
				bool result = UiEvent_Bag.WhetherProfessionSuit(bo.ObjetType);
				if (result == true)//true 是职业装备
				{
					int score = Equip_Extra_Info.getinstance().GetScoreByGmid(bo.GMID);
					int scorePais = UiEvent_Bag.CompareEquipScore(bo.GetEquipPlace, score);
					// 得分差是正，显示上箭头，红色，+的差分数;表示身上的装备得分更高
					// 得分差是负，显示下箭头，绿色，-的差分数;表示背包里的装备得分更高
					// 差分是0，不显示箭头，不显示得分
					Transform arrow = goTransform.Find("arrow");
					if (scorePais == 0)
					{
						arrow.gameObject.SetActive(false);
						FallenTitan.FTFunctionClass.ChangeLabeText(goTransform, "Label score", string.Empty);
					}
					else
					{
						UISprite arrowDrag = arrow.GetComponent<UISprite>();
						// Example: a difference of 35 shows the icon_22 arrow with red text "35";
						// -12 shows icon_21 with green text "12".
						if (scorePais > 0)
						{
							arrowDrag.spriteName = "icon_22";
							InitStringBuilder(new object[]{"[FF0000]", scorePais});
							FallenTitan.FTFunctionClass.ChangeLabeText(goTransform, "Label score", builder.ToString());
						}
						else
						{
							arrowDrag.spriteName = "icon_21";
							InitStringBuilder(new object[]{"[00FF30]", -scorePais});
							FallenTitan.FTFunctionClass.ChangeLabeText(goTransform, "Label score", builder.ToString());
						}
						arrow.gameObject.SetActive(true);
					}
				}
				
				UICheckbox item2Check = goTransform.GetComponent<UICheckbox>();
				// A row starts unchecked and becomes checked only when the category for its color
				// is on; a color-3 item, for example, needs equipCategory[1], and colors outside 2
				// to 4 are never auto-checked.
				item2Check.isChecked = false;
				equipStateList.Add(item2Check);
				
				for (int count = 0; count < equipCategory.Length; count++)
				{
					if (!equipCategory[count])
					{
						continue;
					}
					if (to != null && to.m_color == count + 2)
					{
						item2Check.isChecked = true;
						break;
					}
				}
			}
		}
		
		RefershResolveReslut();

	}
	
	private void RefershResolveReslut()
	{
		// Sums the refine output of checked rows only; equipList[index] is valid only because the
		// two lists are aligned.
		int material = 0;
        int glod = 0;

		if (equipStateList != null && equipStateList.Count > 0)
		{
			for (int index = 0; index < equipStateList.Count; index++)
			{
				if (equipStateList[index].isChecked)
				{
					int tempMaterial = 0;
                    int tempglod = 0;
					BagObject bo = equipList[index];
					Smithy_Infor info = SmithyManager.GetInstance().GetSmithyInforByGMID(bo.GMID, true);
					Smithy_LocalTable.GetRefineOutput(bo.ObjetType, info.RefineInfo.Level, info.RefineInfo.GetReinforceLevel(),
						ref tempMaterial, ref tempglod);
                    material += tempMaterial;
                    glod += tempglod;
				}
			}
		}

        Transform labelTransform = transform.Find("resolve/gold/Label");
        if (labelTransform != null)
        {
            UILabel label = labelTransform.GetComponent<UILabel>();
            label.text = glod.ToString();
            Transform sprite = labelTransform.parent.Find("Sprite");
            Vector3 pos = sprite.localPosition;
            // The icon sits 24 units past the label's measured width; a label at x 100 with
            // 40-unit text puts the sprite at x 164.
            pos.x = Utility.ComputeLabelSize(label).x + labelTransform.localPosition.x + 24;
            sprite.localPosition = pos;
        }

		labelTransform = transform.Find("resolve/material/Label");
        if (labelTransform != null)
        {
            UILabel label = labelTransform.GetComponent<UILabel>();
            label.text = material.ToString();
            Transform sprite = labelTransform.parent.Find("Sprite");
            Vector3 pos = sprite.localPosition;
            pos.x = Utility.ComputeLabelSize(label).x + labelTransform.localPosition.x + 24;
            sprite.localPosition = pos;
        }
	}
	
	private void ReadEquip()
	{
		//从背包获取装备列表中获取装备列表
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		if (bag != null)
		{
			List<BagObject> bagList = bag.BagObjects;
			if (bagList != null && bagList.Count > 0)
			{
				for (int index = 0; index < bagList.Count; index++)
				{
					BagObject bo = bagList[index];
					// Empty bag slots are skipped; items are appended, so the caller must clear
					// equipList first.
					if (bo == null)
					{
						continue;
					}
					
					equipList.Add(bo);
				}
			}
		}
	}
	
	private void ChineseParse()
	{
		Transform top = transform.Find("top/tag1");
		FallenTitan.FTFunctionClass.ChangeLabeText(top, "name", Localization.Localize("equipShop mark 1"));

        // In this mode the title changes, the exchange tab is selected and built at once, and the
        // resolve tab's texts are never set.
        if (openByExchangeNpc)
        {
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "bk/title", Localization.Localize("equipShop title2"));
            UICheckbox tab = top.GetComponent<UICheckbox>();
            tab.isChecked = true; 
            ClickExchangeMenu(null);
            return;
        }
        else
        {
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "bk/title", Localization.Localize("equipShop title"));
            Transform resolve = transform.Find("top/tag2");
            FallenTitan.FTFunctionClass.ChangeLabeText(resolve, "name", Localization.Localize("equipShop mark 2"));

            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "resolve/0/Label", Localization.Localize("equipShop color 1"));
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "resolve/1/Label", Localization.Localize("equipShop color 2"));
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "resolve/2/Label", Localization.Localize("equipShop color 3"));

            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "resolve/Button/Label", Localization.Localize("equipShop resolve"));
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "resolve/tip", Localization.Localize("equipShop resolve get"));

            resolve.gameObject.SetActive(true);
            UICheckbox tab = resolve.GetComponent<UICheckbox>();
            // The resolve tab is switched on and checked as the default tab.
            tab.isChecked = true;	//打造默认开始选项
        }
	}
	
	/// <summary>
	/// 利用公用string，节省Garbage Collection
	/// </summary>
	/// <param name='array'>
	/// Array.
	/// </param>
	private void InitStringBuilder(params object[] array)
	{
		if (builder == null)
		{
			builder = new StringBuilder();
		}
		else
		{
			// Remove(0, Length) empties the buffer but keeps its capacity; a null or empty array
			// leaves it empty, and ("+", 5) yields "+5".
			builder.Remove(0, builder.Length);
		}
		if (array != null && array.Length > 0)
		{
			for (int index = 0; index < array.Length; index++)
			{
				builder.Append(array[index]);
			}
		}
	}

	
	/// <summary>
	/// 点击装备颜色类型
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void ClickEquipCategroy(GameObject go)
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		int index;
		// The checkbox name is its category index; toggling it sets every item of color index + 2
		// to the new state, overriding manual picks of that color.
		if (int.TryParse(go.name, out index))
		{
			equipCategory[index] = !equipCategory[index];
			if (equipList.Count > 0)
			{
				for (int count = 0; count < equipList.Count; count++)
				{
					Type_Object to = Local_Type_Object.getInstance().GetObj(equipList[count].ObjetType);
					if (to == null)
					{
						continue;
					}
					if (to.m_color == index + 2)
					{
                        equipStateList[count].isChecked = equipCategory[index];
					}
				}
			}
			
			RefershResolveReslut();
		}
	}

	/// <summary>
	/// 选择一个装备
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void ChooseOneEquip(GameObject go)
	{
		// The row's checkbox has already changed, so only the totals need recomputing.
		RefershResolveReslut();
	}
	
	/// <summary>
	/// 点击溶解
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void ClickResolve(GameObject go)
	{
		if (chooseGmidList == null)
		{
			chooseGmidList = new List<long>();
		}
		else
		{
			chooseGmidList.Clear();
		}
		for (int count = 0; count < equipStateList.Count; count++)
		{
			if(equipStateList[count].isChecked)
			{
				chooseGmidList.Add(equipList[count].GMID);
			}
		}
		
		// With nothing checked, a prompt is shown and no request is sent.
		if (chooseGmidList.Count == 0)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Forge tip 3"));
			return;
		}
		
		model.notifyfunction("RequestEquipResolve", chooseGmidList);
		
		// The guide closes and is reported finished after the first request that is sent.
		if (resolveGuide)
		{
			resolveGuide = false;
			GuideManage.GetInterface().CloseGuide(guideIndex);
			NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
		}
	}
	
	/// <summary>
	/// 只依据色彩排序
	/// </summary>
	/// <param name='bo1'>
	/// Bo1.
	/// </param>
	/// <param name='bo2'>
	/// Bo2.
	/// </param>
	private int SortEquipByColor(BagObject bo1, BagObject bo2)
	{
		Type_Object to1 = Local_Type_Object.getInstance().GetObj(bo1.ObjetType);
		Type_Object to2 = Local_Type_Object.getInstance().GetObj(bo2.ObjetType);
		// A missing type counts as color 0; the method returns -1, 0 or 1 for ascending order.
		int color1 = to1 == null ? 0: to1.m_color;
		int color2 = to2 == null ? 0: to2.m_color;
		
		if (color1 > color2)
		{
			return 1;
		}
		else if (color1 < color2)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// 收到装备溶解消息
	/// </summary>
	private void EquipResolveSuccess()
	{
		// Rebuilds the list from the bag, then refreshes the essence count shown on the exchange
		// tab.
		RefershBag();

        UpdateMaterial();
	}

    /// <summary>
    /// go may be null when called from SwitchTab or ChineseParse; the exchange tab is then used in
    /// its place when the resolve guide is shown.
    /// </summary>
    private void ClickExchangeMenu(GameObject go)
    {
        if (egList == null)
        {
            CloneExchangeGood();
            FallenTitan.FTFunctionClass.ChangeLabeText(transform, "exchange/material/tip", Localization.Localize("equip exchange inform 1"));

            UpdateMaterial();
        }

        if (menuType != MenuType.exchange)
        {
            menuType = MenuType.exchange;
            //检测溶解引导
            if (equipList != null && equipList.Count > 0 && resolveGuide)
            {
                // With no clicked tab, the exchange tab found by path takes its place, and the
                // guide anchor is its sibling SystemGuide/1.
                Transform tabTransform = go != null ? go.transform : transform.Find("top/tag1");
                Transform guideTransform = tabTransform.parent.Find("SystemGuide/1");
                GuideManage.GetInterface().ShowGuide(guideIndex, guideTransform, Vector3.zero);
            }
        }
    }

	private void ClickResolveMenu(GameObject go)
	{
		if (menuType != MenuType.resolve)
		{
			menuType = MenuType.resolve;
			//检测溶解引导
			CheckResolveGuide();
		}
	}

	private void CheckResolveGuide()
	{
		// Needs at least one listed item; in openByExchangeNpc mode equipList is null, so the
		// guide never appears.
		if (equipList != null && equipList.Count > 0  && resolveGuide)
		{
			Transform guideTransform = transform.Find("resolve/SystemGuide");
			GuideManage.GetInterface().ShowGuide(guideIndex, guideTransform, Vector3.zero);
		}
	}

    private void ClickShopEquip(GameObject go)
    {
        int index = -1;
        // Each row is named by its index in egList, as set in CloneExchangeGood.
        if (int.TryParse(go.name, out index) && index >= 0 && index < egList.Count)
        {
            UtilityDialogFactory.pos = 480 * Vector3.right;
            UtilityDialogFactory.ShowGoodsDialog(egList[index].typeId, 1, null, false);
        }
    }

    private void ClickEquipExchange(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        int index = -1;
        // The buy button's parent is the cloned row, whose name is its egList index.
        if (int.TryParse(go.transform.parent.name, out index) && index >= 0 && index < egList.Count)
        {
            int material = egList[index].costNum;
            if (curMaterialNum < material)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("equip exchange result 2"));
                return;
            }

            uint typeId = egList[index].typeId;
            curExchangeGood = egList[index];

            Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
            if (to != null)
            {
                // The icon path is "icon/" plus the item's icon name, or the fallback image when
                // the type is unknown.
                InitStringBuilder("icon/",to.m_objecticon);
            }
            else
            {
                InitStringBuilder("icon/titu.png");
            }

            // The maximum is essence divided by cost, rounded down, then capped by
            // GetPieceNumToEquip; for example, 250 essence at 60 per unit gives 4, and a cap of 2
            // lowers it to 2.
            int tempMaxNum = System.Convert.ToInt32(curMaterialNum / material);
            int realMaxNum = tempMaxNum;
            Smithy_LocalTable.GetPieceNumToEquip(typeId, ref realMaxNum);
            if (realMaxNum < tempMaxNum)
            {
                tempMaxNum = realMaxNum;
            }

            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            // curExchangeGood is stored before the dialog opens, so the callback knows which good
            // was chosen.
            ZalveFen.GTWindowManager.DialogBoxSelectNum(scene, material, builder.ToString(),
                tempMaxNum, GTDialog.DialogStyle.OKCancel, HandleSelectNumCallBack);
        }
    }

    private void HandleSelectNumCallBack(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            // The dialog returns the chosen count boxed in obj.
            buyGroupNum = (int)obj;
            model.RequestEquipExchange(curExchangeGood, buyGroupNum);
            UtilityDialogFactory.CloswAllDialog();
        }
    }

    private void ExchangeEquipSuccess()
    {
        UpdateMaterial();
    }

    private void CloneExchangeGood()
    {
        // egList is filled by reference here, and from then on it is non-null.
        Smithy_LocalTable.GetMyExchangeGood(ref egList);

        Transform item = transform.Find("exchange/Panel/table/item");
        // The button label is set on the template before cloning, so every row inherits it.
        FallenTitan.FTFunctionClass.ChangeLabeText(item, "btn_buy/Label", Localization.Localize("npc_shop_button_change"));
        for (int i = 0; i < egList.Count; i++)
        {
            ExchangeGood eg = egList[i];
            Transform tran = MathOperation.Clone(item, i.ToString()).transform;
            Type_Object to = Local_Type_Object.getInstance().GetObj(eg.typeId);
            UITexture texture = tran.Find("icon/texture").GetComponent<UITexture>();
            Utility.SetTexture(to, texture);
            if (to != null)
            {
                InitStringBuilder(new object[] { to.s_color, to.m_name });
                FallenTitan.FTFunctionClass.ChangeLabeText(tran, "name", builder.ToString());
            }

			FallenTitan.FTFunctionClass.ChangeLabeText(tran, "price", eg.costNum.ToString());
        }

        UITable table = item.parent.GetComponent<UITable>();
        if (table != null)
        {
            // Lays out the new clones in the table.
            table.Reposition();
        }
    }

    private void UpdateMaterial()
    {
        // Reads the essence count from the consumable bag; the label and icon then use the same
        // layout as the resolve totals.
        curMaterialNum = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)StableGoodsId.EquipEssence, BagType.BT_Consumable);
        Transform materialTransform = transform.Find("exchange/material/num");
        if (materialTransform != null)
        {
            UILabel label = materialTransform.GetComponent<UILabel>();
            label.text = curMaterialNum.ToString();
            Transform sprite = materialTransform.parent.Find("Sprite");
            Vector3 pos = sprite.localPosition;
            pos.x = Utility.ComputeLabelSize(label).x + materialTransform.localPosition.x + 24;
            sprite.localPosition = pos;
        }
    }
}
