/*
 * Drives the equipment refine panel. The player picks an item from the worn and bag equipment,
 * then sees its refine level, the current and next-level property values, the level-gated bonus
 * lines and the material cost. A single or full refine is then requested through Smithy_Model.
 * Awake registers this object with the model under "RefineSuccess" and "RefineFullResult", the
 * names of the handler methods below, and those handlers write the new level into the
 * SmithyManager record. A success starts UI_RefineEffect's circling light, then CircleEnd,
 * BigLightMiddle and BigLightFinish run a scale tween out and back before the display is redrawn.
 * The selection is shared through UI_EquipPromote.selectEquip and read again on each OnEnable.
 */
using FallenTitan;
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using System.Text;

public class UI_Refine : MonoBehaviour
{
	/// <summary>
	/// Property rows shown in order. A row is active only when the item's property list has an
	/// entry at its index.
	/// </summary>
	public GameObject[] propItemArray;

	private List<BagObject> allEquipList;
	/// <summary>
	/// Filled by Smithy_LocalTable.GetRefineAdditon for the current item. Each entry holds the
	/// level that unlocks it, a property and a value.
	/// </summary>
	private List<RefineAdditon> refineAdditonList;
	private BagObject currentBo;
	private GameObject equipChooseView;
	private UITexture kuangTexture;

	private GameObject propObj;
	private GameObject equipTextObj;
	private GameObject tipMaxLevelObj;
	private GameObject tipCostObj;
	private GameObject tipHasObj;
	/// <summary>
	/// Item type id of the refine material. Its count in the consumable bag is stored in
	/// curMaterialNum.
	/// </summary>
	private uint equipMaterial;
	/// <summary>
	/// curMaterialNum is the owned count and needMaterialNum the cost of the next level. Both
	/// refine buttons compare the two before sending a request.
	/// </summary>
	private uint curMaterialNum;
	private uint needMaterialNum;
	private  Smithy_Model model;

	private StringBuilder builder;

	/// <summary>
	/// Scratch record, reused across items, that sits one level above the shown item. It is used
	/// only to read the next-level preview values.
	/// </summary>
	private EquipInfo tempEquipInfo;
	private UI_RefineEffect effectScript;

	/// <summary>
	/// True while the refine guide step is pending. It is cleared on the first refine request, so
	/// the guide is finished only once.
	/// </summary>
	private bool hasGuide;
	private NewGuidelines guideIndex;
	private string levelActiveStr;
	private string hasActiveStr;
	private Profession myProfession;

	void Awake ()
	{
		Transform objTran = transform.Find ("right/equip");
		
		if (objTran != null) {
			propObj = objTran.gameObject;
		}
		
		//装备框
		objTran = transform.Find ("left/openEquip/texture");
		if (objTran != null) {
			kuangTexture = objTran.GetComponent<UITexture> ();
		}
		
		//消耗
		objTran = transform.Find ("left/consume/tipCost");
		if (objTran != null) {
			tipCostObj = objTran.gameObject;
		}
		
		objTran = transform.Find ("left/consume/tipHas");
		if (objTran != null) {
			tipHasObj = objTran.gameObject;
		}
		
		// Must run after propObj is found above, because ChineseParse writes a caption under
		// propObj.
		ChineseParse ();
		
		//机械素材
		equipMaterial = 1306530012;
		// Runs only after equipMaterial is set, since RefreshMaterial looks up the count by that
		// id.
		RefreshMaterial ();
		
		model = (Smithy_Model)ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Smithy);
		if (model != null) {
			model.RegisterViewObject ("RefineSuccess", gameObject);
			model.RegisterViewObject ("RefineFullResult", gameObject);
		}
		
		objTran = transform.Find ("left/light");
		if (objTran != null) {
			// With circle = 3 and startIndex 0, the light stops on its fourth arrival at point 1
			// (hasCircle 4 > 3). It then calls CircleEnd.
			effectScript = objTran.gameObject.AddComponent<UI_RefineEffect> ();
			effectScript.circle = 3;
			effectScript.startIndex = 0;
			effectScript.animationEnd = CircleEnd;
		}
		
