/*
 * Shows the items of one or two bags as pages of 16 cells that can be tapped to send an item to
 * chat, with markers that follow the scroll. updateGoods resets the marker row, removes old
 * markers and pages, and builds new pages. clonePage picks the bags through GetBagData and sets
 * page from the primary bag's slot count. cloneGoods then fills cells from bag and then secondBag,
 * and DrawPage lays out markers from page. The fields i, j, curI and curJ hold CloneShowGoods's
 * position between its two calls. Each frame, UpdatePage moves the page_1 marker from the grid's x
 * position.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class BagType_Listen : MonoBehaviour
{
	/// <summary>
	/// The primary bag sets the page count, and cells from secondBag follow its cells.
	/// </summary>
	private Bag bag = null;
	private Bag secondBag = null;
	private BagType bagType;
	private int page = 0;

	private GameObject m_page_obj = null;
	private GameObject m_template_btn = null;
	private List<GameObject> page_list = null;
	private ChatMain_Listen chat_listen = null;
	/// <summary>
	/// Remembers the kind last picked in ClickGoodsKind so a repeat click can be ignored.
	/// </summary>
	private BagType now_type = BagType.BT_Dress;

	/// <summary>
	/// 0–2 pick the fixed tabs in GetBagData, and -1 means the bag comes from bagType.
	/// </summary>
	private int nowIndex = 0;

	int index = 0;

	/// <summary>
	/// These are fields, not locals, so the second CloneShowGoods call can continue at page curI,
	/// position curJ.
	/// </summary>
	int i = 0, j = 0;
	int curI = 0, curJ = 0;

	void Start()
	{
		chat_listen = NGUITools.FindInParents<ChatMain_Listen>(gameObject);
		page_list = new List<GameObject>();
		bagType = BagType.BT_Dress;

		m_page_obj = this.transform.Find("Panel/page").gameObject;
		m_template_btn = this.transform.Find("Panel/page/table/template").gameObject;
		// The templates stay hidden so only their clones show.
		m_page_obj.SetActive (false);
		m_template_btn.SetActive (false);

		updateGoods ();
	}

	void Update()
	{
		UpdatePage();
	}

	void updateGoods()
	{
		Transform pageTag = this.transform.Find ("page_tag");
		// Resets the marker row because every DrawPage pass shifts it further left.
		pageTag.localPosition = 19 * Vector3.up;

		DeleteOtherPageimg();

		// clonePage loads bag data and sets page, and cloneGoods and DrawPage both depend on that.
		deletePage ();
		clonePage();
		cloneGoods();
		DrawPage();
	}

	void deletePage()
	{
		for(int i=0; i<page_list.Count; i++)
			GameObject.DestroyImmediate(page_list[i]);
		page_list.Clear ();
	}

	void clonePage()
	{
		GetBagData();
		
		// Page count uses bag slot count, not items, and ignores secondBag; e.g. 40 slots gives 3
		// pages, and 16 or fewer always gives 1.
		int count = (int)bag.GridCount;
		if(count > 16) {
			int remainder = count%16;
			page = (count - remainder)/16;

			if(remainder > 0)
				page++;
		} else {
			page = 1;
		}
		
		for(int i=0; i<page; i++){
			GameObject p = Instantiate(m_page_obj) as GameObject;
			p.SetActive(true);
			p.name = "page_" + (i+1).ToString();
			p.transform.parent = m_page_obj.transform.parent;
			p.transform.position = m_page_obj.transform.position;
			p.transform.localScale = m_page_obj.transform.localScale;

			UIPanel panel = p.GetComponent<UIPanel>();
			if(panel != null)
				GameObject.Destroy(panel);

			page_list.Add(p);
		}

		UIGrid grid = this.transform.Find ("Panel").GetComponent<UIGrid>();
		grid.Reposition();
	}

	void cloneGoods()
	{
		index = 0;
		// Starts filling at the first page, first position.
		curI = i = 0;
		curJ = j = 0;

		CloneShowGoods (bag);
		CloneShowGoods (secondBag);
	}

	void CloneShowGoods(Bag temBag) {
		if(temBag == null)
			return;

		// index is the slot within temBag and restarts for each bag; j is the position on the
		// current page.
		index = 0;
		int count = (int)temBag.GridCount;
		for(i = curI ; i < page_list.Count; i++)
		{
			GameObject originTable = page_list[i];
			for(j = curJ; j < 16; j++)
			{
				// j advances for empty slots too, so positions follow slots. A 40-slot bag fills
				// pages 0 and 1 and then stops on page 2 at j = 8, when index reaches 40.
				if (j >= count || index >= count) {
					break;
				}
					//通过偏移量获取对象
				BagObject goods = temBag.BagObjects[index];
				if (goods == null) {
					index ++;
					continue;
				}
					
				Type_Object obj_type = Local_Type_Object.getInstance().GetObj((uint)goods.ObjetType);
				if (obj_type == null) {
					index ++;
					continue;
				}

				GameObject table = originTable.transform.Find("table").gameObject;
				GameObject btn_clone = Instantiate(m_template_btn) as GameObject;
					
				// Cells are named with their slot index in their own bag, as ten digits.
				btn_clone.name = index.ToString ("D10");
				
				btn_clone.SetActive(true);
				btn_clone.transform.parent = table.transform;
				btn_clone.transform.position = m_template_btn.transform.position;
				btn_clone.transform.localScale = m_template_btn.transform.localScale;
				
				UICheckbox btn = btn_clone.transform.Find("btn").GetComponent<UICheckbox>();
				btn.radioButtonRoot = table.transform;
				index ++;

				ChatGoods_Button butt = btn.gameObject.AddComponent<ChatGoods_Button>();
				butt.GM_Id = goods.GMID;
				butt.type_Id = (uint)goods.ObjetType;
					
				string texture_path = "icon/" + obj_type.m_objecticon;
				
				UILabel labelCount = btn_clone.transform.Find("limit").GetComponent<UILabel>();
				if(goods.Count <= 1) 
				{
					labelCount.text = string.Empty;
				}
				else
				{
					labelCount.text = "x" + goods.Count.ToString();
				}
				
				UITexture m_icon = btn_clone.transform.Find("icon").GetComponent<UITexture>(); 
				StartCoroutine(setTexture(texture_path, m_icon));
					
				UIPanel pn = btn_clone.GetComponent<UIPanel>();
				if(pn != null)
					GameObject.Destroy(pn);
			}
			
			UITable table_cpmponent = originTable.transform.Find("table").GetComponent<UITable>();
			table_cpmponent.Reposition();
				
			// Saves the position reached so CloneShowGoods for secondBag resumes there.
			if (j < 16) {
				curI = i;
				curJ = j;
				break;
			}
			curI = i + 1;
			curJ = 0;
		}
	}

	void ClickGoodsKind(GameObject obj)
	{
		// The number comes from the sixth character of the button's name onward: 3 selects
		// BT_Consumable, 5 and 6 both select BT_Task, and any other number keeps the previous
		// bagType.
		int index = int.Parse(obj.name.Substring(5));
		switch(index) 
		{
		    case 1: bagType = BagType.BT_Dress; break;
		    case 2: bagType = BagType.BT_Equip; break;
		    case 3: bagType = BagType.BT_Consumable; break;
		    case 4: bagType = BagType.BT_Clothes; break;
		    case 5: bagType = BagType.BT_Task; break;
		    case 6: bagType = BagType.BT_Task; break;
		}

		// A repeat click on the kind already shown skips the rebuild.
		if(now_type == bagType && nowIndex == -1) {
			return;
		}

		now_type = bagType;
		nowIndex = -1;
		updateGoods();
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
	/// Only tab 0 has a second bag; nowIndex -1 uses the kind chosen in ClickGoodsKind.
	/// </summary>
	void GetBagData()
	{
		if(nowIndex == 0){
			bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
			secondBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		} else if(nowIndex == 1) {
			bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
			secondBag = null;
		} else if(nowIndex == 2) {
			bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
			secondBag = null;
		} else {
			bag = PlayerBagManager.getInstance().getBagByType(bagType);
			secondBag = null;
		}
	}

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

	/// <summary>
	/// Waits for the pak loader to fill the holder, then assigns the texture and an unlit
	/// transparent shader.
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
	/// Counts the occupied slots in bag and, if it is set, secondBag.
	/// </summary>
	int GetBagTypeCount() 
	{
		int count = 0;
		for(int i = 0; i < (int)bag.GridCount; i++) {
			if(bag.BagObjects[i] == null) {
				continue;
			}
			count++;
		}

		if(secondBag != null) {
			for(int i = 0; i < (int)secondBag.GridCount; i++) {
				if(secondBag.BagObjects[i] == null) {
					continue;
				}
				count++;
			}
		}
		return count ++;
	}

	/// <summary>
	/// Removes the UISprite component from every child of page_tag except page_1 and page_none,
	/// which clears markers drawn by an earlier DrawPage.
	/// </summary>
	private void DeleteOtherPageimg()
	{
		UISprite[] pageImgs = this.transform.Find("page_tag").GetComponentsInChildren<UISprite>();

		foreach (UISprite img in pageImgs) {
			if(img.name.Equals("page_1") || img.name.Equals("page_none"))
				continue;
			
			GameObject.Destroy(img);
		}
	}
	
	/// <summary>
	/// With more than one page, clones page_none once per page, spaced 18 apart (3 pages give
	/// offsets 0, 18 and 36). Each pass also moves the row left by 9 × page, so 3 pages move it 81
	/// in total.
	/// </summary>
	private void DrawPage()
	{
		GameObject pageTag = this.transform.Find("page_tag").gameObject;
		if(page <= 1) {
			pageTag.SetActive(false);
			return;
		}

		int changeVal = 18;
		pageTag.SetActive(true);
		
		for(int i=0; i<page; i++){
			UISprite img = pageTag.transform.Find("page_none").GetComponent<UISprite>();
			UISprite p_none = Instantiate(img) as UISprite;
			p_none.name = "page_none_"+(i+1).ToString();
			p_none.transform.parent = pageTag.transform;
			p_none.transform.position = img.transform.position;
			p_none.transform.localScale = img.transform.localScale;
			p_none.transform.localPosition += new Vector3(changeVal * i, 0, 0);

			pageTag.transform.localPosition += new Vector3(changeVal/2 * (-page), 0, 0);
		}
	}
	
	/// <summary>
	/// For 3 pages, a grid x of -1900 gives -round(-1900 / 960) = 2, which puts page_1 at 36. A
	/// result of 3 or more clamps to the last marker, and 0 or less leaves it at 0.
	/// </summary>
	private void UpdatePage()
	{
		if(page <= 1)
			return;

		GameObject imgNone = this.transform.Find("page_tag/page_1").gameObject;
		imgNone.transform.localPosition = Vector3.zero;
		
		GameObject gridGoods = this.transform.Find("Panel").gameObject;
		
		float posX = gridGoods.transform.localPosition.x;
		int realInt = -Mathf.RoundToInt(posX / 960);
		
		if(realInt >= page) {
			imgNone.transform.localPosition += new Vector3((page-1) * 18,0,0);
		} else if(realInt > 0 && realInt < page) {
			imgNone.transform.localPosition += new Vector3(realInt * 18,0,0);
		}
	}
}
