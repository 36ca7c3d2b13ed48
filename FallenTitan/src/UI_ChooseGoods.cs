/*
 * Fills a scrolling list with one row per bag item, showing icon, forge level, name, refine level
 * and property lines. Rows and property lines from an earlier fill are reused, and templates are
 * cloned only when more are needed. Cloned rows are named by their index, and CheckGoods parses
 * that name back into a list entry. ClickGoods passes that entry to selectGood and then hides the
 * panel. DestoryItem removes every row but the template.
 */
using System.Collections.Generic;
using System.Text;
using FallenTitan;
using UnityEngine;

public class UI_ChooseGoods : MonoBehaviour
{
	public delegate void SelectGoods(BagObject bo);

	private List<BagObject> list;

	private int guideStep;

	private string refineLevelStr;

	public SelectGoods selectGood;

	public void Init(string title)
	{
		FTFunctionClass.ChangeLabeText(base.transform, "title", title);
	}

	public void InitEquip(List<BagObject> list, BagObject chooseBo)
	{
		// Uses NG_MAX and no guide.
		InitEquip(list, chooseBo, NewGuidelines.NG_MAX, false);
	}

	public void InitEquip(List<BagObject> list, BagObject chooseBo, NewGuidelines guideIndex, bool hasGuide)
	{
		this.list = list;
		if (list == null || list.Count == 0)
		{
			return;
		}
		Transform rowTemplate = base.transform.Find("Panel/grid/item");
		Transform propertyTemplate = base.transform.Find("property");
		StringBuilder stringBuilder = null;
		// The localized refine label is looked up once and kept for later fills.
		if (refineLevelStr == null)
		{
			refineLevelStr = Localization.Localize("refine level");
		}
		for (int i = 0; i < list.Count; i++)
		{
			BagObject bagObject = list[i];
			Transform row;
			// The template is taken as the grid's first child, so row i is child i + 1.
			if (rowTemplate.parent.childCount > i + 1)
			{
				row = rowTemplate.parent.GetChild(i + 1);
			}
			else
			{
				row = rowTemplate.Clone(i.ToString()).transform;
				// Rows are spaced 127 units, so the row at i = 3 sits 381 units below the
				// template.
				row.localPosition += i * 127 * Vector3.down;
			}
			Transform iconTexture = row.Find("icon/texture");
			if (iconTexture != null)
			{
				Utility.SetTexture(bagObject.ObjetType, iconTexture.GetComponent<UITexture>());
			}
			if (bagObject.CurBagType == BagType.BT_Dress)
			{
				Transform dressIcon = row.Find("icon/Sprite (icon_19)");
				if (dressIcon != null)
				{
					dressIcon.gameObject.SetActive(true);
				}
			}
			Type_Object typeObject = Local_Type_Object.getInstance().GetObj(bagObject.ObjetType);
			int forgeLevelByGmid = Forge_Info.GetInstance().GetForgeLevelByGmid(bagObject.GMID);
			// A forge level above zero shows as "+N" and the corner sprite takes the item's
			// colour. Otherwise the sprite is hidden.
			if (forgeLevelByGmid > 0)
			{
				Utility.InitStringBuilder(ref stringBuilder, new object[2] { "+", forgeLevelByGmid });
				Helper.ChangeLabeText(row, "icon/forgeLevel", stringBuilder.ToString());
				if (typeObject != null)
				{
					Transform trigon = row.Find("icon/trigon");
					UISprite trigonSprite = trigon.GetComponent<UISprite>();
					trigonSprite.color = UI_OpenBox.ToColor(typeObject.m_color);
					trigonSprite.enabled = true;
				}
			}
			else
			{
				Transform trigon = row.Find("icon/trigon");
				UISprite trigonSprite = trigon.GetComponent<UISprite>();
				trigonSprite.enabled = false;
			}
			// The guide arrow is anchored only to the first row, offset 220 units to the left.
			if (i == 0 && hasGuide)
			{
				GuideManage.GetInterface().ShowGuide(guideIndex, row, -220f * Vector3.right);
			}
			if (typeObject != null)
			{
				Utility.InitStringBuilder(ref stringBuilder, new object[2] { typeObject.s_color, typeObject.m_name });
				Helper.ChangeLabeText(row, "name", stringBuilder.ToString());
			}
			Profession profession = Utility.GetProfession(FTPlayerLocal.roleInfo.m_profession);
			// Property values come from the item's refine data and the local player's profession.
			Smithy_Infor smithyInforByGMID = SmithyManager.GetInstance().GetSmithyInforByGMID(bagObject.GMID, true);
			List<float> equipProp = smithyInforByGMID.RefineInfo.GetEquipProp(bagObject.ObjetType, profession);
			List<EquipProperty> epList = smithyInforByGMID.RefineInfo.GetEpList();
			Utility.InitStringBuilder(ref stringBuilder, new object[3] { refineLevelStr, " ", smithyInforByGMID.RefineInfo.Level });
			Helper.ChangeLabeText(row, "icon/refineLevel", stringBuilder.ToString());
			Transform propLines = row.Find("prop");
			for (int j = 0; j < epList.Count; j++)
			{
				Transform propLine;
				if (propLines.childCount > j)
				{
					propLine = propLines.GetChild(j);
				}
				else
				{
					propLine = propertyTemplate.Clone(propLines).transform;
					// Property lines sit 23 units apart with a 4-unit top gap, so j = 2 is placed
					// at y = -50.
					propLine.localPosition = new Vector3(0f, -23 * j - 4, 0f);
				}
				EquipProperty equipProperty = epList[j];
				if (equipProperty != null)
				{
					// equipProp is indexed by the same j as epList, so it must hold at least as
					// many values.
					Utility.InitStringBuilder(ref stringBuilder, new object[3] { equipProperty.property, "[00FF00]+", equipProp[j] });
					UILabel propLabel = propLine.GetComponent<UILabel>();
					if (propLabel != null)
					{
						propLabel.text = stringBuilder.ToString();
					}
				}
			}
			// Property lines beyond this item's count, left from a longer earlier fill, are
			// removed from the end backwards.
			for (int index = propLines.childCount - 1; index >= epList.Count; index--)
			{
				Transform child = propLines.GetChild(index);
				// Detaching first drops the child from childCount at once, because Destroy only
				// takes effect at the end of the frame.
				child.parent = null;
				Object.Destroy(child.gameObject);
			}
		}
	}

	private void ClickGoods(GameObject go)
	{
		// The result may be null, and selectGood still receives it.
		BagObject chosen = CheckGoods(go);
		if (selectGood != null)
		{
			selectGood(chosen);
		}
		CloseChooseGood(null);
	}

	public BagObject CheckGoods(GameObject chooseObj)
	{
		int rowIndex;
		// The name must parse to an index inside the current list. Unity's bool conversion also
		// rejects destroyed objects.
		if ((bool)chooseObj && int.TryParse(chooseObj.name, out rowIndex) && list != null && rowIndex < list.Count)
		{
			return list[rowIndex];
		}
		return null;
	}

	public void DestoryItem()
	{
		Transform itemGrid = base.transform.Find("Panel/grid");
		if (itemGrid != null)
		{
			// This loop ends only because each detached child leaves the grid immediately; a
			// deferred Destroy alone would not lower childCount.
			while (itemGrid.childCount > 1)
			{
				Transform child = itemGrid.GetChild(1);
				child.parent = null;
				Object.Destroy(child.gameObject);
			}
		}
		base.transform.Find("Panel").GetComponent<UIDraggablePanel>().ResetPosition();
	}

	private void CloseChooseGood(GameObject go)
	{
		base.gameObject.SetActive(false);
	}
}
