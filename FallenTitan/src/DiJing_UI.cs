/*
 * Drives the DiJing box window. On start it registers with DiJing_Model for box-info and
 * open-result replies and requests the shop state. Box info sets up the two UI_Chest panels and
 * the first-time guide. Buy clicks check the player's funds, then send an open request.
 * curBuyChest acts as a busy flag: it blocks further buys until the open-result path clears it,
 * either on failure or after the reward window has been filled. A row of progress objects and a
 * label show the draw counter. When the row fills, a light tween plays, then the row resets and
 * the remainder is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

/// <summary>
/// Pairs a reward with a level for the reward window. The one-argument constructor leaves level at
/// 0.
/// </summary>
public class BoxGood{
	private RewardObj ro;
	private int level;
	public BoxGood(RewardObj ro){
		this.ro = ro;
	}
	public BoxGood(RewardObj ro, int level){
		this.ro = ro;
		this.level = level;
	}
	public RewardObj Ro{
		get{
			return ro;
		}
	}

	public int Level{
		get{
			return level;
		}
	}
}

public class DiJing_UI : MonoBehaviour 
{
	private Transform m_panel;
	private DiJing_Model model;
	private List<BoxGood> roList;
	private UI_Chest chest1;
	private UI_Chest chest2;
	/// <summary>
	/// Chest whose open request is in flight. While it is non-null, BuyOne and BuyTen do nothing.
	/// </summary>
	private UI_Chest curBuyChest;
	private bool useBindMoneyInform;
	private string uiName;
	public GameObject[] expObjArray;
	public UILabel expLabel;
	/// <summary>
	/// Draw count the progress row is moving toward. It is wrapped only in PlayLightEffect and
	/// ShowReward.
	/// </summary>
	private int extractNum;
	/// <summary>
	/// Number of progress objects already lit. PlayExpEffect advances it one at a time toward
	/// extractNum.
	/// </summary>
	private int effectExtractNum;
	private TweenScale lightTs;
	private GameObject detailBoxObj;
	/// <summary>
	/// Set by a successful BuyOne, so OnDestroy closes and completes the NG_GOLBINSHOP guide.
	/// </summary>
	private bool finishGuide;

	void Start () 
	{
		m_panel = transform.Find("Camera/Panel/Anchor");
		Vector3 scale = Vector3.one;
		Transform tempTran = m_panel.Find("bk/back_7");
		if(tempTran != null){
			// Scales the background to 1.2 times the screen size in UI units. Example: a width of
			// 1280 with screenScale 2 gives an x scale of 768.
			scale.x = Screen.width / FTSceneManager.screenScale * 1.2f;
			scale.y = Screen.height / FTSceneManager.screenScale * 1.2f;
			tempTran.localScale = scale;
		}
		tempTran = m_panel.parent.Find("Anchor Bottom/bottom/Background/Sprite (di)");
		if(tempTran != null){
			scale = tempTran.localScale;
			scale.x = Screen.width / FTSceneManager.screenScale * 1.2f;
			tempTran.localScale = scale;
		}
		chest1 = m_panel.Find ("box1").GetComponent<UI_Chest> ();
		chest2 = m_panel.Find ("box2").GetComponent<UI_Chest> ();
		// The chest ids must match the boxType values in the server's replies, or ReturnBoxInfo
		// routes no entries to the chests.
		chest1.chestId = (int)TreasureBoxType.TreasureBox_Low;
		chest2.chestId = (int)TreasureBoxType.TreasureBox_High;
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DiJing) as DiJing_Model;
		if(model != null){
			model.RegisterViewObject ("ReturnBoxInfo", gameObject);
			model.RegisterViewObject ("ReturnOpenBoxResult", gameObject);
			// The "send" wait indicator is stopped by ReturnBoxInfo or by OnDestroy.
			Wait.showLoad("send");
			model.notifyfunction("RequestOpenShop",null);
		}
	}

	/// <summary>
	/// Stopping "send" here covers the case where the window closes before the box info arrives.
	/// </summary>
	void OnDestroy(){
		if(model != null) {
			model.UngisterViewObject (gameObject);
		}
		if(finishGuide){
			GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_GOLBINSHOP);
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_GOLBINSHOP);
		}
		Wait.stopWait("send");
	}
	
	void ChineseParse(){
		FTFunctionClass.ChangeLabeText(m_panel, "box1/bk/Label", Localization.Localize("chest box1"));
		FTFunctionClass.ChangeLabeText(m_panel, "box2/bk/Label", Localization.Localize("chest box2"));
		string chestAfter = Localization.Localize("chest after free");
		string chestLook = Localization.Localize("chest look");
		string buy1 = Localization.Localize("chest buy one");
		string buy10 = Localization.Localize("chest buy ten");
		string tip1 = Localization.Localize("chest box1 inform1");
		string tip2 = Localization.Localize("chest box2 inform1");
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page1/one/freeTime/Label2", chestAfter);
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page2/one/freeTime/Label2", chestAfter);
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page1/Button (look)/Label", chestLook);
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page2/Button1/Label", buy1);
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page2/Button2/Label", buy10);
		FTFunctionClass.ChangeLabeText(m_panel, "box1/body/detail/page2/ten/Label (detail)", tip1);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page1/inform/Label", tip2);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page1/one/freeTime/Label2", chestAfter);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page2/one/freeTime/Label2", chestAfter);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page1/Button (look)/Label", chestLook);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page2/Button1/Label", buy1);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page2/Button2/Label", buy10);
		FTFunctionClass.ChangeLabeText(m_panel, "box2/body/detail/page2/ten/Label (detail)", tip2);
	}

	private void ColseWindows(){
		GTWindowManager.closeWindow(gameObject);
	}

	private void RequestOneShop(int shopId){
		if(model != null){
			model.notifyfunction("RequestOpenShop",shopId);
		}
	}

	/// <summary>
	/// The wait indicator is stopped before the empty check, so an empty reply still clears it.
	/// </summary>
	private void ReturnBoxInfo(PBMessage.GM_TreasureBoxNewInfo pdata){
		Wait.stopWait("send");
		if (pdata.subBox == null || pdata.subBox.Count == 0) {
			return;
		}
		for (int i = 0; i < pdata.subBox.Count; i++) {
			PBMessage.GM_TreasureBoxNewSubInfo info = pdata.subBox [i];
			// Each entry is routed by boxType to a chest. A single-open entry sets the cooldown
			// and marks a first-time guide when openCount is 0. Any other numberType is treated as
			// the ten-open price.
			if (chest1.chestId == info.boxType) {
				if(info.numberType == (int)TreasureBoxNumberType.TreasureBoxNumberType_One){
					chest1.FirstGuide = (info.openCount == 0) ? true : false;
					chest1.InitOne(info.leftTime, info.costType, info.costNumber, info.discount);
				}
				else{
					chest1.InitTen(info.costType, info.costNumber, info.discount);
				}
			} else if (chest2.chestId == info.boxType) {
				if(info.numberType == (int)TreasureBoxNumberType.TreasureBoxNumberType_One){
					chest2.FirstGuide = (info.openCount == 0) ? true : false;
					chest2.InitOne(info.leftTime, info.costType, info.costNumber, info.discount);
				}
				else{
					chest2.InitTen(info.costType, info.costNumber, info.discount);
				}
			}
		}
		// Each chest is given the other chest after both have been filled.
		chest1.Init(chest2);
		chest2.Init(chest1);
		ChineseParse ();
		chest1.gameObject.SetActive (true);
		chest2.gameObject.SetActive (true);
		string tip = "label_BX_9_1";
		chest1.ShowSpriteInform (tip);
		tip = "label_BX_8_1";
		chest2.ShowSpriteInform (tip);

		// Only one chest shows a guide. If chest1 needs it, chest2's look button is hidden.
		// Otherwise chest2's guide flag is cleared without showing its guide.
		if (chest1.FirstGuide) {
			chest1.SetLookGuide (true);
			chest2.SetLook (false);
		} else if (chest2.FirstGuide) {
			chest2.FirstGuide = false;
		}
	}

	/// <summary>
	/// Order matters: the guide is ended before the funds check. A free open skips GoodsIsEnough
	/// entirely.
	/// </summary>
	private void BuyOne(GameObject go){
		if (curBuyChest != null) {
			return;
		}
		if (model != null) {
			UI_Chest chest = NGUITools.FindInParents<UI_Chest> (go);
			if (chest != null) {
				if (chest.FirstGuide) {
					chest.FirstGuide = false;
					chest.SetBuyGuide (false);
					chest.FinishBuyGuide ();
				}
				if (!chest.IsFree () && !GoodsIsEnough (chest, TreasureBoxNumberType.TreasureBoxNumberType_One)) {
					return;
				}
				finishGuide = true;
				curBuyChest = chest;
				model.RequestOpenBox (chest.chestId, (int)TreasureBoxNumberType.TreasureBoxNumberType_One);
			}
		}
	}

	/// <summary>
	/// Unlike BuyOne, this does not check IsFree, so a ten-open always goes through the funds
	/// check.
	/// </summary>
	private void BuyTen(GameObject go){
		if (curBuyChest != null) {
			return;
		}
		if (model != null) {
			UI_Chest chest = NGUITools.FindInParents<UI_Chest> (go);
			if (chest != null) {
				if (!GoodsIsEnough (chest, TreasureBoxNumberType.TreasureBoxNumberType_Ten)) {
					return;
				}
				curBuyChest = chest;
				model.RequestOpenBox (chest.chestId, (int)TreasureBoxNumberType.TreasureBoxNumberType_Ten);
			}
		}
	}

	/// <summary>
	/// On a null reply, an error result, or an empty item list, curBuyChest is cleared so the
	/// player can buy again.
	/// </summary>
	private void ReturnOpenBoxResult(PBMessage.GM_TreasureBoxGetObject pdata){
		if(pdata == null){
			curBuyChest = null;
			return;
		}
		TreasureBoxOpenResut result = (TreasureBoxOpenResut)pdata.result;
		if((int)result == 0 || result == TreasureBoxOpenResut.TreasureBox_MailSuccess){
			if(pdata.subObject != null){
				int subOBjNum = pdata.subObject.Count;
				// The counter is increased by the item count without wrapping. Example: 8 plus a
				// ten-open gives 18, which PlayLightEffect later wraps.
				extractNum += subOBjNum;
				if(subOBjNum == 0){
					curBuyChest = null;
					return;
				}
				// Only a single-item open carries a cooldown, which is copied to the chest as
				// OneLeftTime.
				if(subOBjNum == 1){
					if(pdata.whetherFree == (int)TreasureBoxFree.TreasureBoxFree_No){
						curBuyChest.FreeOpenChest();
					}
					curBuyChest.OneLeftTime = pdata.leftTime;
				}
				if(roList == null){
					roList = new List<BoxGood>();
				}
				// The list is reused, so items from the previous open are cleared before this
				// reply's items are added.
				roList.Clear();
				for(int i = 0; i < subOBjNum; i++){
					PBMessage.GM_TreasureBoxGetSubObject subObj = pdata.subObject[i];
					RewardObj ro = new RewardObj(subObj.objectId,subObj.number);
					BoxGood bg = new BoxGood(ro, subObj.objectLevel);
					roList.Add(bg);
				}
				OpenEffect();
			}
		}
		else{
			curBuyChest = null;
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(result.ToString()));
		}
	}

	private void OpenEffect(){
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_DiJing/ui_box", GTWindow.WindowLayer.GrandsonWindow,typeof(FTWindowCompose), OpenEffectCallback);
	}

	/// <summary>
	/// The box prefab is chosen by the chest still held in curBuyChest, so the busy flag is
	/// released only after this point.
	/// </summary>
	private void OpenEffectCallback(GTWindow ui){
		if(ui != null){
			UI_OpenBox oblp = ui.transform.GetComponent<UI_OpenBox> ();
			if(oblp != null){
				if(curBuyChest.chestId == (int)TreasureBoxType.TreasureBox_Low){
					oblp.SetBoxPrefabPath("box_4.prefab");
				}
				else{
					oblp.SetBoxPrefabPath("box_3.prefab");
				}
				oblp.LoadReward(roList);
			}
		}
		curBuyChest = null;
	}

	/// <summary>
	/// Lights one progress object per call at 0.2 s intervals. Example with 10 objects,
	/// effectExtractNum 8 and extractNum 12: indices 8 and 9 are lit, and reaching 10 starts
	/// PlayLightEffect. That call wraps extractNum to 2. After the tween, LightDisappearFinish
	/// calls this method again, which lights indices 0 and 1.
	/// </summary>
	private void PlayExpEffect(){
		if(effectExtractNum != extractNum){
			expObjArray[effectExtractNum].SetActive(true);
			effectExtractNum++;
			UpdateExpLabel(effectExtractNum);
			if(effectExtractNum == expObjArray.Length){
				PlayLightEffect();
				curBuyChest = null;
			}
			else if(effectExtractNum == extractNum){
				curBuyChest = null;
			}
			else{
				Invoke("PlayExpEffect", 0.2f);
			}
		}
		else{
			// Nothing is left to light, so only the label is refreshed and the buy lock is
			// released.
			UpdateExpLabel(effectExtractNum);
			curBuyChest = null;
		}
	}

	private void PlayLightEffect(){
		effectExtractNum = 0;
		// The counter is wrapped by the row length, for example 12 becomes 2. The lit count
		// restarts at 0.
		extractNum = extractNum % expObjArray.Length;
		if (lightTs == null) {
			Transform tempTs = m_panel.parent.Find ("Anchor Bottom/reward/effect");
			if (tempTs != null) {
				lightTs = tempTs.GetComponent<TweenScale> ();
			}
			// Without an effect tween the sequence stops here, so the row stays full and
			// PlayExpEffect is not resumed.
			if (lightTs == null) {
				return;
			}
		}
		lightTs.method = UITweener.Method.BounceIn;
		lightTs.duration = 1f;
		lightTs.onFinished = LightDisappear;
		lightTs.Play (true);
	}

	/// <summary>
	/// Plays the same tween in reverse with a short ease-out, then chains to LightDisappearFinish.
	/// </summary>
	private void LightDisappear(UITweener tween){
		tween.method = UITweener.Method.EaseOut;
		tween.duration = 0.2f;
		tween.onFinished = LightDisappearFinish;
		tween.Play (false);
	}

	/// <summary>
	/// Hides the whole row, then resumes PlayExpEffect on the next Invoke to light the wrapped
	/// remainder.
	/// </summary>
	private void LightDisappearFinish(UITweener tween){
		for(int i = 0; i < expObjArray.Length; i++){
			expObjArray[i].SetActive(false);
		}
		Invoke ("PlayExpEffect", 0);
	}

	/// <summary>
	/// The label is blank for 0 or for a full row. Otherwise it moves 70 units right per step, so
	/// an exp of 3 sits at x = 140.
	/// </summary>
	private void UpdateExpLabel(int exp){
		if(expLabel == null) { 
			return;
		}
		if (exp <= 0 || exp >= expObjArray.Length) {
			expLabel.text = null;
		}
		else{
			expLabel.transform.localPosition = ((exp - 1) * 70) * Vector3.right;
			expLabel.text = exp.ToString();
		}
	}

	/// <summary>
	/// 使用绑钻的消息提示
	/// </summary>
	private void UseBindMoney(){
		// The root object's name is looked up once and cached as the key for the per-role
		// BindMoneyConfig entry.
		if (string.IsNullOrEmpty (uiName)) {
			UIRoot root = NGUITools.FindInParents<UIRoot> (gameObject);
			if(root != null){
				uiName = root.gameObject.name;
			}
		}
		// The notice is shown once. The flag is cleared and written back to the config before the
		// message appears.
		if (useBindMoneyInform) {
			if(BindMoneyConfig.GetInstance().ExistElement(FTPlayerLocal.roleInfo.m_RoleID, uiName)){
				useBindMoneyInform = false;
				BindMoneyConfig.GetInstance().UpdateElement(FTPlayerLocal.roleInfo.m_RoleID, uiName, useBindMoneyInform);
				// The localized text is prefixed with an NGUI colour tag.
				string inform = Localization.Localize("bind money inform").Insert(0, "[FF6C00]");
				PromptMessage.GetInterface().NotifyCenterMessage(inform, true);
			}
		}
	}

	/// <summary>
	/// Clicks are ignored while the page tween is running. During a first-time guide, the look
	/// guide is swapped for the buy guide before the page slides forward.
	/// </summary>
	private void UpPage(GameObject go){
		if (go == null) {
			return;
		}
		TweenPosition tp = NGUITools.FindInParents<TweenPosition> (go);
		if (tp == null || tp.enabled) {
			return;
		}
		UI_Chest chest = NGUITools.FindInParents<UI_Chest>(tp.gameObject);
		if (chest != null && chest.FirstGuide) {
			chest.SetLookGuide(false);
			chest.SetBuyGuide(true);
			chest.ShowBuyOneCollider();
		}
		tp.Play (true);
	}

	/// <summary>
	/// Slides the page back by playing the same tween in reverse, with the same running-tween
	/// guard.
	/// </summary>
	private void DownPage(GameObject go){
		if (go == null) {
			return;
		}
		TweenPosition tp = NGUITools.FindInParents<TweenPosition> (go);
		if (tp == null || tp.enabled) {
			return;
		}
		tp.Play (false);
	}

	/// <summary>
	/// Compares the chest's one-open or ten-open cost with gold when the cost type is gold, and
	/// with diamonds otherwise. A gold shortfall opens the quick-buy gold dialog. A diamond
	/// shortfall passes the missing amount, so a cost of 300 against 120 diamonds gives 180.
	/// </summary>
	private bool GoodsIsEnough(UI_Chest chest, TreasureBoxNumberType tbnt){
		if (tbnt == TreasureBoxNumberType.TreasureBoxNumberType_One) {
			if(chest.OneCostType == (int)TreasureBoxCostType.TreasureBoxCostType_Gold){
				if(chest.OneCostNumber > FTPlayerLocal.roleInfo.m_gold){
					GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
					GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, window);
					return false;
				}
				return true;
			}
			else{
				if(chest.OneCostNumber > FTPlayerLocal.roleInfo.diamond){
					GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
					int tipNum = (int)(chest.OneCostNumber - FTPlayerLocal.roleInfo.diamond);
					GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
					GTDialogManager.DialogBoxNoMoneyTip (scene, tipNum, window, true);
					return false;
				}
				return true;
			}
		} else {
			if(chest.TenCostType == (int)TreasureBoxCostType.TreasureBoxCostType_Gold){
				if(chest.TenCostNumber > FTPlayerLocal.roleInfo.m_gold){
					GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
					GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, window);
					return false;
				}
				return true;
			}
			else{
				if(chest.TenCostNumber > FTPlayerLocal.roleInfo.diamond){
					GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
					int tipNum = (int)(chest.TenCostNumber - FTPlayerLocal.roleInfo.diamond);
					GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
					GTDialogManager.DialogBoxNoMoneyTip (scene, tipNum, window, true);
					return false;
				}
				return true;
			}
		}
	}

	/// <summary>
	/// The counter is wrapped by the row length, and that many objects are lit at once with no
	/// animation. Example: 13 with 10 objects lights 3.
	/// </summary>
	private void ShowReward(uint rewardId, int extractNum){
		effectExtractNum = extractNum % expObjArray.Length;
		this.extractNum = effectExtractNum;
		for (int i = 0; i < effectExtractNum; i++) {
			expObjArray[i].SetActive(true);
		}
		UpdateExpLabel(effectExtractNum);
		ShowReward (rewardId);
	}

	/// <summary>
	/// If the reward id has no object data, the id itself is used as the name and kuang_1 as the
	/// frame. Otherwise the colour string is prefixed to the name, and the frame is "kuang_" plus
	/// m_color, so a colour of 3 gives kuang_3.
	/// </summary>
	private Transform ShowReward(uint rewardId){
		Transform parent = m_panel.parent.Find ("Anchor Bottom/reward");
		Type_Object obj = Local_Type_Object.getInstance ().GetObj (rewardId);
		Transform tempTran = parent.Find ("good/icon");
		if (tempTran != null) {
			UITexture tex=tempTran.GetComponent<UITexture>();
			Utility.SetTexture(obj,tex);
		}
		string iconName;
		string colorName;
		if (obj == null) {
			iconName = rewardId.ToString ();
			colorName = "kuang_1";
		} else {
			iconName = obj.m_name.Insert (0, obj.s_color);
			colorName = obj.m_color.ToString ().Insert (0, "kuang_");
		}
		tempTran = parent.Find ("good/color");
		if (tempTran != null) {
			UISprite us = tempTran.GetComponent<UISprite>();
			us.spriteName = colorName;
			us.enabled = true;
		}
		FTFunctionClass.ChangeLabeText (parent, "Label", string.Format (Localization.Localize ("chest grand total reward"), iconName));
		return parent;
	}

	/// <summary>
	/// The detail prefab is instantiated once under the panel, 100 units back on z. Later clicks
	/// only reactivate that instance.
	/// </summary>
	private void ClickBox(GameObject go){
		if (detailBoxObj == null) {
			detailBoxObj = Resources.Load("ui/scene_DiJing/detailBox") as GameObject;
			detailBoxObj = Instantiate(detailBoxObj) as GameObject;
			Transform tran = detailBoxObj.transform;
			tran.parent = m_panel;
			tran.localPosition = 100 * Vector3.back;
			tran.localScale = Vector3.one;
		}
		else{
			detailBoxObj.SetActive(true);
		}
	}
}
