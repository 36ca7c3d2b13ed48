/*
 * Runs a first-charge reward window. Start caches its buttons and child transforms and registers
 * this GameObject with the active model under three names that match private methods here. It then
 * requests weapon info and charge info for type 101. Replies arrive through ShowFirstReward and
 * UpdataChargeWeaponInfo, and both end in SwitchState. SwitchState does nothing until the weapon
 * data and a chargeState other than -1 are both present, so the two replies may come in either
 * order. Claiming sends a RequestGetReward, and UpdateGetRewardResult marks every slot as
 * collected when the result is 0.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using System.Collections.Generic;

public class UI_FirstCharge : MonoBehaviour
{

	private BaseModel localModel;
	private ShopModle shopModel = null;
	/// <summary>
	/// Number of item slots cloned from the template, taken from GetGoodsType and clamped to at
	/// least 0. UpdateGetRewardResult walks slots item1 through itemnum using this value.
	/// </summary>
	private int num = 0;
	private Transform items = null;
	private Transform _body;
	private Transform _weapon;
	private Camera cameraObj;
	private UISprite Label_Name;

	protected RewardObj rewardWeapon = null;
	//effect to this script
	private Transform effTarget;

	private GameObject BtnChargeL;
	private GameObject BtnChargeR;
	private GameObject BtnGetReward;
	private GameObject BtnGetWeapon;
	private Crate3DEquipTexture crateTextrue;
	private int giftBagId;
	private GM_FristChargeData chargeData;

	/// <summary>
	/// -1 means no charge info has arrived yet. Per the comments in SwitchState, 0 means charge
	/// now, 1 means claimable and 2 means claimed.
	/// </summary>
	private int chargeState = -1;

	/// <summary>
	/// Set once a weapon model has been shown, so a repeated weapon-info reply does not load the
	/// model again.
	/// </summary>
	private bool bShowedWeapon = false;

	void Start ()
	{		
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
		//得到摄象机的引用

		cameraObj = transform.transform.Find("Camera").GetComponent<Camera>();
		localModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
		// Registration comes before the two requests sent at the end of Start.
		localModel.RegisterViewObject("ShowFirstReward",this.gameObject);
		localModel.RegisterViewObject("UpdateGetRewardResult",this.gameObject);
		localModel.RegisterViewObject("UpdataChargeWeaponInfo",this.gameObject);

		effTarget = transform.Find("Camera/Anchor/botton_statu_window/FinelItemBack");

		Label_Name = transform.Find("Camera/Anchor/Body/Label_Name").GetComponent<UISprite>();
		
		Transform trans = transform.Find("Camera/Anchor/Body/ButtonChargeL");
		if(trans != null)
		{
			BtnChargeL = trans.gameObject;
		}
		 trans = transform.Find("Camera/Anchor/Body/ButtonChargeR");
		if(trans != null)
		{
			BtnChargeR = trans.gameObject;
		}

		trans = transform.Find("Camera/Anchor/Body/ButtonGetReward");
		if(trans != null)
		{
			BtnGetReward = trans.gameObject;
		}


		 trans = transform.Find("Camera/Anchor/Body/ButtonGetWeapon");
		if(trans != null)
		{
			BtnGetWeapon = trans.gameObject;
		}

		
		if(_body == null) {
			_body = transform.Find("Camera/Anchor/Body");
		}
		
		if(_body != null && items == null) {
			items = _body.Find("items");
		}

		if(_body != null&& _weapon == null) {
			_weapon = _body.Find("Weapon");
		}

		

		crateTextrue = transform.Find("WeaponModel").GetComponent<Crate3DEquipTexture>();
		// The effect target's screen position is computed once, from this window's camera, and
		// passed along with the transform.
		if(crateTextrue != null && effTarget != null && cameraObj != null) {		
			Vector3 tempPos = cameraObj.WorldToScreenPoint(effTarget.position);
			crateTextrue.SetEffTarget(tempPos, effTarget);
		}


		localModel.notifyfunction("RequestGetChargeWeaponInfo",null);
		RequestData();
	}

	private void UpdataChargeWeaponInfo(GM_FristChargeData _chargeData)
	{
		chargeData = _chargeData;
		//更新按钮状态
		if(BtnGetWeapon !=null && chargeData!=null && !bShowedWeapon)
		{
			//加载模型
			Type_Object objs = Local_Type_Object.getInstance().GetObj((uint)chargeData.weapon_objectid);
			// Only weapon-kind objects are shown. For any other kind, bShowedWeapon stays false,
			// so a later reply can still load a model.
			if(objs != null && objs.m_kind == (int)Object_Type.OBJECT_WEAPON)//武器
			{
				bShowedWeapon = true;
				rewardWeapon = new RewardObj(chargeData.weapon_objectid,1);
				StartCoroutine(crateTextrue.ShowWeaponModel((int)(objs.m_id)));
				if(Label_Name != null)
				{
					Label_Name.spriteName = GetWeaponImgName((int)(objs.m_id));
					
					Label_Name.MakePixelPerfect();
					Label_Name.gameObject.SetActive(true);
				}
				
			}
		}

		// Runs even when the weapon was already shown, so the button states still follow the new
		// chargeData.
		SwitchState();
	}

	private int getWeaponProfession(int weaponId)
	{
		// Looks up the profession column for the equipment id in the local type_equip table.
		string Sql = "select profession from type_equip where id =" + weaponId;
		localItem temp = null;
		int profession = Helper.readLocalTableToInt(Sql,ref temp,"profession");
		return profession;
	}

	private string GetWeaponImgName(int getweaponId)
	{

		int tempValue = getWeaponProfession(getweaponId);


		// Professions are grouped into four label sprites. For example, profession 6 gives
		// label_SCYL_8. Values outside 0 to 11 fall back to label_SCYL_10, the same sprite as
		// group 0/4/5.
		if(tempValue == 0 || tempValue == 4 || tempValue == 5 )
		{
			return "label_SCYL_10";
		}
		if(tempValue == 1 || tempValue == 6 || tempValue == 7 )
		{
			return "label_SCYL_8";
		}
		if(tempValue == 2 || tempValue == 8 || tempValue == 9 )
		{
			return "label_SCYL_7";
		}
		if(tempValue == 3 || tempValue == 10 || tempValue == 11 )
		{
			return "label_SCYL_9";
		}
		else
		{
			return "label_SCYL_10";
		}
	}

	private void RequestGetWeapon()
	{
		localModel.notifyfunction("RequestGetWeaponReward",null);
	}

	private void RequestData()
	{
		// 101 is the same type sent in the claim request in ClickReceive.
		localModel.notifyfunction("RequestChargeInfo",101);
	}

	private void ShowFirstReward(ChargeActive chargeActive)
	{
		if(chargeActive == null)
			return;
		List<RewardInfo> list = chargeActive.list;
		if(list == null || list.Count == 0)
		{
			return;
		}
		
		if(items != null)
		{
			// Template slot. The loop below finds its clones by the template name plus a 1-based
			// index, such as item1 and item2.
			Transform exampleItem = items.Find("item");//比较现在item的模式

			// Only the first RewardInfo is used. Its giftBagId is stored for the claim request.
			RewardInfo info = list[0];
			giftBagId = info.giftBagId;
			num =info.GetGoodsType();
			if(num < 0)
				num = 0;

			MathOperation.Clone(exampleItem,4,70,0,num);
			List<RewardObj> rewardObjList = info.rewardObjList;
			if(rewardObjList != null)
			{

				// Advances only for rewards whose type exists in the local table. For example,
				// rewards A, unknown, B fill item1 and item2 with no gap.
				int index = 0;

				for(int i=0;i<rewardObjList.Count;i++)
				{

					RewardObj obj = rewardObjList[i];
					Type_Object objs = Local_Type_Object.getInstance().GetObj((uint)obj.TypeId);
				
					if(objs != null)
					{
						Transform item = exampleItem.parent.Find(exampleItem.name+(index+1));
						Active_Goods activeGoodsItem = item.GetComponent<Active_Goods>();
						// Reuses the component if the slot already has one, so repeated replies do
						// not stack components.
						if(activeGoodsItem == null)
						{
							activeGoodsItem = item.gameObject.AddComponent<Active_Goods>();
						}

						activeGoodsItem.SetObj(obj);
						activeGoodsItem.SetTexture();
						activeGoodsItem.ShowNum();
						activeGoodsItem.ShowName();
						index++;
					}
				}


				UITable table = items.GetComponent<UITable>();

				// Makes the UITable lay out the filled slots again.
				table.repositionNow = true;//显示item
			}

			chargeState =info.chargeState;

			SwitchState();
			// Stops the "send" loading wait started in ClickReceive.
			StopRotateMum();

		}
	}

	void OnDrag( Vector2 vec ) {
		crateTextrue.RotateMode(vec);
	}

	private void SetRewardGoods(Transform rewardGoods,int typeId,int count)
	{
		Active_Goods activeGoodsItem = rewardGoods.GetComponent<Active_Goods>();
		if(activeGoodsItem == null)
		{
			activeGoodsItem = rewardGoods.gameObject.AddComponent<Active_Goods>();
		}
		RewardObj obj = new RewardObj(typeId,count);
		activeGoodsItem.SetObj(obj);
		activeGoodsItem.SetTexture();
		activeGoodsItem.ShowName();
	}

	
	
	private bool bSending = false;
	

	
	/// <summary>
	/// bSending blocks repeated taps. It is cleared only by the EndLockBtn timer after 3 seconds,
	/// not by the server reply.
	/// </summary>
	void ClickReceive(GameObject go)
	{
		if(!bSending)
		{
			Invoke("EndLockBtn",3);
			bSending = true;
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3")); // when hit play sound
			RequestGetReward requestData = new RequestGetReward ();
			requestData.type = 101;
			requestData.whichOne = 0;
			requestData.giftBagId = giftBagId;
			if(localModel != null)
			{
				// Shows the "send" wait, which StopRotateMum later stops with the same key.
				Wait.showLoad("send");
				localModel.notifyfunction ("RequestGetReward",requestData);
			}
		}
	}
	
	void EndLockBtn()
	{
		bSending = false;
	}
	
	void ClickCharge(GameObject go)
	{
		if(this.shopModel == null) {
			this.shopModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
		}
		
		// The window closes only when the shop reports that the charge view opened.
		if(shopModel.OpenChargeView()) {
			this.CloseWindow(null);
		}
	}
	
	private void CloseDialog(GameObject go)
	{
		UtilityDialogFactory.CloseOpenDialog();
		this.CloseWindow(go);
	}
	
	void CloseWindow(GameObject go)
	{
		StartCoroutine (AudioManager.singleton().playEff ("uieffect/CloseWindow.mp3"));
		StopRotateMum();

		ActiveManager.GetInstance().ClearChargeCache();
		GTWindowManager.closeWindow(this.gameObject);
	}
	
	void SwitchState()
	{
		// Gate that waits for both replies. Until then, buttons keep their scene defaults.
		if(chargeData != null && chargeState != -1)
		{
			//更新武器按钮状态
			if(BtnGetWeapon !=null && chargeData!=null)
			{
				// weapon_state drives the left-hand buttons: 0 shows the charge button, 1 shows
				// the weapon claim button, 2 hides both.
				if(chargeData.weapon_state == 0)//不可领取
				{
					BtnGetWeapon.gameObject.SetActive(false);
					BtnChargeL.SetActive(true);
				}
				else if(chargeData.weapon_state == 1)//可领取
				{
					BtnGetWeapon.gameObject.SetActive(true);
					BtnChargeL.SetActive(false);
				}
				else if(chargeData.weapon_state == 2)//已领取
				{
					BtnGetWeapon.gameObject.SetActive(false);
					BtnChargeL.SetActive(false);
				}
			}

			// Evaluated after the weapon block. When chargeState is 0, BtnChargeL is hidden
			// whatever weapon_state set.
			if(chargeState == 2)//已经领取
			{
				Active_Goods[] arrActive_Goods = items.GetComponentsInChildren<Active_Goods>();
				foreach(Active_Goods tmp in arrActive_Goods)
				{
					Transform ScpAwarded = tmp.transform.Find("Sprite (awarded_text)");
					if(ScpAwarded != null)
					{
						ScpAwarded.gameObject.SetActive(true);
					}
				}
				BtnChargeR.SetActive(false);
				BtnGetReward.SetActive(false);
			}
			else if(chargeState == 0)//立即充值
			{
				BtnChargeR.SetActive(true);
				BtnGetReward.SetActive(false);
				BtnChargeL.SetActive(false);
			}
			else if(chargeState == 1)//可以领取
			{
				BtnChargeR.SetActive(false);
				BtnGetReward.SetActive(true);
			}

		}
	}

	private void UpdateGetRewardResult(RequestGetReward result)
	{
		if(result != null)
		{
			if(result.result == 0)
			{
				Transform exampleItem = items.Find("item");
				// Slot names match those built in ShowFirstReward, from item1 up to itemnum.
				for(int i = 1;i <= num;i++)
				{
					Transform item = exampleItem.parent.Find(exampleItem.name+i);
					Transform right = item.Find("ItemGetImg");
					
					//is_get右对勾
					right.gameObject.SetActive(true);
				}
				// Forces the claimed state locally, so SwitchState marks the slots as awarded and
				// hides both reward buttons.
				chargeState = 2;

				SwitchState();

			}
		}

		// Runs for every reply, including a null one or a failure, so the loading wait never stays
		// open.
		StopRotateMum();
	}

	private void StopRotateMum()
	{
		Wait.stopWait("send");
	}

	private void ShowWeaponInfo()
	{
		if(rewardWeapon != null && effTarget != null)
		{
			//创建信持武器的effect
			float posX = UICamera.currentCamera.transform.InverseTransformPoint(effTarget.position).x;
			// A target at or left of the camera's origin is replaced with x = 20.
			if(posX <= 0)
			{
				posX = 20f;
			}
			UtilityDialogFactory.pos.x = posX;
			int count = rewardWeapon.Count;
			// For this one type id, the dialog always shows a count of 1.
			if(rewardWeapon.TypeId == 1308530002)
				count = 1;
			UtilityDialogFactory.ShowGoodsDialog((uint)(rewardWeapon.TypeId), count, null, false);
		}
	}
}
