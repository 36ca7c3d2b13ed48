/*
 * Drives one shop page: it asks the shop model for a kind's goods, clones a hidden row template
 * for each, and wires the icons and buy buttons. Init registers this object with the shop model
 * under the names of the two handlers below: onShopObjectChange rebuilds the rows, and
 * UpdateBuyResult shows the result it is given. ClickBuy stores the chosen ShopObject on
 * ShoppingManager before buying, and BuyOne or PullDownResurrection read it back to send the
 * purchase request. One item of kind 1011 with m_type 1 is tracked in m_fuhuo_kind and
 * fuhuobi_label. Update redraws its countdown each frame and reloads the page when the countdown
 * runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalveFen;
using FallenTitan;

public class UI_ShopListen : MonoBehaviour
{
	/// <summary>
	/// Kind id of the page on show; compared with shop kind ids and with ShopObject.m_kindid
	/// throughout.
	/// </summary>
	public SecondSystem now_type;
	BaseModel shop_model;
	GameObject mUItemplate_obj;
	UITable mUItable;
	UIPanel mUIpanel;
	GameObject mUInull_obj;
	UI_Shop mUIui_shop;
	/// <summary>
	/// Rows cloned for the current page; RemoveAllObject destroys and clears them before each
	/// rebuild.
	/// </summary>
	List<GameObject> m_shop_list;
	/// <summary>
	/// Set once the fashion 3D model texture has been started, so it is built only once per
	/// component.
	/// </summary>
	bool is_loadTexture = false;
	
	/// <summary>
	/// Price label of the tracked timed item; null when no such item is on the page or after its
	/// countdown ends.
	/// </summary>
	UILabel fuhuobi_label ;
	private ShopObject m_fuhuo_kind;
	/// <summary>
	/// Shared easing for the table slides: it starts with slope 3 and flattens to slope 0, so
	/// movement is fast at first and slows into place.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
	void Init ()
	{
		// Runs once; later calls return here because shop_model or m_shop_list is already set.
		if (shop_model != null || m_shop_list != null) {
			return;
		}
		shop_model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Shop);
		if (shop_model == null) {
			Helper.LogError ("shop_listen.cs in shop_model error");
			return;
		}
		// These names match the handler methods onShopObjectChange and UpdateBuyResult below.
		shop_model.RegisterViewObject ("UpdateBuyResult", gameObject);
		shop_model.RegisterViewObject ("onShopObjectChange", gameObject);
		m_shop_list = new List<GameObject> ();
		mUIui_shop = NGUITools.FindInParents<UI_Shop> (gameObject);
		if (mUIui_shop == null) {
			Helper.LogError ("UI_ShopListen.cs in UI_Shop error");
			return;
		}
		mUItemplate_obj = transform.Find ("table/template").gameObject;
		if (mUItemplate_obj == null) {
			Helper.LogError ("UI_ShopListen.cs in template_obj error");
			return;
		}
		// The template stays hidden; each row is an activated clone of it.
		mUItemplate_obj.SetActive (false);
		mUItable = transform.Find ("table").GetComponent<UITable> ();
		mUInull_obj = transform.Find ("Label").gameObject;
		mUIpanel = transform.GetComponent<UIPanel> ();
	}


	 void Update()
	 {
		// The countdown runs only after the label stops showing the "shop 26" text, which ClickBuy
		// replaces with "shop 27" plus the time.
		if(fuhuobi_label != null && !fuhuobi_label.text.Equals(Localization.Localize("shop 26")))
		{
			string time = CountDownTime();
			// An empty string means the time has run out. The item gets m_mount 1 and a fresh full
			// round, and the comprehensive page is requested again.
			if(time == string.Empty)
			{
				m_fuhuo_kind.m_mount = 1;
				m_fuhuo_kind.time = Time.time;
				m_fuhuo_kind.m_lefttime = m_fuhuo_kind.m_roundtime;
				fuhuobi_label = null;
				now_type = SecondSystem.Shop_Comprehensive;
				fuhuobi_label = null;
				mUItable.gameObject.SetActive(true);
				RemoveAllObject();
				FlashShopObject fso = new FlashShopObject((int)now_type,0 ,20);
				shop_model.notifyfunction("flashKind",fso);
				return;
			}
			fuhuobi_label.text = Localization.Localize("shop 27") + time;
		}
	 }

	/// <summary>
	/// Init must run before any UI field is touched, so this public entry calls it first; the rows
	/// themselves are built in onShopObjectChange, not here.
	/// </summary>
	public void LoadNowType_Shop (SecondSystem type)
	{
		Init ();
		mUItable.gameObject.SetActive(true);
		RemoveAllObject ();
		now_type = type;
		FlashShopObject fso = new FlashShopObject((int)now_type,0 ,20);
		shop_model.notifyfunction("flashKind",fso);
	}

	void onShopObjectChange (ShopKind kind)
	{
		if(kind == null)
			return;


		// When the kind passed in is not the page's kind, the kind for now_type is looked up
		// through it; a miss gives null and shows the empty label.
		if(kind.m_KindID != (int)now_type)
		{
			kind = kind.getShopKindByID((int)now_type);
		}



		if (kind == null || kind.getShopObjectCount () <= 0) 
		{
			mUInull_obj.SetActive (true);
			return;
		}
		// Stops any drag momentum and snaps the list back before the rows are replaced.
		UIDraggablePanel dragPanel = transform.GetComponent<UIDraggablePanel> ();
		dragPanel.currentMomentum = Vector3.zero;
		dragPanel.ResetPosition ();
		mUInull_obj.SetActive (false);
		RemoveAllObject ();

		for (int i = 0; i < kind.getShopObjectCount (); i++) {
			ShopObject temp = kind.getShopObjectByIndex (i);

			// Names are zero-padded to ten digits, so row 7 becomes 0000000007 and name order
			// matches row order.
			GameObject good_obj = MathOperation.Clone (mUItemplate_obj.transform, i.ToString("D10"));
			good_obj.SetActive (true);

			UILabel name = good_obj.transform.Find ("name").GetComponent<UILabel> ();
			name.text = temp.s_color + temp.goodsName ;

			GameObject intensify = good_obj.transform.Find("intensify").gameObject;
			if (intensify == null) 
			{
				return ;
			}
			// Name prefixes that have a sprite of the same name; only kind 1011 items use them.
			// For "+12 ..." the loop hides the badge on "+5" through "+11", then shows sprite
			// "+12" and stops; with no match the badge stays hidden.
			string []s_name = {"+5","+8","+9","+10","+11","+12","+13","+14","+15","+16","+17","+18"};
			for (int j = 0 ; j < s_name.Length ; j++)
			{
				if(temp.goodsName.StartsWith(s_name[j], StringComparison.Ordinal) && temp.m_kindid == 1011)
				{
					intensify.SetActive (true);
					intensify.GetComponent<UISprite> ().spriteName = s_name[j];
					break;
				}
				else
				{
					intensify.SetActive (false);
				}
			}

			// With m_limit 5 the name gets "x5" appended; a limit of 1 or less adds nothing.
			if(temp.m_limit > 1)
			{
				name.text = name.text + "x" + temp.m_limit;
			}
			BoxCollider boxcollider = good_obj.transform.Find("buy_btn").GetComponent<BoxCollider>();
			boxcollider.center = new Vector3(0,0,-5);
			boxcollider.size = new Vector3(174,36,0);
			// Kinds numbered above Shop_Label get a taller, wider hit box raised by 165.
			if(temp.m_kindid > (int)SecondSystem.Shop_Label)
			{
				boxcollider.center = new Vector3(0,165,-10);
				boxcollider.size = new Vector3(200,380,0);
			}

			if (temp.m_kindid == (int)SecondSystem.Shop_LimitBuy) 
			{
				CreateLimitShop(temp,ref good_obj);
			}
			else
			{
				Transform buy_btn_transform = good_obj.transform.Find ("buy_btn");
				// The button is renamed to the shop id so ClickBuy can recover the item with
				// int.Parse.
				buy_btn_transform.name = temp.m_id.ToString ();
				UILabel price = buy_btn_transform.Find ("name").GetComponent<UILabel> ();
				price.text = temp.m_price.ToString ();

				// For kinds up to Shop_Label the shown price is the fashion price with day 0, or 0
				// when there is no such entry, replacing m_price.
				if(temp.m_kindid <= (int)SecondSystem.Shop_Label)
				{
					uint tempPrise = 0;
					foreach (PBMessage.GM_FashionPrise fashionPrise in temp.m_fashionprise) {
						if (fashionPrise.day == 0) {
							tempPrise = fashionPrise.prise;
							break;
						}
					}
					price.text = tempPrise.ToString();
				}

				UITexture texture = good_obj.transform.Find ("icon").GetComponent<UITexture> ();
				UIButtonMessage btnmessag = texture.gameObject.AddComponent<UIButtonMessage>();
				if(temp.m_kindid <= (int)SecondSystem.Shop_Label)
				{
					GameObject flag = good_obj.transform.Find ("flag").gameObject;
					flag.SetActive(true);
					// Fashion icons are named "(now_type - 2)_itemtypeid" and routed to
					// UI_Shop.ClickFashioin; other icons are named by the item type id, which
					// ClickLookGoods parses back.
					int texturkind = (int)now_type - 2;
					texture.name = texturkind.ToString() + "_" + temp.m_itemtypeid.ToString();
					btnmessag.target = mUIui_shop.gameObject;
					btnmessag.functionName = "ClickFashioin";
				}
				else
				{
					texture.name =  temp.m_itemtypeid.ToString ();
					btnmessag.target = transform.gameObject;
					btnmessag.functionName = "ClickLookGoods";
				}
				// The icon loads in a coroutine, so the row exists before its texture arrives.
				StartCoroutine (setTexture ("icon/" + temp.m_iconcurl, texture));
				m_shop_list.Add (good_obj);

		
				// The kind 1011, type 1 item becomes the tracked timed item. Its price label shows
				// the "shop 26" text, or the "Shopmall tip 3" text with the button's collider off
				// when m_mount is 0 or less.
				if (temp.m_kindid == 1011 && temp.m_type == 1)
				{
					m_fuhuo_kind = temp;
					fuhuobi_label = price;
					price.text = Localization.Localize("shop 26");
					if(temp.m_mount <= 0)
					{
						price.text = Localization.Localize("Shopmall tip 3");
						BoxCollider boxCol = buy_btn_transform.GetComponent<BoxCollider>();
						boxCol.enabled = false;
					}
					LimitedActivityManager.GetManager().StartAddLoalTips();
				}
			}
		}

		mUItable.repositionNow = true;
		// Layout values below are applied after every UIPanel under the table has been removed.
		RemovePanel();
		mUItable.transform.localPosition = new Vector3 (440,152,0);
		mUIpanel.transform.localPosition = new Vector3(0,-8,0);
		mUIpanel.clipRange =  new Vector4 (4,-51,890,400);	

		// Kinds up to Shop_HotItem use the fashion layout: a narrower clip, a shorter slide and
		// the 3D model texture, which is started only on the first such page.
		if ((int)now_type <= (int)SecondSystem.Shop_HotItem) {
			mUIpanel.clipRange =  new Vector4 (180,-51,518,400);	
			FashionMoveFrom();
			if(!is_loadTexture)
			{
				StartCoroutine (setFashionTexture());
			}
		}
		else
		{
			ShopListMoveFrom();
		}

		int count = kind.getShopObjectCount();
		Transform texturesp = transform.Find("Texture");
		// The backdrop is 220 wide per row. Fashion pages scale it to the row count at a fixed x
		// of 478. Other pages keep at least 880 width: 3 rows give 880 at x 4, 4 rows give 880 at
		// x 0, and 6 rows give 1320 at x 6*220/2-440 = 220.
		if((int)now_type <= (int)SecondSystem.Shop_HotItem)
		{
			float w = 220 * kind.getShopObjectCount();
			texturesp.localScale = new Vector3(w,285,1);
			texturesp.localPosition = new Vector3(478,0,0);
		}
		else if(count < 4)
		{
			texturesp.localPosition = new Vector3(4,0,0);
			texturesp.localScale = new Vector3(880,285,1);
		}
		else if(count > 4)
		{
			texturesp.localPosition = new Vector3((count *220 / 2) - 440,0,0);
			texturesp.localScale = new Vector3((count*220),285,1);

		}
		else
		{
			texturesp.localPosition = new Vector3(0,0,0);
			texturesp.localScale = new Vector3((count*220),285,1);
		}
	}

	/// <summary>
	/// Limited-sale row: shows the limitshop group in place of sell, the old price m_price beside a
	/// buy button priced m_hotprice, and the global and personal stock.
	/// </summary>
	void CreateLimitShop(ShopObject shop_obj,ref GameObject obj)
	{
		GameObject limitshop_go = obj.transform.Find ("limitshop").gameObject;
		limitshop_go.gameObject.SetActive (true);
		Transform sell_transforms = obj.transform.Find("sell");
		sell_transforms.gameObject.SetActive (false);
		UILabel before_price = obj.transform.Find ("limitshop/befor/price").GetComponent<UILabel> ();
		before_price.text = shop_obj.m_price.ToString ();
		Transform buy_btn_transform = obj.transform.Find ("buy_btn");
		buy_btn_transform.name = shop_obj.m_id.ToString ();
		UILabel buy_btn_price = buy_btn_transform.Find ("name").GetComponent<UILabel> ();
		buy_btn_price.text = shop_obj.m_hotprice.ToString ();
		GameObject number_sp= obj.transform.Find("limitshop/number").gameObject;
		number_sp.SetActive (true);
		LimitshopNumber (number_sp, shop_obj.m_globalmount, shop_obj.m_mount);

		UITexture texture = obj.transform.Find ("icon").GetComponent<UITexture> ();
		UIButtonMessage btnmessag = texture.gameObject.AddComponent<UIButtonMessage>();
		texture.name =  shop_obj.m_itemtypeid.ToString ();
		btnmessag.target = transform.gameObject;
		btnmessag.functionName = "ClickLookGoods";
		StartCoroutine (setTexture ("icon/" + shop_obj.m_iconcurl, texture));
		m_shop_list.Add (obj);
	}
	
	/// <summary>
	/// Needs Init to have created m_shop_list.
	/// </summary>
	void RemoveAllObject()
	{
		foreach (GameObject temp in m_shop_list) {
			Destroy(temp);
		}
		m_shop_list.Clear ();
	}

	IEnumerator setFashionTexture()
	{
		// Set before the first yield, so a page load while the model is still being built does not
		// start a second coroutine.
		is_loadTexture = true;
		UITexture texture = mUIui_shop.transform.Find("Camera/Anchor/Body/Fashion/Hero/3DModel").GetComponent<UITexture>();
		Crate3DShopTexture crateTextrue = mUIui_shop.transform.Find("Crate3DModel").GetComponent<Crate3DShopTexture>();
		
		// The model is built for the player's profession and rendered into the Hero/3DModel
		// texture; only then is the fashion camera set.
		yield return StartCoroutine(crateTextrue.ChangeModel((Profession)FTPlayerLocal.roleInfo.m_profession));
		yield return StartCoroutine(crateTextrue.setTexture(texture));
		mUIui_shop.setFashionCamera ();
	}
	
	void ShopListMoveTo ()
	{
		// Reuses the table's existing tween and runs it from x -435 back to 440.
		TweenPosition tp = transform.Find ("table").GetComponent<TweenPosition> ();
		tp.enabled = true;
		tp.from = new Vector3 (-435, 152, 0);
		tp.to = new Vector3 (440, 152, 0);
		tp.duration = 1;
		tp.style = UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
	}
	
	void ShopListMoveFrom ()
	{
		// Replaces any previous TweenPosition with a new one that slides the table from x 440 to
		// -435.
		TweenPosition tp = transform.Find ("table").GetComponent<TweenPosition> ();
		if (tp != null) {
			Destroy (tp);
		}
		tp = transform.Find ("table").gameObject.AddComponent<TweenPosition> ();
		tp.from = new Vector3 (440, 152, 0);
		tp.to = new Vector3 (-435, 152, 0);
		tp.duration = 1;
		tp.style = UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
		tp.onFinished = MoveFinish;
	}
	void MoveFinish(UITweener tweener)
	{
	}
	
	void FashionMoveFrom ()
	{
		// Same replacement as ShopListMoveFrom, but ending at x -80 for the fashion layout.
		TweenPosition tp = transform.Find ("table").GetComponent<TweenPosition> ();
		if (tp != null) {
			Destroy (tp);
		}
		tp = transform.Find ("table").gameObject.AddComponent<TweenPosition> ();
		tp.from = new Vector3 (440, 152, 0);		
		tp.to = new Vector3 (-80, 152, 0);
		tp.duration = 1;
		tp.style = UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
	}

	void RemovePanel()
	{
		// GetComponentsInChildren also returns a UIPanel on the table object itself, so that one
		// is destroyed too.
		UIPanel [] all_panel = transform.Find("table").GetComponentsInChildren<UIPanel>();
		foreach(UIPanel temp in all_panel)
		{
			if(temp != null)
			{
				Destroy(temp);
			}
		}
	}

	public IEnumerator setTexture(string texturename, UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance ();
		if (pFileManger == null) {
			yield break;
		}
		TextureHolder holder = new TextureHolder();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
		// The row may have been destroyed while the texture loaded; Unity's null check on a
		// destroyed component skips it here.
		if (texture != null) {
			texture.mainTexture = holder.m_Texture;
			texture.shader =  Shader.Find("Unlit/Transparent Colored");
		}
	}
	/// <summary>
	/// 打开商城道具获取看看窗口
	/// </summary>
	/// <param name="btn_obj">Button_object.</param>
	private void ClickLookGoods(GameObject btn_obj)
	{
		// Returns without a dialog while now_type is 1005 or lower.
		if ((int)now_type <= 1005) { return; }
		// The icon's name holds the item type id written when the row was built.
		uint objcetID = uint.Parse(btn_obj.name);
		UtilityDialogFactory.pos = Vector3.zero;
		UtilityDialogFactory.ShowGoodsDialog(objcetID,1,null,false);
	}

	/// <summary>
	/// 点击购买
	/// </summary>
	/// <param name="btn_obj">Button_object.</param>
	void ClickBuy (GameObject btn_obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// The button name is the shop id written in onShopObjectChange or CreateLimitShop.
		int id = int.Parse (btn_obj.name);
		ShopKind temp = ShopModle.m_Kinds.getShopKindByID ((int)now_type);
		ShopObject shop_obj = temp.getShopObjectByShopId (id);
		// Stored here for BuyOne and PullDownResurrection, which read it back from
		// ShoppingManager.
		ShoppingManager.GetInterface ()._OneObj = shop_obj;
		// On the comprehensive page a type 1 item is bought once without a dialog. Its round timer
		// restarts, its button is disabled, and the label switches to the "shop 27" countdown that
		// Update keeps running.
		if(now_type == SecondSystem.Shop_Comprehensive && shop_obj.m_type == 1)
		{
			shop_obj.time = Time.time;
			shop_obj.m_lefttime = shop_obj.m_roundtime;
		    PullDownResurrection ();
			BoxCollider boxCol = btn_obj.GetComponent<BoxCollider>();
			boxCol.enabled = false;
			if(fuhuobi_label != null)
			{
				fuhuobi_label.text = Localization.Localize("shop 27") + CountDownTime();
			}
			LimitedActivityManager.GetManager().StartAddLoalTips();
			return;
		}
		else if(now_type == SecondSystem.Shop_Comprehensive && shop_obj.m_type == 2)
		{
			// A type 2 item is bought once without a dialog and its row is destroyed; the table
			// repositions to close the gap.
			PullDownResurrection ();
			GameObject parent_new = btn_obj.transform.parent.gameObject;
			Destroy(parent_new);
			mUItable.repositionNow = true;
			return;
		}		
		else if (now_type == SecondSystem.Shop_LimitBuy) 
		{
			// Limited-sale items stop with a tip when the global stock or the player's own
			// allowance is 0; a value of -1 passes both checks.
			if(shop_obj.m_globalmount == 0)
			{
				string temp_str = Localization.Localize("Shopmall tip 1");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp_str);
				return;
			}
			
			if(shop_obj.m_mount == 0)
			{
				string temp_str = Localization.Localize("Shopmall tip 2");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,temp_str);
				return;
			}
		}
		GTScene gt =  FTCharacterManager.GetManager().GetScene();
		// Kinds 1005 and below get a plain confirm dialog; all others get a quantity picker.
		if ((int)now_type <= 1005) 
		{
			GTWindowManager.DialogBoxShoping (gt, false, GTDialog.DialogStyle.OKCancel, BuyOne);
		} 
		else 
		{
			int count = shop_obj.m_mount;
			// A stock of -1 is treated as a cap of 99.
			if (count == -1) {
				count = 99;
			}

			float price =0;
			if(now_type == SecondSystem.Shop_LimitBuy)
			{
				price = shop_obj.m_hotprice;
			}
			else
			{
				price = shop_obj.m_price;
			}

			// Having fewer diamonds than one unit's price stops here with the "shop 1" tip.
			if (FTPlayerLocal.roleInfo.diamond < price)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("shop 1"));
				return;
			}
		
			// The count is limited by what the diamonds can pay for. For example, 250 diamonds at
			// price 60 gives 4 (rounded down).
			int numBuyCount = price > 0 ? Mathf.FloorToInt(FTPlayerLocal.roleInfo.diamond / price) : count;     //可购买数量
			// The picker's maximum is the smaller of the stock cap and the affordable count; a
			// price of 0 leaves just the stock cap.
			count = Mathf.Min(numBuyCount,count);
			GTWindowManager.DialogBoxSelectNum (gt, shop_obj, count, GTDialog.DialogStyle.OKCancel, BuyOne);
		}			
	}

	/// <summary>
	/// 弹出的确认框 -->点击购买多个或一个时候
	/// </summary>
	/// <param name="dialog">dialog.</param>
	/// <param name="action">Action.</param>
	/// <param name="obj">Object.</param>
	void BuyOne (GTDialog dialog, GTDialog.Action action, object obj)
	{
		// Only OK sends anything; the item is the one ClickBuy stored, and the quantity is the
		// dialog's choice.
		if (action == GTDialog.Action.OK) {
			PBMessage.GM_Buy requestBuy = new PBMessage.GM_Buy();
			requestBuy.m_roleID = (uint)FTPlayerLocal.Instance().id;

			PBMessage.GM_SingleBuy singleBuy = new PBMessage.GM_SingleBuy();
			singleBuy.id = ShoppingManager.GetInterface()._OneObj.m_id;
			singleBuy.mount = dialog.selectNumber;
			singleBuy.kindid = ShoppingManager.GetInterface()._OneObj.m_kindid;
			// Fashion kinds also send the day of ShoppingManager's chosen fashion price, plus an
			// exchange object id when its is_voucher flag is set.
			if(singleBuy.kindid <= (int)SecondSystem.Shop_Label)
			{
				singleBuy.day = ShoppingManager.GetInterface().fashion_prise.day;
				if(ShoppingManager.GetInterface().is_voucher)
					singleBuy.exchangeobject = (uint)ShoppingManager.GetInterface().fashion_prise.exchangeobjectid;
			}
			requestBuy.m_buy.Add(singleBuy);
			
			SeendMessage(requestBuy);
		}		
	}
	/// <summary>
	/// 点击复活币购买
	/// </summary>
	void PullDownResurrection ()
	{
		// Sends a fixed quantity of one for the item ClickBuy stored, with no dialog and no
		// fashion fields.
		PBMessage.GM_Buy requestBuy = new PBMessage.GM_Buy();
		requestBuy.m_roleID = (uint)FTPlayerLocal.Instance().id;		
		PBMessage.GM_SingleBuy singleBuy = new PBMessage.GM_SingleBuy();
		singleBuy.id = ShoppingManager.GetInterface()._OneObj.m_id;
		singleBuy.mount = 1;
		singleBuy.kindid = ShoppingManager.GetInterface()._OneObj.m_kindid;				
		requestBuy.m_buy.Add(singleBuy);	
		SeendMessage(requestBuy);
	}

	/// <summary>
	/// 告诉服务器买的是什么东西
	/// </summary>
	/// <param name="requestBuy">Buy request.</param>
	public void SeendMessage(PBMessage.GM_Buy requestBuy)
	{
		// Every purchase path in this class ends here.
		shop_model.notifyfunction("RequestBuyItem", requestBuy);
	}
	/// <summary>
	/// 根据服务器的反馈 写入错误提示
	/// </summary>
	/// <param name="singler">Singler.</param>
	void UpdateBuyResult(List<PBMessage.GM_SingleResult> singler)
	{
		// Only the first result is shown; its code picks the localization key, so code 3 gives
		// "shop 3".
		if (singler.Count <= 0) { return; }
		PBMessage.GM_SingleResult singlerResult = singler[0];
		string tip_str = "shop " + singlerResult.m_result;
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize(tip_str));
		
		// If the id is a type 1 item of kind 1012, nothing more happens. Otherwise a limited-sale
		// item whose result code is 0 reloads that page so its stock numbers refresh.
		ShopKind temp = ShopModle.m_Kinds.getShopKindByID (1012);
		ShopObject obj  = temp.getShopObjectById((int)singlerResult.id);
		if (!(null != obj && 1 == obj.m_type))
		{
			temp = ShopModle.m_Kinds.getShopKindByID ((int)SecondSystem.Shop_LimitBuy);
			obj = temp.getShopObjectById((int)singlerResult.id);
			if(null != obj && (int)SecondSystem.Shop_LimitBuy == obj.m_kindid)
			{
				if(0 == singlerResult.m_result)
				{
					LoadNowType_Shop((SecondSystem)obj.m_kindid);
				}
			}
		}
		
	}

	/// <summary>
	/// Stock labels use NGUI colour tags: 0 in red, positive counts in green, and -1 as "-". Any
	/// other negative value leaves the label empty.
	/// </summary>
	void LimitshopNumber(GameObject go  , int globalmount , int mount)
	{
		UILabel global_number = go.transform.Find ("remain/num").GetComponent<UILabel> ();
		string global_str = string.Empty;
		if(globalmount == 0)
		{
			global_str = "[FF0000]" + 0;
		}
		else if(globalmount > 0)
		{
			global_str = "[00FF00]" + globalmount;
		}
		else if(globalmount == -1)
		{
			global_str = "-";
		}
		global_number.text = global_str;

		UILabel mount_number = go.transform.Find ("limit/num").GetComponent<UILabel> ();
		string str = string.Empty;
		if(mount == 0)
		{
			str = "[FF0000]" + 0;
		}
		else if(mount > 0)
		{
			str = "[00FF00]" + mount;
		}
		else if(mount == -1)
		{
			str = "-";
		}
		mount_number.text = str;
	}

	string CountDownTime()
	{
		if(m_fuhuo_kind == null)
			return string.Empty;

		// Whole seconds elapsed since time are taken from m_lefttime; a result of zero or less
		// ends the countdown with an empty string.
		int nowtimer = (int)(Time.time - m_fuhuo_kind.time);
		int timer = m_fuhuo_kind.m_lefttime - nowtimer;
		if(timer <= 0)
			return string.Empty;

		// Splits the seconds into hours, minutes and seconds and pads each value below 10 with a
		// 0: 3725 gives 1, 2 and 5, shown as "01:02:05". Hours of 100 or more print all their
		// digits.
		int hour = (timer - timer % 3600) / 3600;
		int min = (timer % 3600) / 60;
		int second = timer % 60;
		string str = string.Empty;
		if(hour < 10)
		{
			str = str + "0" + hour.ToString();
		}
		else
		{
			str += hour.ToString();
		}
		str += ":";         
		if(min < 10)
		{
			str = str + "0" + min.ToString();
		}
		else
		{
			str += min.ToString();
		}
		str += ":";
		if(second < 10)
		{
			str = str + "0" + second.ToString();
		}
		else
		{
			str += second.ToString();
		}
		return str;
	}
}
