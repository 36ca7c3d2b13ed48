/*
 * Shows a panel saying an item is lacking and lists the ways to obtain it. Init must be called
 * before Unity runs Start, because Start reads typeId, title and win. Each way becomes a row
 * cloned from a template, with a button that closes this panel and the linked window.
 */
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class GuidePanel2 : MonoBehaviour
{
	private uint typeId;

	private GTWindow win;

	private List<GuidePath> list;

	private string title;

	public void Init(uint typeId, GTWindow win)
	{
		this.typeId = typeId;
		title = string.Empty;
		this.win = win;
	}

	/// <summary>
	/// A non-empty title replaces the default localized lacking-item text in Start.
	/// </summary>
	public void Init(uint typeId, string title, GTWindow win)
	{
		this.typeId = typeId;
		this.title = title;
		this.win = win;
	}

	private void Start()
	{
		string text;
		Type_Object obj = Local_Type_Object.getInstance().GetObj(typeId);
		// With no title, the localized format is filled with the object's name, or with a
		// placeholder when the type id has no object.
		if (string.IsNullOrEmpty(title))
		{
			text = Localization.Localize("xxx not enough");
			if (obj != null)
			{
				text = string.Format(text, obj.m_name);
			}
			else
			{
				text = string.Format(text, "xxx");
			}
		}
		else
		{
			text = title;
		}
		Transform transform = base.transform.Find("Camera/Anchor/Panel");
		Helper.ChangeLabeText(transform, "bk/Label", text);
		UITexture component = transform.Find("icon/Texture").GetComponent<UITexture>();
		Utility.SetTexture(obj, component);
		string getWayText = string.Format(Localization.Localize("Dialog_tips 1"), obj != null ? obj.m_name : "xxx");
		Helper.ChangeLabeText(transform, "getWay", getWayText);
		// The list is filled by reference; if it stays null, the panel shows no rows.
		Smithy_LocalTable.GetGoodGetWay((int)typeId, ref list);
		if (list == null)
		{
			return;
		}
		Transform itemTemplate = transform.Find("PanelTable/item");
		for (int i = 0; i < list.Count; i++)
		{
			GameObject gameObject = itemTemplate.Clone(itemTemplate.parent);
			// Rows stack 60 units apart below the template, so the row at i = 2 sits 120 units
			// lower.
			gameObject.transform.localPosition += i * 60 * Vector3.down;
			GuidePath guidePath = list[i];
			if (guidePath != null)
			{
				Helper.ChangeLabeText(gameObject.transform, "Label", guidePath.path);
				UI_GuideBtn guideBtn = gameObject.AddComponent<UI_GuideBtn>();
				guideBtn.Init(guidePath.guideId, guidePath.guideType, guidePath.guideLevel, CloseWindow);
			}
		}
	}

	/// <summary>
	/// Closes the linked window first, since the call takes it by reference, then closes this
	/// panel.
	/// </summary>
	private void CloseWindow(GameObject go)
	{
		if (win != null)
		{
			GTWindowManager.CloseWindow(ref win);
		}
		GTWindowManager.closeWindow(base.gameObject);
	}
}
