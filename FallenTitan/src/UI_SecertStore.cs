/*
 * Shows the mystery store. Start localizes the labels, reads the lowest VIP level allowed to
 * refresh, registers this object with the NPC shop model for "ReturnSecertStore" and
 * "SecertStoreBuySuccess", and requests the goods. ReturnSecertStore rebuilds a grid of cloned
 * rows whose names are their index in goodList, and the click handlers parse those names back into
 * that list. ClickBuy checks the owned state and funds, marks the item pending in curBuy and asks
 * the model to buy; SecertStoreBuySuccess greys the row and clears the pending item. A clock
 * callback requests the store again at the hour given in the reply, and OnDestroy unregisters that
 * callback and the model views.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using System;
using System.Text;
using FallenTitan;

/// <summary>
/// 神秘商店
/// </summary>
public class UI_SecertStore : MonoBehaviour
{
	/// <summary>
	/// Held as NPCShop_Model so ClickBuy can call BuySecertStore directly, while other requests go
	/// through notifyfunction.
	/// </summary>
	private NPCShop_Model model;
	/// <summary>
	/// Template row. Its parent also holds the "offset" child, which receives every clone.
	/// </summary>
	private Transform cloneGood;
    /// <summary>
    /// The "time" object, which also holds the "right/cost" label filled with the refresh price.
    /// </summary>
    private GameObject infoObj;
	private int refreshCost;
    private int refreshVipLevel;
	/// <summary>
	/// Sorted by m_objpos in ReturnSecertStore, so a row's index name matches its place here.
	/// </summary>
	private List<GM_MysteryShopObjInfo> goodList;
	private GM_MysteryShopObjInfo curBuy;
	/// <summary>
	/// Reused by Utility.InitStringBuilder for each name and cost label instead of allocating new
	/// strings.
	/// </summary>
	private StringBuilder builder;
	private string buyStr;
	private string hasButStr;
	private string yellowColor;
	private string refreshInform;

	void Start()
	{
		// NGUI color tag. The "[-]" ends the color after the inserted value.
		yellowColor = "[FCF923]{0}[-]";
		// Every lookup in Start is relative to this panel.
		Transform realTrans = transform.Find("Camera/Anchor/Panel");
		FTFunctionClass.ChangeLabeText(realTrans, "bk/title", Localization.Localize("secertStore title"));
		cloneGood = realTrans.Find("GoodPanel/item");
		buyStr = Localization.Localize("secertStore buy");
		hasButStr = Localization.Localize("secertStore has buy");

		Transform infoTrans = realTrans.Find("time");
		if (infoTrans != null)
		{
			infoObj = infoTrans.gameObject;

			string str = Localization.Localize("secertStore refresh time");
            // The four refresh hours, 0, 6, 12 and 18, are shown in yellow.
            str = string.Format(str, string.Format(yellowColor, 0), string.Format(yellowColor, 6),
                string.Format(yellowColor, 12), string.Format(yellowColor, 18));
			FTFunctionClass.ChangeLabeText(infoTrans, "interval", str);

            ReadVipAccess();
            uint vipLevel = PlayerVipMessage.getInterface().GetVipLevel();
            // The refresh button is shown only at or above the lowest VIP level read from the
            // table. If no row is read, that level stays 0.
            if (vipLevel >= refreshVipLevel)
            {        
                Transform rightTrans = infoTrans.Find("right");
                FTFunctionClass.ChangeLabeText(infoTrans, "right/Button/Label", Localization.Localize("secertStore refresh good"));
                if (rightTrans != null)
                {
                    rightTrans.gameObject.SetActive(true);
                }            
            }
          
		}

		model = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
		if (model != null)
		{
			model.RegisterViewObject("ReturnSecertStore", this.gameObject);
			model.RegisterViewObject("SecertStoreBuySuccess", this.gameObject);
			// The loading wait stays up until ReturnSecertStore or OnDestroy stops it.
			Wait.showLoad("send");
			model.notifyfunction("RequestSecertStore", null);
		}

		// Opening the store finishes the mystery shop guide if it is still pending.
		CloseGuide();
	}

	private void CloseGuide()
	{
		NewGuidelines guide = NewGuidelines.NG_MYSTERYSHOP;
		if (Guide_Model.GetHasGuide(guide))
		{
			GuideManage.GetInterface().CloseGuide(guide);
			NewGuidanceManage.GetInterface().nofityFinishGuide(guide);
		}
	}

    /// <summary>
    /// 读取Vip等级
    /// </summary>
    private void ReadVipAccess()
    {
        LocalConifg dataBase = LocalConifg.getInstance();
        dataBase.open("game.db");

        //PS: propertytype = 27 神秘商店主动刷新权限
        string sql = "select min(viplevel) as viplevel from type_vipaccess where propertytype = 27 and propertyvalue == 1";
        localItem item = null;
        dataBase.getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                // The query uses min(), so this is the lowest VIP level that has the refresh
                // right.
                refreshVipLevel = item.getByColumnName("viplevel",0);
            }
            item.close();
        }
    }

	void OnDestroy()
	{
		// Unregistered here so ArriveTime cannot fire on a destroyed store.
		FTServerTimer.Instance().unregisterClockFun(ArriveTime);
		if (model != null)
		{
			model.UngisterViewObject(this.gameObject);
		}
		UtilityDialogFactory.CloseOpenDialog();
		Wait.stopWait("send");
	}

	void OnDisable()
	{
		// Leaving the store returns the camera smoothly and announces the return from the NPC.
		FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
		FTCameraControlManage.GetInstance().gotoState(1);
		ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
	}

	private void ClickBuy(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// curBuy is set while a purchase is pending. It blocks further buys until
		// SecertStoreBuySuccess clears it.
		if (curBuy != null)
		{
			return;
		}
		int idx;
		// Each buy button's parent is named by its row index.
		if (int.TryParse(go.transform.parent.name, out idx) && idx >= 0 && idx < goodList.Count)
		{
			GM_MysteryShopObjInfo info = goodList[idx];
			if (HasBuy(info.m_objbuy))
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("secertStore buy result 3"));
				return;
			}
			// A cost id of 1 is checked against gold and anything else against diamonds. needNum
			// is the shortfall: a price of 500 with 320 held gives 180.
			if (info.m_costid == 1)
			{
                // The price minus the gold held, cast to int. A zero or negative result means the
                // player can afford it.
                int needNum = (int)(info.m_price - FTPlayerLocal.roleInfo.m_gold);
				if (needNum > 0)
				{
                    GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
                    // A gold shortfall opens a fixed special dialog, while a diamond shortfall
                    // opens the no-money tip with the shortfall amount.
                    GTDialogManager.OpenDialogSpecial(1308030001, win);
					return;
				}
			}
			else
			{
                int needNum = (int)(info.m_price - FTPlayerLocal.roleInfo.diamond);
				if (needNum > 0)
				{
                    GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
                    GTDialogManager.DialogBoxNoMoneyTip(ZalveFen.GTSceneManager.GetManager().GetCurrentScene(), needNum, win, true);
					return;
				}
			}
			// Set before the request, so a second click during the round trip is ignored.
			curBuy = info;
			model.BuySecertStore(info.m_objpos, info.m_objid);
		}
	}

	private bool HasBuy(int buyType)
	{
		// An m_objbuy of 1 means already bought. Any other value counts as buyable.
		return buyType == 1;
	}

	private void ClickGood(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		int idx;
		// Uses the row's own name, while ClickBuy uses the button's parent name. Both carry the
		// same index.
		if (int.TryParse(go.name, out idx) && idx >= 0 && idx < goodList.Count)
		{
            // Places the goods dialog 250 units to the right of center.
            UtilityDialogFactory.pos = 250 * Vector3.right;
			UtilityDialogFactory.ShowGoodsDialog((uint)goodList[idx].m_objectid, goodList[idx].m_objectnum,null,false);
		}
	}

	private void ClickRefreshGood(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// The refresh cost is always paid in diamonds.
		int needNum = (int)(refreshCost - FTPlayerLocal.roleInfo.diamond);
		if (needNum > 0)
		{
            GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
            GTDialogManager.DialogBoxNoMoneyTip(ZalveFen.GTSceneManager.GetManager().GetCurrentScene(), needNum, win, true);
		}
		else
		{
			if (string.IsNullOrEmpty(refreshInform))
			{
				// Localized once and kept for later refreshes.
				refreshInform = Localization.Localize("secertStore refresh inform");
			}
            // The refresh price fills the placeholder in the confirm text.
            GTDialogManager.DialogBox("", string.Format(refreshInform, refreshCost), GTDialog.DialogStyle.OKCancel, SureRefreshGood, true, DialogTipType.BlackMarket_Refresh);
		}
	}

	private void SureRefreshGood(GTDialog dialog, GTDialog.Action action)
	{
        // OKPassTip confirms the refresh too.
        if (action == GTDialog.Action.OK || action == GTDialog.Action.OKPassTip)
		{
			model.notifyfunction("RefreshSecertStore", null);
		}
	}

	private void ReturnSecertStore(GM_MysteryShopInfo_Return pdata)
	{
		Wait.stopWait("send");
		// The info area is shown even when the reply is null.
		if (!infoObj.activeSelf)
		{
			infoObj.SetActive(true);
		}
		if (pdata == null)
		{
			return;
		}
		// Old goods are destroyed before the new list is laid out.
		Transform offset = cloneGood.parent.Find("offset");
		for (int i = 0; i < offset.childCount; i++)
		{
			Transform trans = offset.GetChild(i);
			// Destroy takes effect at the end of the frame, so childCount stays the same during
			// this loop.
			Destroy(trans.gameObject);
		}

		// The refresh price is taken from m_leftcount.
		refreshCost = pdata.m_leftcount;
		string str = Localization.Localize("secertStore refresh cost");
		// Puts the yellow-tagged refresh cost into the localized cost text.
		Utility.InitStringBuilder(ref builder, str, string.Format(yellowColor, refreshCost));
		FTFunctionClass.ChangeLabeText(infoObj.transform, "right/cost", builder.ToString());

		goodList = pdata.m_MysteryShopObjInfo;
		if (goodList != null && goodList.Count > 0)
		{
			// Sorted before cloning so that row i shows goodList[i].
			goodList.Sort(SortByPos);
		}
		for (int i = 0; i < goodList.Count; i++)
		{
			GameObject go = MathOperation.Clone(cloneGood, offset);
			// This index name is what ClickGood, ClickBuy and SecertStoreBuySuccess parse or look
			// up.
			go.name = i.ToString();
			Transform trans = go.transform;
			// Goods are laid out in a grid of 3 columns. Index 4 gives x = 1 and y = 1, so it sits
			// 312 right and 205 down.
			int x = i % 3;
			int y = i / 3;
			// Each clone keeps the template's local position as its base and adds the grid offset
			// to it.
			trans.localPosition += x * 312 * Vector3.right + y * 205 * Vector3.down;
			GM_MysteryShopObjInfo info = goodList[i];
			if (info == null)
			{
				// A null entry still gets a cloned row, which keeps the template text.
				continue;
			}
			Type_Object item = Local_Type_Object.getInstance().GetObj((uint)info.m_objectid);
			UITexture texture = trans.Find("icon/texture").GetComponent<UITexture>();
			Utility.SetTexture(item, texture);
			FTFunctionClass.ChangeLabeText(trans, "icon/num", info.m_objectnum);
			if (item != null)
			{
				Utility.InitStringBuilder(ref builder, item.s_color, item.m_name);
				FTFunctionClass.ChangeLabeText(trans, "name", builder.ToString());
			}
			FTFunctionClass.ChangeLabeText(trans, "costLabel", ChangeFormatShow(info.m_price));
			Transform sprTrans = trans.Find("costSprite");
			if (sprTrans != null)
			{
				UISprite spr = sprTrans.GetComponent<UISprite>();
				// Cost id 1 shows "icon_5", the gold currency that ClickBuy checks. Any other cost
				// id shows "icon_4".
				spr.spriteName = info.m_costid == 1 ? "icon_5" : "icon_4";
                spr.MakePixelPerfect();
			}
			Transform btnTrans = trans.Find("Button");
			if (HasBuy(info.m_objbuy))
			{
				// With the collider off, the bought item's button takes no clicks.
				btnTrans.collider.enabled = false;
				FTFunctionClass.ChangeSpriteColor(btnTrans.Find("Background"), true);
				FTFunctionClass.ChangeLabeText(btnTrans, "Label", hasButStr);				
			}
			else
			{
				FTFunctionClass.ChangeLabeText(btnTrans, "Label", buyStr);				
			}
		}
		DateTime now = DateTime.Now;
        // m_lefttime is compared as an hour of the day. At 10:30:15 with a value of 12, the wait
        // is 2*3600 - 1815 = 5385 seconds, after which the store is requested again.
        if (pdata.m_lefttime > now.Hour)
        {
            int arriveTime = ((int)pdata.m_lefttime - now.Hour) * 3600 - (now.Minute * 60 + now.Second);
            // The callback runs after arriveTime seconds. If the hour has already passed, no
            // callback is registered.
            FTServerTimer.Instance().registerClockFun(arriveTime, ArriveTime);
        }
	}

	private void SecertStoreBuySuccess()
	{
		if (goodList != null && goodList.Count > 0)
		{
			// The row object is found by the index name of the pending item.
			int idx = goodList.IndexOf(curBuy);
			Transform offset = cloneGood.parent.Find("offset");
			Transform trans = offset.Find(idx.ToString());
			if (trans != null)
			{
				Transform btnTrans = trans.Find("Button");
				btnTrans.collider.enabled = false;
				FTFunctionClass.ChangeSpriteColor(btnTrans.Find("Background"), true);
				FTFunctionClass.ChangeLabeText(btnTrans, "Label", hasButStr);
			}
		}
		// Cleared even when the row is not found, so buying is unblocked.
		curBuy = null;
	}

	/// <summary>
	/// Ascending order by m_objpos, so lower positions come first in the grid.
	/// </summary>
	private int SortByPos(GM_MysteryShopObjInfo info1, GM_MysteryShopObjInfo info2)
	{
		// Null entries sort as position 0.
		int pos1 = info1 == null ? 0 : info1.m_objpos;
		int pos2 = info2 == null ? 0 : info2.m_objpos;
		if (pos1 > pos2)
		{
			return 1;
		}
		if (pos1 < pos2)
		{
			return -1;
		}
		return 0;
	}

	private void ArriveTime()
	{
		// The reply goes through ReturnSecertStore, which may register the next clock callback.
		model.notifyfunction("RequestSecertStore", null);
	}

	private string ChangeFormatShow(int num)
	{
		// "N0" adds group separators, so 12345 shows as "12,345" under a culture that uses commas.
		return string.Format("{0:N0}", num);
	}
}
