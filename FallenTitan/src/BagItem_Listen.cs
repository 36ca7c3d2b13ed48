/*
 * Lists the player's bag items as swipeable pages of 16 cells so that tapping one sends that item
 * into chat through chat_listen. Start looks up the child objects, saves the panel's starting
 * position and clip, hooks the centering callback and calls updateGoods. updateGoods resets the
 * scroll, fills itemArr from the bags chosen by nowIndex, rebuilds the page-marker sprites (which
 * also sets MaxPage) and then rebuilds the item pages from MaxPage. The page order therefore
 * matters: ShowPageInfo must run before ShowItemToUI. Icons load later through a coroutine, and
 * taps reach onClickItem, which reads the ChatGoods_Button attached to each cell.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using System;

public class BagItem_Listen : MonoBehaviour
{
	/// <summary>
	/// Receives the clicked item's type object through AddMessage in onClickItem.
	/// </summary>
	public ChatMain_Listen chat_listen = null;

	/// <summary>
	/// Page template cloned for each item page; m_template_btn below is the cell template cloned
	/// into a page's table.
	/// </summary>
	private GameObject m_page_obj = null;
	private GameObject m_template_btn = null;
	//滑动页
	private UIGrid itemPageUI;
	//页面滑动
	private UICenterOnChild itemDgPanel;
	//滑动页面拥有UIPanel
	private UIPanel itemDgPanelUI;
	//页面的UIPanel
	private UIPanel DgPanelUI;
	//标记页的table
	private UITable PageUITable;
	//页面模版
	private UISprite pageTemplete;

	//当前的页面索引
	private int curPage = 0;
	//总页数
	private int MaxPage = 0;
	//当前物品种类的索引
	private int nowIndex = 0;
	//每页储存物品的数量
	private int countPerPage = 16;
	//初始位置
	private Vector3 panelInitPos = new Vector3();
	//物品可视范围包围盒初始值
	private Vector4 panelInitRec = new Vector4();
	//物品
	List<BagObject> itemArr = new List<BagObject>();
	//标记页
	List<UISprite> pageUIArr = new List<UISprite>();
	//缓存标记页
	List<UISprite> delPageUIArr = new List<UISprite>();
	//物品
	List<GameObject> itemPageArr = new List<GameObject>();
	//缓存物品
	List<GameObject> delItemPageUIArr = new List<GameObject>();

	// Use this for initialization
	void Start ()
	{
		Transform t = this.transform.Find("Panel/page");
		if(t != null){
			m_page_obj = t.gameObject;
		}

		t = this.transform.Find("Panel");
		if(t != null){
			itemDgPanel = t.GetComponent<UICenterOnChild>();
			itemPageUI = t.GetComponent<UIGrid>();
			itemDgPanelUI = t.GetComponent<UIPanel>();

			// Saved once so ShowPageUIToInit can put the scroll back at the first page on every
			// rebuild.
			panelInitPos = t.localPosition;
			panelInitRec = itemDgPanelUI.clipRange;
		}

		t = this.transform.Find("Panel/page/table/template");
		if(t != null){
			m_template_btn = t.gameObject;
		}

		t = this.transform.Find("page_tag");
		if(t != null){
			PageUITable = t.GetComponent<UITable>();
		}
		t = this.transform.Find("page_tag/page_none");
		if(t != null){
			pageTemplete = t.GetComponent<UISprite>();
		}

		// Once centering settles, EndMoveToItemPageUI works out which page is showing.
		itemDgPanel.onFinished = EndMoveToItemPageUI;
		nowIndex = 0;
		updateGoods();
	}

	void EndMoveToItemPageUI() {
		if(itemDgPanel.centeredObject != null)
		{
			// ShowItemToUI names each page object by its index, so parsing the centered child's
			// name gives the page; a centered "2" sets curPage 2 and lights the third marker.
			curPage = int.Parse(itemDgPanel.centeredObject.name);
			CheckShowPageImg();
		}
	}

	//展示数字标记
	void CheckShowPageImg()
	{
		// With one page or none the marker table is hidden by ShowPageInfo, so there is nothing to
		// light.
		if(MaxPage > 1)
		{
			int cnt = Mathf.Min(pageUIArr.Count, MaxPage);
			for( int j = 0; j < cnt; j++)
			{
				UISprite pageimg = pageUIArr[j];
				if(pageimg != null)
				{
					// The current page's marker gets the first sprite name and every other marker
					// gets the second.
					pageimg.spriteName = (j == curPage) ? "ZJM_19": "ZJM_20";
					pageimg.MakePixelPerfect();
				}
			}

			PageUITable.repositionNow = true;
		}
	}

	//更新物品
	void updateGoods()
	{
		ShowPageUIToInit();

		GetBagData();
		ShowPageInfo();
		ShowItemToUI();
		CheckShowPageImg();

		return;
	}

	//初始化页面
	void ShowPageUIToInit()
	{
		// Removing any SpringPanel stops a scroll animation still in progress, which would
		// otherwise keep moving the panel after the reset below.
		SpringPanel current_panel = itemDgPanelUI.transform.GetComponent<SpringPanel>();
		if(current_panel != null)
		{
			Destroy(current_panel);
		}

		float y = itemDgPanelUI.transform.localPosition.y;
		float z = itemDgPanelUI.transform.localPosition.z;
		Vector3 newpos = itemDgPanelUI.transform.localPosition;
		Vector4 clipvec = panelInitRec;
		// Only x goes back to its saved value and y and z stay as they are, while the clip range
		// is restored in full from panelInitRec.
		newpos.Set(panelInitPos.x, y ,z);
		clipvec.Set(panelInitRec.x, clipvec.y, clipvec.z, clipvec.w);
		itemDgPanelUI.transform.localPosition = newpos;
		itemDgPanelUI.clipRange = clipvec;
	}

	//显示物品
	void ShowItemToUI()
	{
		if(itemPageUI != null)
		{
			int i = 0;
			int j = 0;

			// Old pages and their cells are hidden and moved to delItemPageUIArr, and the first
			// getOneItemPageFromCatch call destroys them.
			for(i = 0; i < itemPageArr.Count; i++)
			{
				GameObject one_Page = itemPageArr[i];
				if(one_Page != null)
				{
					one_Page.gameObject.SetActive(false);
					UITable itemTable = one_Page.transform.Find("table").GetComponent<UITable>();
					if(itemTable != null){
						for(j = 0; j < itemTable.children.Count; j++)
						{
							Transform tGame = itemTable.children[j];
							tGame.gameObject.SetActive(false);
						}
					}
					delItemPageUIArr.Add(one_Page);
				}
			}
			itemPageArr.Clear();

			for(i = 0; i < MaxPage; i++)
			{
				GameObject onePage = getOneItemPageFromCatch();
				onePage.transform.parent = itemPageUI.transform;
				onePage.name = i + string.Empty;

				itemPageArr.Add(onePage);

				UITable itemTable = onePage.transform.Find("table").GetComponent<UITable>();

				// Slices itemArr for this page; with 20 items, page 1 gets start 16 and end
				// min(20, 32) = 20, so it holds 4 cells.
				int start = i * countPerPage;
				int end = Mathf.Min(itemArr.Count, start + countPerPage);
				for(j = start; j < end; j++)
				{
					BagObject goods = itemArr[j];
					Type_Object obj_type = Local_Type_Object.getInstance().GetObj((uint)goods.ObjetType);
					// Cells are named by their slot within the page as ten digits ("0000000003"
					// for slot 3), so an existing cell with that name is reused instead of cloned.
					Transform btn_clone_t = itemTable.transform.Find((j - start).ToString ("D10"));
					GameObject btn_clone = null;
					if(btn_clone_t == null)
						btn_clone = Instantiate(m_template_btn) as GameObject;
					else
						btn_clone = btn_clone_t.gameObject;

					btn_clone.name = (j - start).ToString ("D10");
					btn_clone.SetActive (true);
					btn_clone.transform.parent = itemTable.transform;
					btn_clone.transform.position = m_template_btn.transform.position;
					btn_clone.transform.localScale = m_template_btn.transform.localScale;
					
					UICheckbox btn = btn_clone.transform.Find("btn").GetComponent<UICheckbox>();
					// Giving every checkbox in a page the same radio root makes them act as one
					// group, so only one cell in a page is selected at a time.
					btn.radioButtonRoot = itemTable.transform;

					// Carries the item's GMID and type id for onClickItem to read back.
					ChatGoods_Button butt = btn.gameObject.AddComponent<ChatGoods_Button>();
					butt.GM_Id = goods.GMID;
					butt.type_Id = (uint)goods.ObjetType;

					string texture_path = "icon/" + obj_type.m_objecticon;

					UILabel labelCount = btn_clone.transform.Find("limit").GetComponent<UILabel>();
					// A count of 0 or 1 leaves the label empty, and a count of 5 shows "x5".
					if(goods.Count <= 1) 
					{
						labelCount.text = string.Empty;
					}
					else
					{
						labelCount.text = "x" + goods.Count.ToString();
					}

					UITexture m_icon = btn_clone.transform.Find("icon").GetComponent<UITexture>(); 

					// The cell is shown at once and its icon is filled in when the coroutine
					// finishes.
					StartCoroutine(setTexture(texture_path, m_icon));
				}
				itemTable.repositionNow = true;
			}
			itemPageUI.repositionNow = true;
		}
	}

	/// <summary>
	/// Waits for the pak loader to fill the holder, then puts the loaded texture and an unlit
	/// transparent shader on the target UITexture.
	/// </summary>
	IEnumerator setTexture(string texturename, UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance ();
		if(pFileManger == null) {
			yield return 0;
		}
		
		TextureHolder holder = new TextureHolder ();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
		
		texture.mainTexture = (Texture)holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored"); 
	}

	/// <summary>
	/// The first call in a rebuild destroys every page parked in delItemPageUIArr and clears the
	/// list; every call returns a new active copy of m_page_obj under the grid.
	/// </summary>
	GameObject getOneItemPageFromCatch()
	{
		GameObject itemPage = null;
		if(delItemPageUIArr.Count > 0)
		{
			
			for(int i= 0; i  < delItemPageUIArr.Count; i++)
			{
				Destroy(delItemPageUIArr[i]);
			}
			delItemPageUIArr.Clear();
		}
		
		if(itemPage == null)
		{
			itemPage = Instantiate(m_page_obj.gameObject) as GameObject;
			itemPage.transform.parent = itemPageUI.transform;
			itemPage.transform.localScale = m_page_obj.transform.localScale;
			itemPage.transform.localPosition = m_page_obj.transform.localPosition;
		}
		
		itemPage.gameObject.SetActive(true);
		return itemPage;
	}

	/// <summary>
	/// Hides the old markers and builds one per page; 33 items give ceil(33/16) = 3 markers, and 0
	/// items give 0 pages. The table shows only when there is more than one page.
	/// </summary>
	void ShowPageInfo()
	{
		if(PageUITable != null)
		{
			int i = 0;
			//删除原有页
			for(i = 0; i < pageUIArr.Count; i++)
			{
				UISprite onepage = pageUIArr[i];
				if(onepage != null)
				{
					onepage.gameObject.SetActive(false);
					delPageUIArr.Add(onepage);
				}
			}
			pageUIArr.Clear();

			int maxPage = Mathf.CeilToInt((float)itemArr.Count/(float)countPerPage);
			for(i = 0; i < maxPage; i++)
			{
				UISprite pageui = getOnePageFromCatch();
				pageui.spriteName = (i == 0) ? "ZJM_19" : "ZJM_20";
				pageui.MakePixelPerfect();
				pageUIArr.Add(pageui);
			}

			//显示标记
			PageUITable.gameObject.SetActive((maxPage > 1)?true:false);
			PageUITable.repositionNow = true;
			
			MaxPage = maxPage;
		}
	}

	/// <summary>
	/// Reuses hidden markers oldest-first and clones pageTemplete only when none are left.
	/// </summary>
	UISprite getOnePageFromCatch()
	{
		UISprite pageui = null;

		if(delPageUIArr.Count > 0)
		{
			pageui = delPageUIArr[0];
			delPageUIArr.RemoveAt(0);
		}

		if(pageui == null)
		{
			GameObject onePage = Instantiate(pageTemplete.gameObject) as GameObject;
			pageui = onePage.transform.GetComponent<UISprite>();
			pageui.transform.parent = PageUITable.transform; 
			pageui.transform.localPosition = pageTemplete.transform.localPosition;
			pageui.transform.localScale = pageTemplete.transform.localScale;
		}

		pageui.gameObject.SetActive(true);
		return pageui;
	}

	//获取物品之类均需要此接口
	void AddItemFromBag(Bag bag)
	{
		// Copies only occupied slots, in slot order, so empty slots take no cell.
		for(int i = 0; i < bag.GridCount; i++)
		{
			BagObject bagItem = bag.BagObjects[i];
			if(bagItem != null)
			{
				itemArr.Add(bagItem);
			}
		}
	}

	/// <summary>
	/// nowIndex 0 lists dress items followed by equip items; a value outside 0–2 leaves itemArr
	/// empty.
	/// </summary>
	void GetBagData()
	{
		itemArr.Clear();
		if(nowIndex == 0){
			AddItemFromBag(PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress));
			AddItemFromBag(PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip));
		} else if(nowIndex == 1) {
			AddItemFromBag(PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable));
		} else if(nowIndex == 2) {
			AddItemFromBag(PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes));
		}
	}

	/// <summary>
	/// Each tab handler rebuilds only when it switches to a different tab.
	/// </summary>
	private void ClickShowEquip() {
		if(nowIndex != 0) {
			nowIndex = 0;
			updateGoods();
		}
	}
	
	private void ClickShowItem() {
		
		if(nowIndex != 1){
			nowIndex = 1;
			updateGoods();
		}
	}
	
	private void ClickShowClothing() {
		if(nowIndex != 2) {
			nowIndex = 2;
			updateGoods();
		}
	}
	
	/// <summary>
	/// Writes the button's GMID onto the Type_Object returned by GetObj before handing that object
	/// to chat.
	/// </summary>
	private void onClickItem(GameObject obj_btn)
	{
		ChatGoods_Button goods_btn = obj_btn.GetComponent<ChatGoods_Button> ();
		if(goods_btn == null)
		{
			return;
		}

		Type_Object m_obj_type = Local_Type_Object.getInstance ().GetObj (goods_btn.type_Id);
		if(m_obj_type == null){
			return;
		}

		m_obj_type.GMID = goods_btn.GM_Id;
		chat_listen.AddMessage (m_obj_type);
	}
}
