/*
 * Start fetches the gem, equipment-extras and bag models and registers this object with each under
 * EquipHoldeInfoChange, GetEquipExtras and BagItemChange. It then builds the equipment rows once
 * and opens the tab the gem model reports. The selection lives in currentEquip and chooseHole.
 * Every row and hole object is named by its index, which the click handlers parse back into
 * equipList, gemList or the hole list. Picking an equipment asks for its extras, and the hole
 * labels are redrawn when the reply arrives. A hole change resets the chosen hole, and a material
 * bag change rebuilds the gem rows.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

/// <summary>
/// Gem screen (ui/scene_smithy/gem), opened by GemstoneModel.OpenGenstoneUI on the tab of its
/// GemstoneUIType: inlay (pick a worn or carried equipment, open its holes and inlay the gems of
/// the gem bag, a filled hole's details unload it), compose (a gem's type_gemcompose number into
/// the next rank) and change (a gem into another of its rank). Every action goes to the model.
/// </summary>
public class UI_Gemstone : MonoBehaviour
{
	/// <summary>
	/// The holes an equipment can have, one "hole/N" object each.
	/// </summary>
	private const int HOLE_COUNT = 2;

	private GemstoneModel model;
	private EquipExtras_Model eqModel;
	private GemstoneUIType tab;
	/// <summary>
	/// Worn items come first, then carried ones; each row's name is its index in this list.
	/// </summary>
	private List<BagObject> equipList = new List<BagObject>();
	/// <summary>
	/// Keeps the previous gems until RefreshGems has used its Count to delete their rows.
	/// </summary>
	private List<BagObject> gemList = new List<BagObject>();
	private BagObject currentEquip;
	/// <summary>
	/// Stays -1 while no empty hole is chosen for inlaying.
	/// </summary>
	private int chooseHole = -1;

	void Start()
	{
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone) as GemstoneModel;
		eqModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras) as EquipExtras_Model;
		model.RegisterViewObject("EquipHoldeInfoChange", gameObject);
		eqModel.RegisterViewObject("GetEquipExtras", gameObject);
		ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag).RegisterViewObject("BagItemChange", gameObject);

		FTFunctionClass.ChangeLabeText(transform, "bk/title", Localization.Localize("gem title"));
		for (int i = 0; i < HOLE_COUNT; ++i)
		{
			// The hole objects are named "0" and "1", and ClickHole parses that name as the hole
			// index.
			UIEventListener.Get(transform.Find("beset/hole/" + i).gameObject).onClick = ClickHole;
		}
		ReadEquip();
		SwitchTab(model.GetGemUIType());
	}

	void OnDestroy()
	{
		// Unregisters only when Start got the gem model.
		if (model != null)
		{
			model.UngisterViewObject(gameObject);
			eqModel.UngisterViewObject(gameObject);
			ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag).UngisterViewObject(gameObject);
		}
	}

	//页签：top/beset、top/compose、top/change
	void ClickTab(GameObject go)
	{
		// A tab object named "compose" or "change" picks that tab; any other name picks inlay.
		SwitchTab(go.name == "compose" ? GemstoneUIType.GemstoneCompose : go.name == "change" ? GemstoneUIType.GemstoneChange : GemstoneUIType.GemstoneBeset);
	}

	void SwitchTab(GemstoneUIType type)
	{
		tab = type;
		// Only the inlay tab shows the equipment and hole panel.
		transform.Find("beset").gameObject.SetActive(tab == GemstoneUIType.GemstoneBeset);
		// The title key is "gem tab " followed by the tab's enum number.
		FTFunctionClass.ChangeLabeText(transform, "gems/title", Localization.Localize("gem tab " + (int)tab));
		RefreshGems();
	}

	//身上和背包中的装备
	void ReadEquip()
	{
		equipList.Clear();
		foreach (BagType type in new BagType[] { BagType.BT_Dress, BagType.BT_Equip })
		{
			Bag bag = PlayerBagManager.getInstance().getBagByType(type);
			if (bag != null && bag.BagObjects != null)
			{
				// Null slots are dropped so that list indexes match the row names made below.
				equipList.AddRange(bag.BagObjects.FindAll(bo => bo != null));
			}
		}
		Transform item = transform.Find("beset/equip/item");
		for (int i = 0; i < equipList.Count; ++i)
		{
			Transform row = MathOperation.Clone(item, i.ToString()).transform;
			// Each clone moves 90 units below the template for each step of its index, so row 2
			// sits 180 lower.
			row.localPosition += i * 90 * Vector3.down;
			Type_Object to = Local_Type_Object.getInstance().GetObj(equipList[i].ObjetType);
			Utility.SetTexture(to, row.Find("icon").GetComponent<UITexture>());
			if (to != null)
			{
				FTFunctionClass.ChangeLabeText(row, "name", to.s_color + to.m_name);
			}
			UIEventListener.Get(row.gameObject).onClick = ChooseEquip;
		}
	}

	void ChooseEquip(GameObject go)
	{
		// The hole choice is cleared because it belonged to the previous equipment.
		currentEquip = equipList[int.Parse(go.name)];
		chooseHole = -1;
		// The reply reaches GetEquipExtras, which redraws the holes; the RefreshHoles call below
		// shows what eqModel already holds for this GMID.
		eqModel.notifyfunction("RequestEquipExtras", new object[] { FTPlayerLocal.roleInfo.m_RoleID, currentEquip.GMID, (int)currentEquip.ObjetType });
		RefreshHoles();
	}

	//孔洞：未开启、空的(可选中镶嵌)、已镶嵌的宝石
	void RefreshHoles()
	{
		// holes has one entry per opened hole: 0 or less means empty, otherwise the entry is a gem
		// type id. With {0, g}, hole 0 reads empty (or chosen) and hole 1 shows gem g. With {0},
		// hole 1 reads locked.
		List<int> holes = currentEquip == null ? null : eqModel.FindInlayInfo(currentEquip.GMID);
		for (int i = 0; i < HOLE_COUNT; ++i)
		{
			string text;
			if (currentEquip == null)
			{
				text = string.Empty;
			}
			else if (holes == null || i >= holes.Count)
			{
				text = Localization.Localize("gem hole locked");
			}
			else if (holes[i] <= 0)
			{
				text = Localization.Localize(i == chooseHole ? "gem hole chosen" : "gem hole empty");
			}
			else
			{
				Type_Object to = Local_Type_Object.getInstance().GetObj((uint)holes[i]);
				text = (to == null ? string.Empty : to.s_color + to.m_name + "[-] ") + SmithyManager.GetInstance().ReadInlayInfo(holes[i]);
			}
			FTFunctionClass.ChangeLabeText(transform, "beset/hole/" + i + "/Label", text);
		}
	}

	void ClickHole(GameObject go)
	{
		if (currentEquip == null)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Forge tip 3"));
			return;
		}
		int hole = int.Parse(go.name);
		List<int> holes = eqModel.FindInlayInfo(currentEquip.GMID);
		int opened = holes == null ? 0 : holes.Count;
		// A hole past the opened ones asks for the next hole in order, so with none opened a click
		// on hole 1 still sends start and end index 0.
		if (hole >= opened)
		{
			// Holes open in order, with a hole item, or with diamonds when the bag holds none.
			OpenHoldObj obj = new OpenHoldObj();
			obj.GMID = currentEquip.GMID;
			obj.maxHoleNum = HOLE_COUNT;
			obj.holdStartIndex = opened;
			obj.holdEndIndex = opened;
			obj.needItemType = GemstoneSet.commonOpenHoleItem;
			obj.needItemCount = 1;
			obj.BagItemCount = (int)PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)obj.needItemType, BagType.BT_Consumable);
			// Diamonds are used only when the consumable bag holds fewer than one opening item,
			// and then cost 20.
			obj.bUseGold = obj.BagItemCount < obj.needItemCount ? 1 : 0;
			obj.needGold = obj.bUseGold == 1 ? 20 : 0;
			model.notifyfunction("requestOpenEquipHole", obj);
		}
		else if (holes[hole] <= 0)
		{
			// An empty hole becomes the target of the next gem click; nothing is sent yet.
			chooseHole = hole;
			RefreshHoles();
		}
		else
		{
			// BesetType 1 sends a filled hole to details and unload; ClickGem uses 0 for inlay.
			model.notifyfunction("OpenGemdetailsAndUnload", NewGemListObj(hole, holes[hole], 1));
		}
	}

	GemListObj NewGemListObj(int hole, int gemTypeId, int besetType)
	{
		GemListObj obj = new GemListObj();
		obj.ListType = (int)tab;
		obj.equip = currentEquip;
		obj.holeIndex = hole;
		obj.BesetType = besetType;
		obj.holdGemTypeID = gemTypeId;
		obj.chooseNum = 1;
		// allHoles is left unset when no hole info is held for the equipment.
		List<int> holes = eqModel.FindInlayInfo(currentEquip.GMID);
		if (holes != null)
		{
			obj.allHoles = holes;
		}
		return obj;
	}

	//宝石背包(材料背包)中的宝石
	void RefreshGems()
	{
		Transform item = transform.Find("gems/item");
		for (int i = 0; i < gemList.Count; ++i)
		{
			// The old rows are removed at once so that the new clones are the only children with
			// these names.
			DestroyImmediate(item.parent.Find(i.ToString()).gameObject);
		}
		gemList.Clear();
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Material);
		if (bag != null && bag.BagObjects != null)
		{
			// Only material items that GemstoneSet knows as gems are listed.
			gemList.AddRange(bag.BagObjects.FindAll(bo => bo != null && GemstoneSet.getInstance().GetGemStoneObjByID(bo.ObjetType) != null));
		}
		for (int i = 0; i < gemList.Count; ++i)
		{
			Transform row = MathOperation.Clone(item, i.ToString()).transform;
			row.localPosition += i * 90 * Vector3.down;
			Type_Object to = Local_Type_Object.getInstance().GetObj(gemList[i].ObjetType);
			if (to != null)
			{
				// "[-]" closes the colour opened by s_color, so the count is shown uncoloured.
				FTFunctionClass.ChangeLabeText(row, "name", to.s_color + to.m_name + "[-] x" + gemList[i].Count);
			}
			FTFunctionClass.ChangeLabeText(row, "btn/Label", Localization.Localize("gem tab " + (int)tab));
			UIEventListener.Get(row.Find("btn").gameObject).onClick = ClickGem;
		}
	}

	void ClickGem(GameObject go)
	{
		// The button's parent row name is the gem's index in gemList.
		uint gemId = gemList[int.Parse(go.transform.parent.name)].ObjetType;
		TypeObj_Gemstone gem = GemstoneSet.getInstance().GetGemstone(gemId);
		if (tab == GemstoneUIType.GemstoneBeset)
		{
			// Inlaying needs both an equipment and a chosen empty hole.
			if (currentEquip == null || chooseHole < 0)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("gem choose hole"));
				return;
			}
			model.notifyfunction("requestBesetEquip", NewGemListObj(chooseHole, (int)gemId, 0));
		}
		else if (tab == GemstoneUIType.GemstoneCompose)
		{
			// Compose reads entry 1 of composeObjList for the number used and the gold, so a list
			// with fewer than two entries sends nothing.
			if (gem == null || gem.composeObjList == null || gem.composeObjList.Count < 2)
			{
				return;
			}
			GemComposeStruct obj = new GemComposeStruct();
			obj.stuffGemID = (int)gemId;
			obj.chooseNum = gem.composeObjList[1].m_gemnumber;
			obj.needGold = gem.composeObjList[1].m_costgold;
			model.notifyfunction("requestComposeGemstone", obj);
		}
		else
		{
			List<TypeObj_Gemstone> others = GemstoneSet.getInstance().GetSameRankGemstones(gem);
			if (others == null || others.Count == 0)
			{
				return;
			}
			GemChangeStruct obj = new GemChangeStruct();
			obj.stuffGemID = (int)gemId;
			// The first gem of the same rank becomes the target.
			obj.targetGemID = others[0].gemstoneObj.m_id;
			obj.chooseNum = 1;
			model.notifyfunction("requestChangeGemstone", obj);
		}
	}

	void EquipHoldeInfoChange(BagObject info)
	{
		// The hole layout changed, so the earlier choice is dropped.
		chooseHole = -1;
		RefreshHoles();
	}

	void GetEquipExtras(GM_ExDressableData data)
	{
		RefreshHoles();
	}

	void BagItemChange(GMObject obj)
	{
		// Only material bag changes rebuild the gem rows.
		if (obj.m_PackID == (int)BagType.BT_Material)
		{
			RefreshGems();
		}
	}

	void CloseWindow(GameObject go)
	{
		// Closes the GTWindow that holds this screen.
		ZalveFen.GTWindowManager.closeWindow(NGUITools.FindInParents<GTWindow>(gameObject).gameObject);
	}
}
