/*
 * Runs a help window whose menus and pages come from the local game.db tables. Awake opens the
 * database, FindFunctionBtn fills menuDic with one entry per menu, and three fade-in tweens start.
 * When the right panel's fade ends, LoadFinish builds the left buttons, and the first button's
 * pages fill the right list through InitItem. Clicking a left button rebuilds that list from pages
 * loaded on first use. HideWindow fades the window out when a guide button opens another screen,
 * and RestoreCurWindow fades it back in once the open-window count falls back to the count seen in
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class UI_SystemSec : MonoBehaviour {
	
	Transform left;
	Transform right;
	GameObject lastClickObj;
	
	/// <summary>
	/// Keyed by the table's menu value. Each entry holds the left button label (path), the right
	/// header text (description) and that menu's pages.
	/// </summary>
	Dictionary<int,MenuOption> menuDic; //key标识所有右侧数据，与左侧menu对应
	
	public class MenuOption
	{
		public string path;
		public string description;
		public List<MenuPage> pageList;
		
		//查表并初始化pageList
		public void LoadTable(int index)
		{
			if(pageList == null)
			{
				pageList = new List<MenuPage>();
				
				localItem item;
				// Builds the query from the menu value; for index 3 the WHERE clause becomes "menu
				// =3".
				string sSql = string.Join(string.Empty, new string[]{"select * from type_smallsecretary where menu =",index.ToString()});
				LocalConifg.getInstance().getLocalItem(sSql,out item);
				if(item == null) return;
				while(item.read()){
					MenuPage page = new MenuPage();
					// name is an index into the mapping table, not text. The default of -1 skips
					// the lookup, and title stays null.
					int name_index = item.getByColumnName("name",-1);
					page.content = item.getByColumnName("description",null);
					page.starNum = item.getByColumnName("star",-1);
					page.direction = item.getByColumnName("direction",-1);
					if(name_index >= 0){
						sSql = string.Join(string.Empty, new string[]{"select * from type_smallsecretarymapping where propertyname = 'name' and propertyindex = ", name_index.ToString()});
						localItem titleItem;
						LocalConifg.getInstance().getLocalItem(sSql,out titleItem);
						if(titleItem != null){
							// Only the first mapping row supplies the title.
							if(titleItem.read()){
								page.title = titleItem.getByColumnName("propertyvalue",null);
							}
							titleItem.close();
						}
					}
					pageList.Add(page);
				}
			}
		}
	}
	
	public class MenuPage
	{
		//如果是查表需要读取的信息
		public string title;
		public string content;
		public int starNum;
		public int direction;
	}
	
	private TweenAlpha[] taArray;
	public static UI_SystemSec script;
	BaseModel limitActivityModel;
	/// <summary>
	/// Holds the row count of the current right list, which ResetRightPanel compares against 5.
	/// </summary>
	int showItems;  //因为有些条目需要播放缩放动画，有些不需要，所以记下条数
	
	
	void Awake()
	{
		// The database must be open before FindFunctionBtn runs its queries below.
		LocalConifg.getInstance().open("game.db");
		
		Transform panel = transform.Find("Camera/Anchor/Panel");
		
		left  = panel.Find("left");
		right = panel.Find("right");
		
		FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor/Panel/bk/title", Localization.Localize("sec title"));
		FTFunctionClass.ChangeLabeText(right,"Panel/grid/item/Button/Label",Localization.Localize("sec go"));
		
		FindFunctionBtn();
		
		taArray = new TweenAlpha[3];
		// Panel, left and right tweens, in that order. HideWindow and RestoreCurWindow walk all
		// three.
		taArray[0]   = panel.GetComponent<TweenAlpha>();
		taArray[1] = left.Find("Panel").GetComponent<TweenAlpha>();
		taArray[2] = right.Find("Panel").GetComponent<TweenAlpha>();
		taArray[0].enabled = taArray[1].enabled = true;
		// Only the right tween reports its finish, so the menus are built after that fade-in ends.
		taArray[2].onFinished = new UITweener.OnFinished(LoadFinish);
		taArray[2].enabled = true;
		
		UI_SystemSec.script = this;
	}
	
	int startUICount;
	void Start()
	{
		// Takes the baseline window count in Start, after Awake. RestoreCurWindow compares against
		// it.
		startUICount = GTWindowManager.GetOpenUICount();
	}
	
	void OnDestroy()
	{
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_SECRETARY);
		UI_SystemSec.script = null;
		taArray = null;
		// Clears the registrations made in HideWindow, so the manager does not call back into this
		// destroyed window.
		ZalveFen.GTWindowManager.SetHideWindow(null);
		ZalveFen.GTWindowManager.SetCloseDelegate(null);
	}
	
	/// <summary>
	/// "group by menu" returns one row per menu value. For each value, the 'menu' mapping gives the
	/// button label and the 'advertisement' mapping gives the description. A menu that has only a
	/// description still gets an entry, with a null path.
	/// </summary>
	void FindFunctionBtn()  //先相关数据，再调用InitFunctionBtn
	{	
		string sSql = "select * from type_smallsecretary group by menu";
		string sMFormat = "select * from type_smallsecretarymapping where propertyname = {0} and propertyindex = {1}";
		localItem item;
		LocalConifg.getInstance().getLocalItem(sSql,out item);
		if(item == null)return;
		while(item.read()){
			int index = item.getByColumnName("menu",-1);
			if(index < 0)continue;
			if(menuDic == null) menuDic = new Dictionary<int, MenuOption>();
			localItem tempItem;
			sSql = string.Format(sMFormat, "'menu'", index.ToString());
			LocalConifg.getInstance().getLocalItem(sSql,out tempItem);
			if(tempItem != null && tempItem.read())
			{
				string func_name = tempItem.getByColumnName("propertyvalue",null);
				MenuOption MO = new MenuOption();
				MO.path = func_name;
				// Grouping keeps the menu values distinct, so each key reaches Add once.
				menuDic.Add(index, MO);
				
			}	
			sSql = string.Format(sMFormat, "'advertisement'", index.ToString());
			LocalConifg.getInstance().getLocalItem(sSql,out tempItem);
			if(tempItem!= null && tempItem.read())
			{
				string func_desc = tempItem.getByColumnName("propertyvalue",null);
				if(menuDic.ContainsKey(index)){
					menuDic[index].description = func_desc;
				}else{
					MenuOption tempOption = new MenuOption();
					tempOption.description = func_desc;
					menuDic.Add(index, tempOption);
				}
			}
			if(tempItem != null)tempItem.close();
		}
		item.close();
	}
	
	void InitFunctionBtn()  //三个参数有了，开始初始化List
	{
		Transform leftModle = left.Find("Panel/grid/Checkbox");
		// The enumerator moves in step with i, so i is the slot position in the dictionary's
		// enumeration order. Slot 2 sits 214 units below the template.
		Dictionary<int, MenuOption>.KeyCollection.Enumerator it = menuDic.Keys.GetEnumerator();
		for(int i=0;i<menuDic.Count; i++)
		{
			it.MoveNext();
			int curIndex = it.Current;
			// The clone is named after its menu key, and ClickFunctionBtn parses that name back.
			GameObject clone = MathOperation.Clone(leftModle,curIndex.ToString());
			Transform cloneTrans = clone.transform;
			cloneTrans.localPosition -= (107 * i) * Vector3.up;
			FTFunctionClass.ChangeLabeText(cloneTrans, "Label", menuDic[curIndex].path);
			// The first button starts checked, and its pages are shown at once.
			if(i == 0){
				cloneTrans.GetComponent<UICheckbox>().isChecked = true;
				lastClickObj = cloneTrans.gameObject;
				InitItem(curIndex);
			}
		}
	}
	
	void InitItem(int btn)
	{
		if(!menuDic.ContainsKey(btn)) return;
		menuDic[btn].LoadTable(btn);
		FTFunctionClass.ChangeLabeText(right,"Label",menuDic[btn].description);
		if(rightDp == null){
			rightDp = right.Find("Panel").GetComponent<UIDraggablePanel>();
		}	
		
		
		Transform modle = right.Find("Panel/grid/item");
		Transform parent = modle.parent;
		
		// Active children are the previous page rows; the inactive template stays. Destroy takes
		// effect at the end of the frame, so indexing by i stays valid in this loop.
		for(int i=0;i<parent.childCount;i++)
		{
			Transform child = parent.GetChild(i);
			if(child.gameObject.activeSelf)
				Destroy(parent.GetChild(i).gameObject);
		}
		
		List<MenuPage> pageList = menuDic[btn].pageList;
		// With no pages, the right side keeps only the description and an emptied list.
		if(pageList == null || pageList.Count == 0) return;
		
		// The right side's collider is on while rows slide in; BlindMoveEnd turns it off.
		SetDragEnabel(true);
		
		showItems = pageList.Count;
		for(int j=0;j<pageList.Count;j++){
			MenuPage mp = pageList[j];
			GameObject clone = MathOperation.Clone(modle,j.ToString());
			Transform cloneTrans = clone.transform;
			// Rows are 118 units apart, so row 3 sits 354 units below the template.
			cloneTrans.localPosition -= (118 * j) * Vector3.up;
			FTFunctionClass.ChangeLabeText(cloneTrans,"Label1",mp.title);
			FTFunctionClass.ChangeLabeText(cloneTrans,"Label2",mp.content); 
			InitStar(cloneTrans, mp.starNum);
			// A direction of 0 hides the go button. Any other value becomes a UI_GuideBtn target.
			if(mp.direction == 0){
				cloneTrans.Find("Button").gameObject.SetActive(false);
			}else{
				InitGoBtn(cloneTrans.Find("Button").gameObject, mp.direction);
			}
						
			// Rows 0 to 4 start 670 units to the right and slide into place over 0.3s, each
			// delayed 0.05s more than the last. Row 4 starts at 0.2s and ends at 0.5s. The last
			// animated row, either row 4 or the final row when there are fewer than five, carries
			// the BlindMoveEnd callback.
			if(j <= 4){  //只有前5个条目需要播放动画
				Vector3 targetV = cloneTrans.localPosition;
				cloneTrans.localPosition += 670f * Vector3.right;
				if(j == 4 || j+1 == pageList.Count){   //最后一个条目需要动画播放完之后再开启Drag
					Blinds.Begin(cloneTrans,(float)(j * 0.05),0.3f,cloneTrans.localPosition,targetV, BlindMoveEnd);
				}else{
					Blinds.Begin(cloneTrans,(float)(j * 0.05),0.3f,cloneTrans.localPosition,targetV, null);
				}
			}
		}
		// Scrolls the draggable panel back to its start after the list is rebuilt.
		rightDp.ResetPosition();
	}
	
	void InitStar(Transform target, int starCount)
	{
		// The template star is kept; starCount copies are added next to it. A count of 0 or less
		// adds none.
		if(target == null || starCount <= 0) return;
		Transform starPanel = target.Find("star");
		if(starPanel == null) return;
		Transform starSp = starPanel.Find("Sprite");
		if(starSp == null) return;
		
		// Copies sit 41 units apart: a count of 3 places them at offsets 0, 41 and 82.
		for(int i = 1; i <= starCount; i++){
			Transform tmpTrans = MathOperation.Clone(starSp, starSp.parent).transform;
			tmpTrans.localPosition += (41 * (i - 1)) * Vector3.right;
		}
	}
	
	void ClickFunctionBtn(GameObject go)
	{
		// Clicking the selected button again does not rebuild the list.
		if(lastClickObj == go) return;
		lastClickObj = go;
		int index;
		if(int.TryParse(lastClickObj.name, out index) && index >= 0)
		{
			InitItem(index);
			// Runs after InitItem so that showItems already holds the new list's row count.
			ResetRightPanel();
		}
	}
	
	void InitGoBtn(GameObject go, int direction){
		if(go == null) return;
		UI_GuideBtn guideBtn = go.AddComponent<UI_GuideBtn>();
		guideBtn.Init(direction);
		// When the guide opens another window, HideWindow fades this one out.
		guideBtn.Init(new EventHandler ( HideWindow ));    //注册打开新界面后隐藏窗口
	}
	
	UIDraggablePanel rightDp;  //每次初始化右侧的时候，如果小于5条，则drag = false
	void ResetRightPanel()
	{
		if(rightDp != null){
			// Fewer than five rows leaves the list fixed; five or more makes it draggable.
			if(showItems < 5)
				rightDp.enabled = false;
			else
				rightDp.enabled = true;
		}
	}
	
	public void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(this.gameObject);
	}
	
	//委托事件
	public void HideWindow(GameObject go)
	{
		// Sets each tween's parent UIPanel alpha straight to 0, then registers this window as
		// hidden and RestoreCurWindow as the close callback.
		if(taArray != null && taArray.Length > 0){
			GTWindowManager.SetHideWindow(script.GetComponent<GTWindow>());
			GTWindowManager.SetCloseDelegate(new GTWindowManager.CloseWindowCallback( RestoreCurWindow ));
			for(int i=0;i<taArray.Length;i++)
			{
				TweenAlpha ta = taArray[i];
				UIPanel pt = NGUITools.FindInParents<UIPanel>(ta.gameObject);
				pt.alpha = 0;
			}
		}
	}
	
	public void RestoreCurWindow()
	{
		if(script == null)return;
		int curCount = GTWindowManager.GetOpenUICount();
		// A count above the baseline means another window is still open. The callback stays
		// registered, so a later close checks again.
		if(curCount > startUICount)return;  //防止打开的窗口还没就关了，所以查下这里
		GTWindowManager.SetCloseDelegate(null);
		GTWindowManager.SetHideWindow(null);
		
		for(int i = 0; i < taArray.Length; i++)
		{
			TweenAlpha ta = taArray[i];
			if(ta == null) continue;
			// Replays each fade forward after a 0.2s delay to bring the window back.
			ta.delay = 0.2f;
			ta.Reset();
			ta.Play(true);
		}
	}
	
	void LoadFinish(UITweener tweener)
	{
		// onFinished is cleared after the first run. Otherwise the tween replays in
		// RestoreCurWindow would build the left buttons again.
		InitFunctionBtn();  //UI界面初始化结束之后，再去查表初始化左右侧menu
		TweenAlpha ta = tweener as TweenAlpha;
		ta.onFinished = null;
	}
	
	void BlindMoveEnd(UITweener tweener)
	{
		SetDragEnabel(false);
	}
	
	Collider rightDpCollider;
	void SetDragEnabel(bool enabel)
	{
		if(rightDpCollider == null){
			// Looked up once, on first use, then cached.
			rightDpCollider = right.Find("collider").collider;
		}
		rightDpCollider.enabled = enabel;
	}
}
