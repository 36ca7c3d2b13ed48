/*
 * Runs the item-shortage dialog. Init sets the item id, fills in the title, tip text and icons,
 * and asks the shortage model for quick-buy details by calling its methods by name through
 * notifyfunction. The model answers by calling UpdateQuikBuyInfo on this object, which is
 * registered as a view under that name. Init also reads guide routes for the item from game.db and
 * clones one clickable row per route. Choosing a route closes the dialog.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using System.Collections.Generic;

public class GoodsNotEnough : MonoBehaviour 
{
	private List<NormalGuide> m_guidelist = null;
	private uint m_typeid;	
	private BaseModel m_model = null;

	private GTWindow m_win = null;

	// widget path
	private string titlepath = "Camera/AnchorCenter/Panel/Info/LabelGOld";
	private string tipspath = "Camera/AnchorCenter/Panel/Info/Label1";
	private string big_iconpath = "Camera/AnchorCenter/Panel/icon/bigicon";
	private string small_iconpath = "Camera/AnchorCenter/Panel/icon/smallpic";

	void Start()
	{
		Registermessage();
	}

	/// <summary>
	/// Init calls this as well as Start, so the model is already set if Init runs first. The null
	/// guard keeps a second call from registering the view twice.
	/// </summary>
	void Registermessage()
	{
		if (null != m_model)
		{
			return;
		}

		m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortage);

		if (null != m_model)
		{
			m_model.RegisterViewObject("UpdateQuikBuyInfo", this.gameObject);
		}
	}

	/// <summary>
	/// Returns an empty string for any id not listed, so the small sprite gets an empty name.
	/// </summary>
	string GetPictureName(int id)
	{
		string iconname = string.Empty;
		switch (id)
		{
		case 1308030001:
			iconname = "icon_5";
			break;
		case 1307130002:
			iconname = "shitou";
			break;
		case 1307130003:
			iconname = "icon_31";
			break;
		case 1306530012:
			iconname = "icon_29";
			break;
		}

		return iconname;
	}

	void OnDestroy()
	{
		if (null != m_model)
		{
			m_model.UngisterViewObject(this.gameObject);
		}
	}

	void SendGoodsInfoRequest()
	{
		if (null != m_model)
		{
			// The string must match the public method name on shortage_model. The uint id is cast
			// to int.
			m_model.notifyfunction("SendQuickBuyInfoRequest", (int)(m_typeid));
		}
	}

	void SendGoodsBuyRequest()
	{
		if (null != m_model)
		{
			m_model.notifyfunction("SendQuikBuyRequest", (int)m_typeid);
		}
	}

	void UpdateQuikBuyInfo (GM_QuickBuy_Item item)
	{
		if (null == item)
		{
			return;
		}

		string path = "Camera/AnchorCenter/Panel/tips/";
		string diamond = item.price.ToString ();
		string numner = item.number.ToString ();
		// The count shown is the remaining purchases. For example, times 5 and havetimes 2 give
		// "3", which is placed into the localized template.
		string times = (item.times - item.havetimes).ToString();
		string tips = Localization.Localize("Dialog_tips 2");
		tips = string.Format(tips, times);

		Helper.ChangeLabeText (this.transform, path + "label_diamond", diamond);
		Helper.ChangeLabeText (this.transform, path + "label_goods", numner);
		Helper.ChangeLabeText (this.transform, path + "label_buycount", tips);
	}

	/// <summary>
	/// Uses the caller's title. The other overload builds the title from the item name. m_typeid is
	/// set before SendGoodsInfoRequest and ShowBaseInfo because both of them read it.
	/// </summary>
	public void Init(uint typeid, string title)
	{
		Registermessage();

		m_typeid = typeid;

		string enoughtips = string.Empty;
		string iconpath = string.Empty;
		Type_Object obj = Local_Type_Object.getInstance().GetObj (typeid);
		if (null != obj)
		{
			enoughtips = string.Format(Localization.Localize("Dialog_tips 1"), obj.m_name);
			iconpath = obj.m_objecticon;
		}

		SendGoodsInfoRequest();

		ShowBaseInfo(title, iconpath, enoughtips);
		ShowGuidePath((int)typeid);
	}

	public void SetParentWindow(GTWindow win)
	{
		m_win = win;
	}

	public void Init(uint typeid)
	{
		Registermessage();

		m_typeid = typeid;

		string title = string.Empty;
		string enoughtips = string.Empty;
		string iconpath = string.Empty;
		Type_Object obj = Local_Type_Object.getInstance().GetObj(typeid);

		if (null != obj)
		{
			title = string.Format(Localization.Localize("xxx not enough"), obj.m_name);
			enoughtips = string.Format(Localization.Localize("Dialog_tips 1"), obj.m_name);
			iconpath = obj.m_objecticon;
		}

		SendGoodsInfoRequest();

		ShowBaseInfo(title, iconpath, enoughtips);
		ShowGuidePath((int)typeid);
	}

	void ShowBaseInfo(string title, string iconpath, string enoughtips)
	{
		// show title
		Helper.ChangeLabeText(this.transform, titlepath, title);

		// show tips
		Helper.ChangeLabeText(this.transform, tipspath, enoughtips);

		// bigicon
		Transform tran = Helper.ChangeTexture(this.transform, big_iconpath, iconpath);
		if (null != tran)
		{
			tran.localScale = new Vector3(80, 80, 1);
		}
		
		// The small icon is chosen by item id through GetPictureName, while the big icon is the
		// texture path from Type_Object.
		Helper.ChangeSprite(this.transform, small_iconpath, GetPictureName((int)m_typeid));
	}

	/// <summary>
	/// Each result row becomes a NormalGuide whose label is the row's 1-based position joined to
	/// guidename with a dot. For example, a second row named "Arena" gives "2.Arena". Missing
	/// columns take the given defaults. The list is reused and cleared before the new rows are
	/// added.
	/// </summary>
	void ShowGuidePath(int Guidetypeid)
	{
		// show guideitem
		string sql = string.Format("select * from type_objectguid where objectid = {0}", Guidetypeid);
		LocalConifg.getInstance().open("game.db");

		localItem item;
		LocalConifg.getInstance().getLocalItem(sql, out item);

		if (null != item)
		{
			if (null == m_guidelist)
			{
				m_guidelist = new List<NormalGuide>();
			}
			else
			{
				m_guidelist.Clear();
			}

			int index = 0;
			while (item.read())
			{
				++index;
				string path = string.Join(".",new string[]{index.ToString(),
															item.getByColumnName("guidename", string.Empty)});
				NormalGuide tmpItem = new NormalGuide(path,
				                                      item.getByColumnName("guideid", 0),
				                                      item.getByColumnName("guidetype", 0),
				                                      item.getByColumnName("guidelevel", 0));
				
				m_guidelist.Add(tmpItem);
			}
			item.close();

			// Rows are cloned only when the query returned a reader.
			CloneGuideItems();
		}
	}
	public class NormalGuide
	{
		public string path;
		public int guideId;
		public int guideType;
		public int guideLevel;

		public NormalGuide(string path, int guideId, int guideType, int guideLevel)
		{
			this.path = path;
			this.guideId = guideId;
			this.guideType = guideType;
			this.guideLevel = guideLevel;
		}
	};

	/// <summary>
	/// Clones the template row "Item_" once per guide under the same parent, names each clone by
	/// its index, and stacks the clones 60 units apart going down. Row 0 sits at y 0 and row 2 at y
	/// -120. Each checkbox gets a UI_GuideBtn that calls GotoGuideCallback.
	/// </summary>
	void CloneGuideItems()
	{
		if (null == m_guidelist || m_guidelist.Count == 0)
		{
			return ;
		}

		Transform item = this.transform.Find("Camera/AnchorCenter/PanelTable/Table/Item_");
		if(null == item)
			return ;
		
		for(int i = 0; i < m_guidelist.Count; i++)
		{
			NormalGuide data = m_guidelist[i];
			
			GameObject obj = GameObject.Instantiate(item.gameObject) as GameObject;
			obj.name = i.ToString ();
			obj.transform.parent = item.parent;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = new Vector3(0, i * -60, -2);
			obj.SetActive(true);
			
			Helper.ChangeLabeText (obj.transform, "Checkbox/Label", data.path);
			
			Transform btn = obj.transform.Find ("Checkbox");
			if (null != btn)
			{
				UI_GuideBtn uiBtn = btn.gameObject.AddComponent<UI_GuideBtn>();
				uiBtn.Init(data.guideId, data.guideType, data.guideLevel, GotoGuideCallback);
			}
		}
	}

	void Btn_BuyOnclicked()
	{
		// The result comes back from shortage_model through UpdateQuikBuyInfo and a prompt
		// message.
		SendGoodsBuyRequest();
	}

	/// <summary>
	/// Closes the parent window given through SetParentWindow, if there is one, and then closes
	/// this dialog.
	/// </summary>
	void GotoGuideCallback(GameObject obj)
	{
		if (null != m_win)
		{
			GTWindowManager.CloseWindow(ref m_win);
		}

		CloseWindow();
	}

	void CloseWindow()
	{
		GTWindowManager.closeWindow(this.gameObject);
	}
}