		guideIndex = NewGuidelines.NG_EQUIPREFIN;
		hasGuide = Guide_Model.GetHasGuide (guideIndex);
		// Profession used for the property lists. The bonus table in UpdatePropShow uses
		// Utility.GetProfession() instead.
		myProfession = Utility.GetProfession (FTPlayerLocal.roleInfo.m_profession);
	}

	/// <summary>
	/// Localizes the button and tip captions, caches equipTextObj and tipMaxLevelObj, and stores
	/// the two strings used in bonus lines. levelActiveStr is used as a format string that takes
	/// the unlock level.
	/// </summary>
	void ChineseParse ()
	{
		FTFunctionClass.ChangeLabeText (transform,"left/refineBtn/Label",Localization.Localize ("refine title"));
		FTFunctionClass.ChangeLabeText (transform,"left/oneKeyRefineBtn/Label",Localization.Localize ("refine full"));
		
		Transform objTran = transform.Find ("left/openEquip/text");
		if (objTran != null) {
			equipTextObj = objTran.gameObject;
			FTFunctionClass.ChangeLabelText (equipTextObj, Localization.Localize ("Forge title 3"));
		}
		
		objTran = transform.Find ("left/tipMaxLevel");
		if (objTran != null) {
			tipMaxLevelObj = objTran.gameObject;
			FTFunctionClass.ChangeLabeText (objTran,"Label",Localization.Localize ("refine result 3"));
		}
		
		FTFunctionClass.ChangeLabeText (propObj.transform, "bottom/tipLevel",Localization.Localize ("refine level"));
		
		levelActiveStr = Localization.Localize ("refine level active");
		hasActiveStr = Localization.Localize ("refine level active2");
	}
	
	void OnEnable ()
	{
		// Re-reads the shared selection each time the panel is shown, so a pick made elsewhere, or
		// through ChooseEquipEnd, is displayed.
		OnEquipChange (UI_EquipPromote.selectEquip);
	}
	
	//click					提升装备
	void OpenEquip (GameObject go)
	{
		// Builds the candidate list only on the first open and reuses it after that.
		if (allEquipList == null) {
			allEquipList = new List<BagObject> ();
			ReadEquip ();
		}
		
		if (equipChooseView == null) {
			Transform objTran = transform.Find ("opt");
			
			equipChooseView = objTran.gameObject;
			
			FTFunctionClass.ChangeLabeText (objTran, "title",Localization.Localize ("Forge title 3"));
		}
		
		if (equipChooseView != null) {
			UI_ChooseGoods script = equipChooseView.GetComponent<UI_ChooseGoods> ();
			
			if (script != null) {
				// The chooser receives the current item and the guide state. Its selectGood
				// callback reports the pick back through ChooseEquipEnd.
				script.InitEquip (allEquipList, currentBo, guideIndex, hasGuide);
				script.selectGood = ChooseEquipEnd;
			}
			
			equipChooseView.SetActive (true);
		}
	}
	
	//读取装备
	void ReadEquip ()
	{
		// Adds worn items first, then bag equipment, and skips null slots.
		Bag bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Dress);
		if (bag != null) {
			List<BagObject> bagObjects = bag.BagObjects;
			if (bagObjects != null && bagObjects.Count > 0) {
				for (int i = 0; i < bagObjects.Count; ++i) {
					BagObject bo = bagObjects [i];
					if (bo == null) {
						continue;
					}

					allEquipList.Add (bo);
				}
			}
		}
		
		bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Equip);
		if (bag != null) {
			List<BagObject> bagObjects = bag.BagObjects;
			if (bagObjects != null && bagObjects.Count > 0) {
				for (int i = 0; i < bagObjects.Count; ++i) {
					BagObject bo = bagObjects [i];
					if (bo == null) {
						continue;
					}

					allEquipList.Add (bo);
				}
			}
		}
	}
	
	//选中完成
	void ChooseEquipEnd (BagObject bo)
	{
		// Writing the shared selection lets OnEnable show this item again when the panel reopens.
		UI_EquipPromote.selectEquip = bo;
		OnEquipChange (bo);
	}

	void RefreshMaterial ()
	{
		curMaterialNum = PlayerBagManager.getInstance ().GetCountByIdAndBagType (equipMaterial, BagType.BT_Consumable);
	}
	
	//更新素材
	void UpdateMaterialShow (uint typeId, int curReinfeLevel)
	{
		int needNum = 0;
		// Looks up the cost of the next level, curReinfeLevel + 1.
		Smithy_LocalTable.GetRefineCost (typeId, curReinfeLevel + 1, ref needNum);
		needMaterialNum = (uint)needNum;
		
		// When short of material, need is shown in red and "/have" in white. For example, need 5
		// with 3 owned shows a red 5 then a white /3. Otherwise the whole "need/have" text is
		// green.
		if (needMaterialNum > curMaterialNum) {
			Utility.InitStringBuilder (ref builder, "[FF0000]", needMaterialNum, "[FFFFFF]/", curMaterialNum);
		} else {
			Utility.InitStringBuilder (ref builder, "[00FF00]", needMaterialNum, "/", curMaterialNum);
		}
		UpdateMaterialShow (builder.ToString ());
	}
	
	void UpdateMaterialShow (string text)
	{
		Transform objTran = transform.Find ("left/consume/num");
		
		if (objTran != null) {
			UILabel uiLabel = objTran.GetComponent<UILabel> ();
			uiLabel.text = text;
			
			Transform trans = transform.Find ("left/consume/material/Button");
			
			Vector3 pos = trans.localPosition;
			// Places the material button 32 units right of the label's end, but never left of x =
			// -59. A label at x -100 with width 20 gives -48, and with width 0 it gives -68, which
			// is raised to -59.
			pos.x = Mathf.Max (Utility.ComputeLabelSize (uiLabel).x + objTran.localPosition.x + 32, -59);
			
			trans.localPosition = pos;
		}
	}
	
	void UpdatePropAndMaterial (bool playEffect)
	{
		// Reads the item's refine record from SmithyManager and redraws both the property panel
		// and the cost of the next level.
		Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
		EquipInfo equipInfo = smithyInfor.RefineInfo;
		
		UpdatePropShow (currentBo.ObjetType, equipInfo, playEffect);
		UpdateMaterialShow (currentBo.ObjetType, equipInfo.Level);
		
		if (!propObj.activeSelf) {
			propObj.SetActive (true);
		}
	}
	
	void UpdatePropShow (uint typeId, EquipInfo ei, bool playEffect)
	{
		Transform trans = propObj.transform;
		Transform objTran = trans.Find ("bottom/level");
		
		if (playEffect) {
			ForgeEffectScale bss = objTran.GetComponent<ForgeEffectScale> ();
			bss.Play ();
		}
		
		UILabel uiLabel = objTran.GetComponent<UILabel> ();
		if (uiLabel != null) {
			uiLabel.text = ei.Level.ToString ();
		}
		
		// Refine level is capped at the player's level. At the cap, the max-level tip shows and
		// both refine buttons are greyed.
		bool isMaxLv = ei.Level >= FTPlayerLocal.roleInfo.m_Level;
		tipMaxLevelObj.SetActive (isMaxLv);
		SetRefineBtn (isMaxLv);
		
		// The scratch record is reused by swapping its id. It is then set one level higher so that
		// its property list holds the preview values.
		if (tempEquipInfo == null) {
			tempEquipInfo = new EquipInfo (ei.Gmid);
		} else {
			tempEquipInfo.UpdateGmid (ei.Gmid);
		}
		
		tempEquipInfo.Level = ei.Level + 1;
		tempEquipInfo.GetEpList (typeId, myProfession);
		
		// Uses the cached property list if one exists, and otherwise builds it for this item type
		// and profession.
		List<EquipProperty> epList = ei.GetEpList ();
		if (epList == null) {
			epList = ei.GetEpList (typeId, myProfession);
		}
		
		Transform line2 = transform.Find ("right/bk/line2");
		if (line2 != null) {
			// Moves the divider down 32 units for each property after the first. Three properties
			// give height 64 and y = 84, while one or none give y = 148.
			float height = Mathf.Max ((epList.Count - 1) * 32, 0);
			Vector3 pos = line2.localPosition;
			pos.y = 148 - height;
			line2.localPosition = pos;
		}
		
		for (int i = 0; i < propItemArray.Length; ++i) {
			bool haveEquip = i < epList.Count;
			
			if (haveEquip) {
				Transform transNew = propItemArray [i].transform;
				
				FTFunctionClass.ChangeLabeText (transNew, "nameLabel",epList [i].property);
				
				float val = epList [i].refineValue;
				FTFunctionClass.ChangeLabeText (transNew, "valueLabel",val.ToString ());
				
				Transform upTrans = transNew.Find ("up");
				
				// The preview list is read at the same index i as the current list.
				List<EquipProperty> epListTemp = tempEquipInfo.GetEpList ();
				float tempVal = epListTemp [i].refineValue;
				
				Transform label = upTrans.Find ("Label");
				if (playEffect) {
					ForgeEffectScale bss = label.GetComponent<ForgeEffectScale> ();
					bss.Play ();
				}
				
				UILabel ul = label.GetComponent<UILabel> ();
				if (ul != null) {
					ul.text = tempVal.ToString ();
				}
			}
			
			propItemArray [i].SetActive (haveEquip);
		}
		
		
		// Bonus lines use Utility.GetProfession(), not myProfession.
		int profession = Utility.GetProfession ();
		Smithy_LocalTable.GetRefineAdditon (typeId, profession, ref refineAdditonList);
		
		Transform offset = objTran.parent.Find ("Panel/offset");
		
		if (offset != null) {
			// Removes the old bonus lines before cloning new ones from the Panel/prop template.
			// Destroy takes effect at the end of the frame, so the new lines are placed by k
			// rather than by child count.
			for (int j = 0; j < offset.childCount; ++j) {
				Destroy (offset.GetChild (j).gameObject);
			}
			
			Transform pretab = objTran.parent.Find ("Panel/prop");
			
			for (int k = 0; k < refineAdditonList.Count; ++k) {
				GameObject go = MathOperation.Clone (pretab, offset).gameObject;
				// Each line sits 30 units below the previous one, so k = 2 is 60 units below the
				// template.
				go.transform.localPosition += k * 30 * Vector3.down;
				
				int level = refineAdditonList [k].level;
				
				// Green with the "active" text once the item's level reaches the bonus level.
				// Otherwise grey, with levelActiveStr formatted with that level.
				string color = ei.Level >= level ? "[00FF00]" : "[B9B2B2]";
				Utility.InitStringBuilder (ref builder, color, refineAdditonList [k].property, "+", refineAdditonList [k].value);
				FTFunctionClass.ChangeLabeText (go.transform, "value",builder.ToString ());
				
				Utility.InitStringBuilder (ref builder, color, ei.Level >= level ? hasActiveStr : string.Format (levelActiveStr, level));
				FTFunctionClass.ChangeLabeText (go.transform, "level",builder.ToString ());
			}
		}
	}
	
	//获取
	void ClickGetWay (GameObject go)
	{
		// Opens the material's source dialog, attached to the enclosing GTWindow.
		GTDialogManager.OpenDialogSpecial (equipMaterial, NGUITools.FindInParents<GTWindow> (gameObject));
	}

	void OnEquipChange (BagObject bo)
	{
		// The slide tween plays only when the selection changes: forward when an item is set,
		// reversed when cleared. The display is redrawn either way.
		if (currentBo != bo) {
			currentBo = bo;
			PlayBorderMove (bo != null);
		}
		OnEquipChange ();
	}
	
	void OnEquipChange ()
	{
		// With no item, the frame is emptied, the prompt text shows, only the owned count is
		// displayed, the buttons are greyed, the property panel is hidden and guide step 1 shows.
		if (currentBo == null) {
			Utility.EmptyTexture (kuangTexture);
			equipTextObj.SetActive (true);
			tipMaxLevelObj.SetActive (false);
			
			RefreshMaterial ();
			UpdateMaterialShow (curMaterialNum.ToString ());
			
			tipCostObj.SetActive (false);
			tipHasObj.SetActive (true);
			
			SetRefineBtn (true);
			propObj.SetActive (false);
			
			if (hasGuide) {
				Transform transGuid = transform.Find ("left/SystemGuide/1");
				GuideManage.GetInterface ().ShowGuide (guideIndex, transGuid, Vector3.zero);
			}
		} else {
			equipTextObj.SetActive (false);
			Utility.SetTexture (currentBo.ObjetType, kuangTexture);
			
			Type_Object typeObj = Local_Type_Object.getInstance ().GetObj (currentBo.ObjetType);
			if (typeObj != null) {
				Utility.InitStringBuilder (ref builder, typeObj.s_color, typeObj.m_name);
				UILabel ul = propObj.transform.Find ("top/name").GetComponent<UILabel> ();
				ul.text = builder.ToString ();
				ul.transform.localScale = new Vector3 (21, 21, 1);
			}
			
			tipHasObj.SetActive (false);
			tipCostObj.SetActive (true);
			
			// Refreshes the count before UpdatePropAndMaterial, so the need/have text uses the
			// current bag.
			RefreshMaterial ();
			UpdatePropAndMaterial (false);
			
			if (hasGuide) {
				Transform transGuid = transform.Find ("left/SystemGuide/2");
				GuideManage.GetInterface ().ShowGuide (guideIndex, transGuid, Vector3.zero);
			}
		}
	}
	
	void PlayBorderMove (bool direction)
	{
		TweenPosition tpLeft = transform.Find ("left").GetComponent<TweenPosition> ();
		TweenPosition tpRight = transform.Find ("right").GetComponent<TweenPosition> ();
		if (tpLeft != null && tpRight != null) {
			tpLeft.Play (direction);
			tpRight.Play (direction);
		}
	}
	
	//端游强化
	void ClickRefine (GameObject go)
	{
		// Checks in order that an item is chosen, that its level is below the player's level and
		// that enough material is owned. Lacking material opens the source dialog instead of
		// refining.
		if (currentBo == null) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("Forge tip 3"));
			return;
		}
		
		Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
		if (smithyInfor.RefineInfo.Level >= FTPlayerLocal.roleInfo.m_Level) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("refine result 3"));
			return;
		}
		
		if (needMaterialNum > curMaterialNum) {
			GTDialogManager.OpenDialogSpecial (equipMaterial, NGUITools.FindInParents<GTWindow> (gameObject));
			return;
		}
		
		if (model != null) {
			// The buttons stay greyed until the reply. BigLightFinish, at the end of the success
			// effect, sets them again from the new level.
			SetRefineBtn (true);
			model.notifyfunction ("RequestEquipRefine", currentBo.GMID);
			
			// The guide step finishes on the first request, and hasGuide stays false afterwards.
			if (hasGuide) {
				hasGuide = false;
				GuideManage.GetInterface ().CloseGuide (guideIndex);
				NewGuidanceManage.GetInterface ().nofityFinishGuide (guideIndex);
			}
		}
	}
	
	void ClickOneKeyRefine (GameObject go)
	{
		if (currentBo == null) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("Forge tip 3"));
			return;
		}
		
		Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
		if (smithyInfor.RefineInfo.Level >= FTPlayerLocal.roleInfo.m_Level) {
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("refine result 3"));
			return;
		}
		
		if (needMaterialNum > curMaterialNum) {
			GTDialogManager.OpenDialogSpecial (equipMaterial, NGUITools.FindInParents<GTWindow> (gameObject));
			return;
		}
		
		if (model != null) {
			// Sends mode 1. The reply reaches RefineFullResult, which for any type other than 2
			// asks for confirmation and then sends mode 2.
			model.RequestEquipRefineFull (currentBo.GMID, 1);
			
			if (hasGuide) {
				hasGuide = false;
				GuideManage.GetInterface ().CloseGuide (guideIndex);
				NewGuidanceManage.GetInterface ().nofityFinishGuide (guideIndex);
			}
		}
	}

	//强化成功
	void RefineSuccess ()
	{
		if (effectScript != null) {
			// Gathers the effect's waypoints from the children of effectBk, only on the first
			// success.
			if (effectScript.moveArray == null) {
				Transform objTran = effectScript.transform.parent.Find ("effectBk");
				effectScript.moveArray = new Transform[objTran.childCount];
				
				for (int i = 0; i < objTran.childCount; ++i) {
					effectScript.moveArray [i] = objTran.GetChild (i);
				}
			}
			
			effectScript.Play ();
			effectScript.gameObject.SetActive (true);
			
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10106.mp3"));
		}
		
		Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
		// Raises the local record by one level and rebuilds its property list. The display is
		// redrawn later by BigLightFinish, after the effect.
		smithyInfor.RefineInfo.Level++;
		smithyInfor.RefineInfo.GetEpList (currentBo.ObjetType, myProfession);
		RefreshMaterial ();
	}
	
	void RefineFullResult (GM_RefinMaxReturn pdata)
	{
		if (pdata == null) {
			return;
		}
		
		// Any m_type other than 2 opens an OK/Cancel box showing m_refinCount, and SureRefineFull
		// sends mode 2 on OK. Type 2 plays the effect and replaces the local level with
		// m_refinlevel.
		if (pdata.m_type != 2) {
			string inform = Localization.Localize ("refine full inform");
			GTDialogManager.DialogBox (string.Empty, string.Format (inform, pdata.m_refinCount), GTDialog.DialogStyle.OKCancel, SureRefineFull);
		} else {
			if (effectScript != null) {
				if (effectScript.moveArray == null) {
					Transform objTran = effectScript.transform.parent.Find ("effectBk");
					effectScript.moveArray = new Transform[objTran.childCount];
					
					for (int i = 0; i < objTran.childCount; ++i) {
						effectScript.moveArray [i] = objTran.GetChild (i);
					}
				}
				
				effectScript.Play ();
				effectScript.gameObject.SetActive (true);
				
				StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10106.mp3"));
			}
			
			Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
			smithyInfor.RefineInfo.Level = pdata.m_refinlevel;
			smithyInfor.RefineInfo.GetEpList (currentBo.ObjetType, myProfession);
			RefreshMaterial ();
		}
	}
	
	void SureRefineFull (GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK) {
			SetRefineBtn (true);
			model.RequestEquipRefineFull (currentBo.GMID, 2);
		}
	}

	/// <summary>
	/// Greys or enables both refine buttons together through their colliders and sprite color. If
	/// refineBtn is missing, the one-key button is left unchanged.
	/// </summary>
	void SetRefineBtn (bool isGray)
	{
		Transform refineObj = transform.Find ("left/refineBtn");
		if (refineObj == null) {
			return;
		}
		
		Transform bk = refineObj.Find ("Background");
		refineObj.collider.enabled = !isGray;
		FTFunctionClass.ChangeSpriteColor (bk, isGray);
		
		refineObj = transform.Find ("left/oneKeyRefineBtn");
		if (refineObj == null) {
			return;
		}
		
		bk = refineObj.Find ("Background");
		refineObj.collider.enabled = !isGray;
		FTFunctionClass.ChangeSpriteColor (bk, isGray);
	}

	/// <summary>
	/// Hides the circling light and plays bigLight's scale tween forward with no delay.
	/// </summary>
	void CircleEnd (GameObject go)
	{
		go.SetActive (false);

		Transform objTran = go.transform.parent.Find ("bigLight");
		if (objTran != null) {
			TweenScale ts = objTran.GetComponent<TweenScale> ();

			if (ts != null) {
				ts.delay = 0;
				ts.onFinished = BigLightMiddle;
				objTran.gameObject.SetActive (true);
				ts.Play (true);
			}
		}
	}

	/// <summary>
	/// Plays the same tween in reverse after a one-second pause.
	/// </summary>
	void BigLightMiddle (UITweener tweener)
	{
		if (tweener != null) {
			tweener.delay = 1f;
			tweener.onFinished = BigLightFinish;
			tweener.Play (false);
		}
	}

	/// <summary>
	/// Hides the light and redraws the properties and cost with the scale effect. It then sets the
	/// buttons by comparing the refreshed level with the player's level.
	/// </summary>
	void BigLightFinish (UITweener tweener)
	{
		if (tweener != null) {
			tweener.gameObject.SetActive (false);
			UpdatePropAndMaterial (true);
		}
		
		if (currentBo != null) {
			Smithy_Infor smithyInfor = SmithyManager.GetInstance ().GetSmithyInforByGMID (currentBo.GMID, true);
			EquipInfo equipInfo = smithyInfor.RefineInfo;
			
			bool isMaxLv = equipInfo.Level >= FTPlayerLocal.roleInfo.m_Level;
			SetRefineBtn (isMaxLv);
		}
	}
}
