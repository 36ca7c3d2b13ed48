/*
 * Runs the union shop screen. Awake looks up the union model, registers this object with it under
 * the names of four of its methods, and shows the player's gang contribution. ShowUnionShopGoods
 * stores the shop data and lays out one cloned cell per item, naming each cell after its shop
 * position; the click handlers parse that name to link a button back to its item. The refresh and
 * buy buttons ask for confirmation in a dialog before asking the model to send a request. The
 * chosen item waits in senddata between the click and the confirmation. UpdateGoodsBuyInfo
 * disables the bought cell and shows a localized result message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

/// <summary>
/// 仙盟商店界面脚本
/// 功能：
/// 1. 仙盟商店显示
/// 2. 刷新商店
/// 3. 购买物品
/// </summary>
public class UnionShopListen : MonoBehaviour 
{
	/// <summary>
	/// 获得数据中心
	/// </summary>
	UnionsModel m_model;

	/// <summary>
	/// 商店数据
	/// </summary>
	GM_NewGangStoreInfo_Return m_shopdata;

	/// <summary>
	/// 刷新花费
	/// </summary>
	int m_RefreshCost;

	/// <summary>
	/// 网络物品数据
	/// </summary>
	GM_NewGangStoreBuy_Request senddata = new GM_NewGangStoreBuy_Request();
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// 初始化
	/// </summary>
	void Awake()
	{
		InitData();
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 清楚
	/// </summary>
	void OnDestroy()
	{
		// m_model stays null if the lookup in InitData failed. This undoes the registration made
		// there.
		if (m_model != null)
		{
			m_model.UngisterViewObject(gameObject);
		}

	}

	/// <summary>
	/// 初始化数据
	/// </summary>
	/// 
	void InitData()
	{
		// The model is looked up by Model_Union and cast to UnionsModel.
		m_model = (UnionsModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if (m_model != null)
		{
			m_model.RegisterViewObject("UpdateGoodsBuyInfo", gameObject);
			m_model.RegisterViewObject("ShowUnionShopGoods", gameObject);
			m_model.RegisterViewObject("DiamondNotEnough", gameObject);
			m_model.RegisterViewObject("NotifyGangRichChange", gameObject);
		}
		// The contribution label is filled even when no model was found.
		NotifyGangRichChange();
	}

	/// <summary>
	/// 帮贡改变
	/// </summary>
	void NotifyGangRichChange()
	{
		// Writes the player's m_gangrich value into the label at BG/valuenum.
		Helper.ChangeLabeText(transform, "BG/valuenum", FTPlayerLocal.roleInfo.m_gangrich.ToString());
	}

	/// <summary>
	/// 更新仙盟商店
	/// </summary>
	public void UpdateUnionShop()
	{
		// Updates the contribution label first, then asks the model to send the shop request.
		NotifyGangRichChange();
		if(m_model != null)
		{
			m_model.notifyfunction("SendUnionShopRequest",null);
		}
	}

	/// <summary>
	/// 刷新商店物品
	/// </summary>
	void Btn_RefreshShopGoods()
	{
		// The localized text is a format string whose {0} receives m_RefreshCost. That value is
		// the diamond cost from the last shop data, and it is 0 until ShowUnionShopGoods runs.
		string strShow = Localization.Localize("secertStore refresh inform");
		strShow = string.Format(strShow, m_RefreshCost);

		GTDialogManager.DialogBox(string.Empty, strShow,
            GTDialog.DialogStyle.OKCancel, IsRefreshCallback, true,DialogTipType.UnionShopRefresh);
	}

	/// <summary>
	/// 是否刷新商店回调
	/// </summary>
	/// <param name="dialog"></param>
	/// <param name="action"></param>
	void IsRefreshCallback(GTDialog dialog, GTDialog.Action action)
	{
		// Only OK sends the refresh request, and only when a model exists. Cancel does nothing.
		if (action == GTDialog.Action.OK && m_model != null)
		{
			m_model.notifyfunction("SendShopRefreshRequest",null);
		}
	}

	/// <summary>
	/// 显示物品详情
	/// </summary>
	/// <param name="item"></param>
	void ViewGoodsInfo(GameObject item)
	{
		// Clicks do nothing until ShowUnionShopGoods has stored shop data.
		if (m_shopdata == null || m_shopdata.m_ObjInfo == null)
			return;

		int pos = 0;
		int goodsCount = m_shopdata.m_ObjInfo.Count;
		// The clicked control's parent is a cell named after its shop position. For example, a
		// parent named "4" matches the item whose m_objpos is 4. A non-numeric parent name is
		// ignored.
		if (Int32.TryParse(item.transform.parent.name, out pos))
		{
			for (int i = 0; i < goodsCount; i++)
			{
				var info = m_shopdata.m_ObjInfo[i];
				if (info == null)
					continue;

				if (pos == info.m_objpos)
				{
                    // The dialog position is set before the goods dialog is shown.
                    UtilityDialogFactory.pos = new Vector3(250f, 0f, 0f); 
                    UtilityDialogFactory.ShowGoodsDialog((uint)info.m_objectid, 1, null, true);
				}
			}
		}
	}

	/// <summary>
	/// 获得物品成本与名称
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="path"></param>
	/// <returns></returns>
	string GetLabelContents(Transform parent, string path)
	{
		// Returns "0" when the parent, the child at the path, or its UILabel is missing.
		string contents = "0";
		if (parent != null)
		{
			Transform button = parent.Find(path);
			if (button != null)
			{
				UILabel label = button.GetComponent<UILabel>();
				if (label != null)
				{
					contents = label.text;
				}
			}
		}

		return contents;
	}

	/// <summary>
	/// 购买物品
	/// </summary>
	/// <param name="item"></param>
	void Btn_BuyClicked(GameObject item)
	{
		if (m_shopdata == null || m_shopdata.m_ObjInfo == null)
			return;

		int pos = 0;
		int goodsCount = m_shopdata.m_ObjInfo.Count;
        // The name and price come from the cell's labels, not from m_shopdata, so the dialog
        // repeats what the cell shows.
        string Name = GetLabelContents(item.transform.parent, "name");
        string Price = GetLabelContents(item.transform.parent, "price");
		string strShow = Localization.Localize("union shop 4");
        // The price fills {0} and the name fills {1} of the localized text.
        strShow = string.Format(strShow, Price, Name);
        if (Int32.TryParse(item.transform.parent.name, out pos))
		{
			for (int i = 0; i < goodsCount; i++)
			{
				var info = m_shopdata.m_ObjInfo[i];
				if (info == null)
					continue;

				if (pos == info.m_objpos && m_model != null)
				{
					// The chosen item is written into the shared senddata. IsSureBuyCallback sends
					// whatever senddata holds when OK is pressed.
					senddata.m_ObjId = info.m_objid;
					senddata.m_ObjPos = info.m_objpos;
					GTDialogManager.DialogBox(string.Empty, strShow,
					    GTDialog.DialogStyle.OKCancel, IsSureBuyCallback);
				}
			}
		}
	}

	/// <summary>
	/// 是否购买回调
	/// </summary>
	/// <param name="dialog"></param>
	/// <param name="action"></param>
	void IsSureBuyCallback(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK && m_model != null)
		{
			// Sends the item stored by the last buy click.
			m_model.notifyfunction("SendShopBuyRequest",senddata);
		}
	}

	/// <summary>
	/// 结果处理
	/// </summary>
	/// <param name="buydata">Buydata.</param>
	void UpdateGoodsBuyInfo(GM_NewGangStoreBuy_Return buydata)
	{
		if (buydata != null)
		{
			// A result of 0 means success. The cell found by its position name has its button
			// switched to the unclickable state.
			if (buydata.m_Result == 0)
			{
				Transform item = transform.Find("Dragpanel/List/"+buydata.m_objpos.ToString());
				if (item != null)
				{
					Helper.SetButtonClickState(item, "Image Button", false);
				}
			}
			// The localization key is built from the result code. For example, result 2 looks up
			// "union_shop_buy_result 2", so every code, including 0, gets its own message.
			string strShow = Localization.Localize("union_shop_buy_result "+buydata.m_Result.ToString());
            PromptMessage.GetInterface().notifyOneEvent(strShow);
		}
	}

	/// <summary>
	/// 钻石不够
	/// </summary>
	void DiamondNotEnough()
	{
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // The shortfall is the refresh cost minus the player's diamonds. For example, a cost of 50
        // with 30 diamonds gives 20, which is cast to int for the dialog.
        long count = m_RefreshCost - FTPlayerLocal.roleInfo.diamond;
        GTDialogManager.DialogBoxNoMoneyTip(scene, (int)count, NGUITools.FindInParents<GTWindow>(gameObject), false);
	}

	/// <summary>
	/// 显示仙盟商店物品
	/// </summary>
	void ShowUnionShopGoods(GM_NewGangStoreInfo_Return data)
	{
		if (data == null || data.m_ObjInfo == null)
			return;

		//数据初始化
		m_shopdata = data;
		// Kept for the refresh confirmation text and for DiamondNotEnough.
		m_RefreshCost = data.m_CostDiamond;

		//克隆体
		Transform tran_clone = transform.Find("Dragpanel/List/itemclone");
		if (tran_clone == null)
		{
			Helper.LogError("UnionShopListen/ShowUnionShopGoods tran_clone is null");
		}

		//遍历显示
		int goodsCount = data.m_ObjInfo.Count;
		float flipposY =0.0f;
		float flipposX =0.0f;
		for (int i = 0; i < goodsCount; i++)
		{
			var info = data.m_ObjInfo[i];
			if (info == null)
				continue;

			//克隆
			Transform Item = tran_clone.parent.Find(info.m_objpos.ToString());
			if (Item == null)
			{
				GameObject obj = Instantiate(tran_clone.gameObject) as GameObject;
				Item = obj.transform;
				Item.parent = tran_clone.parent;
				Item.name = info.m_objpos.ToString();
				Item.localScale = Vector3.one;
			}

			//摆放
			if (i != 0)
			{
				if (i%3==0)
				{
					flipposY -=175f;
					flipposX =0;
				}
				else
				{
					flipposX+=310f;
				}
			}
			Item.localPosition = new Vector3(flipposX,flipposY,0f);

			//激活显示
			if (!Item.gameObject.activeSelf)
			{
				Item.gameObject.SetActive(true);
			}

			//填充内容
			Helper.ChangeLabeText(Item, "price", info.m_price.ToString());
			Helper.ChangeLabeText(Item, "num", info.m_objectnum.ToString());
			Type_Object typeObject = Local_Type_Object.getInstance().GetObj((uint)info.m_objectid);
			if (typeObject != null)
			{
				// The name label is prefixed with the object's s_color string.
				Helper.ChangeLabeText(Item, "name", typeObject.s_color+typeObject.m_name);
				Transform img_texture = Helper.ChangeTexture(Item, "Texture", typeObject.m_objecticon);
				if (img_texture != null)
				{
					// The icon is forced to a 75 by 73 scale whatever its texture.
					img_texture.localScale = new Vector3(75f, 73f, 1f);
				}
			}
			else
			{
				// When the object id is not found, the cell shows "nodata" and the texture named
				// "none".
				Helper.ChangeLabeText(Item, "name", "nodata");
				Transform img_texture = Helper.ChangeTexture(Item, "Texture", "none");
				if (img_texture != null)
				{
					img_texture.localScale = new Vector3(75f, 73f, 1f);
				}
			}

			//是否置灰
			if (info.m_objbuy == 0)
			{
				Helper.SetButtonClickState(Item, "Image Button", true);
			}
			else
			{
				Helper.SetButtonClickState(Item, "Image Button", false);
			}
			
		}

	}
}
