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

	/// <summary>
	/// Plain entry with no guide: NG_MAX and hasGuide false mean ShowGuide is never called.
	/// </summary>
	public void InitEquip(List<BagObject> list, BagObject chooseBo)
	{
		InitEquip(list, chooseBo, NewGuidelines.NG_MAX, false);
	}

	public void InitEquip(List<BagObject> list, BagObject chooseBo, NewGuidelines guideIndex, bool hasGuide)
	{
		this.list = list;
		// A null or empty list returns before touching any row, so rows from an earlier call stay
		// until DestoryItem runs.
		if (list == null || list.Count == 0)
		{
			return;
		}
		Transform transform = base.transform.Find("Panel/grid/item");
		Transform transform2 = base.transform.Find("property");
		StringBuilder stringBuilder = null;
		if (refineLevelStr == null)
		{
			refineLevelStr = Localization.Localize("refine level");
		}
		for (int i = 0; i < list.Count; i++)
		{
			BagObject bagObject = list[i];
			Transform transform3;
			// Child 0 of the grid is the template; row i reuses child i + 1 when it exists, so
			// repeated calls do not stack clones.
			if (transform.parent.childCount > i + 1)
			{
				transform3 = transform.parent.GetChild(i + 1);
			}
			else
			{
				// New rows are named by index, which CheckGoods parses back to find the BagObject,
				// and step 127 units down each.
				transform3 = transform.Clone(i.ToString()).transform;
				transform3.localPosition += i * 127 * Vector3.down;
			}
			Transform transform4 = transform3.Find("icon/texture");
			if (transform4 != null)
			{
				Utility.SetTexture(bagObject.ObjetType, transform4.GetComponent<UITexture>());
			}
			if (bagObject.CurBagType == BagType.BT_Dress)
			{
				Transform transform5 = transform3.Find("icon/Sprite (icon_19)");
				if (transform5 != null)
				{
					transform5.gameObject.SetActive(true);
				}
			}
			Type_Object obj = Local_Type_Object.getInstance().GetObj(bagObject.ObjetType);
			int forgeLevelByGmid = Forge_Info.GetInstance().GetForgeLevelByGmid(bagObject.GMID);
			if (forgeLevelByGmid > 0)
			{
				// The trigon tint follows the item color only when a forge level above zero is
				// shown; otherwise the sprite is hidden.
				Utility.InitStringBuilder(ref stringBuilder, new object[2] { "+", forgeLevelByGmid });
				Helper.ChangeLabeText(transform3, "icon/forgeLevel", stringBuilder.ToString());
				if (obj != null)
				{
					Transform transform6 = transform3.Find("icon/trigon");
					UISprite component = transform6.GetComponent<UISprite>();
					component.color = UI_OpenBox.ToColor(obj.m_color);
					component.enabled = true;
				}
			}
			else
			{
				Transform transform7 = transform3.Find("icon/trigon");
				UISprite component2 = transform7.GetComponent<UISprite>();
				component2.enabled = false;
			}
			// The guide pointer is attached only to the first row, offset 220 units left.
			if (i == 0 && hasGuide)
			{
				GuideManage.GetInterface().ShowGuide(guideIndex, transform3, -220f * Vector3.right);
			}
			if (obj != null)
			{
				Utility.InitStringBuilder(ref stringBuilder, new object[2] { obj.s_color, obj.m_name });
				Helper.ChangeLabeText(transform3, "name", stringBuilder.ToString());
			}
			Profession profession = Utility.GetProfession(FTPlayerLocal.roleInfo.m_profession);
			Smithy_Infor smithyInforByGMID = SmithyManager.GetInstance().GetSmithyInforByGMID(bagObject.GMID, true);
			List<float> equipProp = smithyInforByGMID.RefineInfo.GetEquipProp(bagObject.ObjetType, profession);
			List<EquipProperty> epList = smithyInforByGMID.RefineInfo.GetEpList();
			Utility.InitStringBuilder(ref stringBuilder, new object[3] { refineLevelStr, " ", smithyInforByGMID.RefineInfo.Level });
			Helper.ChangeLabeText(transform3, "icon/refineLevel", stringBuilder.ToString());
			Transform transform8 = transform3.Find("prop");
			// epList and equipProp are read in step, so equipProp must have at least epList.Count
			// entries.
			for (int j = 0; j < epList.Count; j++)
			{
				Transform transform9;
				if (transform8.childCount > j)
				{
					transform9 = transform8.GetChild(j);
				}
				else
				{
					// Extra property lines are cloned from the "property" template 23 units apart,
					// starting 4 below: line 2 sits at y = -50.
					transform9 = transform2.Clone(transform8).transform;
					transform9.localPosition = new Vector3(0f, -23 * j - 4, 0f);
				}
				EquipProperty equipProperty = epList[j];
				if (equipProperty != null)
				{
					Utility.InitStringBuilder(ref stringBuilder, new object[3] { equipProperty.property, "[00FF00]+", equipProp[j] });
					UILabel component3 = transform9.GetComponent<UILabel>();
					if (component3 != null)
					{
						component3.text = stringBuilder.ToString();
					}
				}
			}
			// Property lines beyond this item's count are removed, so a row reused from a longer
			// item shows no stale stats.
			for (int index = transform8.childCount - 1; index >= epList.Count; index--)
			{
				Transform child = transform8.GetChild(index);
				child.parent = null;
				Object.Destroy(child.gameObject);
			}
		}
	}

	private void ClickGoods(GameObject go)
	{
		BagObject arg = CheckGoods(go);
		if (selectGood != null)
		{
			selectGood(arg);
		}
		CloseChooseGood(null);
	}

	public BagObject CheckGoods(GameObject chooseObj)
	{
		int result;
		// A name that is not a number, a negative-free index past the list, or no list yields null
		// for the callback.
		if ((bool)chooseObj && int.TryParse(chooseObj.name, out result) && list != null && result < list.Count)
		{
			return list[result];
		}
		return null;
	}

	public void DestoryItem()
	{
		Transform transform = base.transform.Find("Panel/grid");
		if (transform != null)
		{
			// Removes every child but index 0, the template row that InitEquip clones from.
			while (transform.childCount > 1)
			{
				Transform child = transform.GetChild(1);
				child.parent = null;
				Object.Destroy(child.gameObject);
			}
		}
		UIDraggablePanel component = base.transform.Find("Panel").GetComponent<UIDraggablePanel>();
		component.ResetPosition();
	}

	private void CloseChooseGood(GameObject go)
	{
		base.gameObject.SetActive(false);
	}
}
