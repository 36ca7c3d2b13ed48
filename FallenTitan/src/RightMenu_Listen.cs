/*
 * Builds and drives the main-screen menus: a row of right-menu buttons cloned from a template, a
 * left column of feature buttons, and a hall pull-down panel that fades in and out. Start finds
 * the scene objects and sets which left buttons are visible. It then runs DisplayRightMenu, which
 * fills type_list, sorts it and calls ClonButton. Last, it registers callbacks with
 * NewGuidanceManage and ClientEvent, so those callbacks only arrive after Start has created the
 * lists they read. The glow, badge and guide-marker methods share Guide_Model.m_unLock entries and
 * the NewGuidanceManage.hall_num counter of lit hall child glows. Update closes the hall when the
 * player clicks outside its frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;


public class RightMenu_Listen : MonoBehaviour {

	/// <summary>
	/// Right-menu clones in sorted order, rebuilt by DisplayRightMenu; other methods find a button
	/// here by its UIMainButtonClick type.
	/// </summary>
	private List<GTUIImageButton> btn_list;//按钮列表 
	
	/// <summary>
	/// Unlock entries for the right menu; after sorting, entry i becomes clone i, so its index sets
	/// its slot.
	/// </summary>
	private List< UnLockSystem> type_list; //解锁功能列表	
	
	private GameObject m_parent_obj;//右菜单，父ui
	
	private GTUIImageButton m_template_btn;//右菜单，按钮模板	

	/// <summary>
	/// The hall counts as open only when its UIPanel alpha is at least 1; lower values mean hidden
	/// or mid-fade.
	/// </summary>
	private GameObject hall_obj;				//大厅显示   菜单
	private GameObject hallView_obj;			//大厅按钮展示菜单
	private Hall_Listen hall_listen;			//hall脚本

	/// <summary>
	/// Cloned under a hall button as "guide_obj" and reused by name later.
	/// </summary>
	private GameObject guide_template;			//大厅引导模板
	private BaseModel guide_model;
	
	
	public GameObject left_table_obj;									//左边菜单栏
	private List<GameObject> left_btn_list;								//左边按钮列表
	private UIGrid left_grid;											//左菜单栏
	/// <summary>
	/// True while a hall guide is shown; it stops Update from closing the hall and is cleared in
	/// HiddenFinished.
	/// </summary>
	private bool is_showGuide;
	/// <summary>
	/// The first key leaves with slope 3 and the second arrives flat, so each fade moves fast at
	/// first and settles at the end.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	
	/// <summary>
	/// Clone i is shifted left of the template by i times this; e.g. i = 2 sits 170 units left.
	/// </summary>
	int space = 85;//每个按钮间隔
	
	// Use this for initialization
	void Start () {
		type_list = new List<UnLockSystem>();
		btn_list = new List<GTUIImageButton>();
		left_btn_list = new List<GameObject>();

		// The hall is switched on here; afterwards Update and OnClick_Hall read its active flag
		// and alpha to tell whether it is open.
		hall_obj = transform.Find("offset/pullDownMenu (hall)").gameObject;
		hall_obj.SetActive(true);
		hallView_obj = hall_obj.transform.Find("hall_view").gameObject;
		
		hall_listen = hall_obj.GetComponent<Hall_Listen>();
		
		guide_template = hall_obj.transform.Find("TaskGuide").gameObject;

		//左边菜单栏下的所有按钮
		GameObject active_btn =left_table_obj.transform.Find("active_btn").gameObject;
		// Left buttons are collected in this fixed order, which every later loop over
		// left_btn_list follows.
		left_btn_list.Add(active_btn);
		GameObject welfare_btn =left_table_obj.transform.Find("welfare_btn").gameObject;
		left_btn_list.Add(welfare_btn);
		GameObject yuebao_btn =left_table_obj.transform.Find("yuebao_btn").gameObject;
		left_btn_list.Add(yuebao_btn);
		GameObject first_charge_btn = left_table_obj.transform.Find("zfirst_charge_btn").gameObject;
		left_btn_list.Add(first_charge_btn);
		// Buttons without UIMainButtonClick are skipped; if m_unLock is null, the others keep
		// their scene state.
		for( int i = 0;i<left_btn_list.Count;i++)
		{
			GameObject a_obj = left_btn_list[i];
			UIMainButtonClick script = a_obj.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if(Guide_Model.m_unLock != null)
			{
				a_obj.SetActive(true);
				UnLockSystem a_unlock = Guide_Model.m_unLock.GetNowTypeSystem( (int)script.m_ButtonType);
				if(a_unlock.is_showEffect)
				{
					GameObject effect_obj = script.transform.Find("aperture").gameObject;
					effect_obj.SetActive(true);
				}
				// Visibility comes from is_open; the aperture glow is turned on beforehand
				// whenever is_showEffect is set, even for a button that ends hidden.
				a_obj.SetActive(a_unlock.is_open);
			}
		}

		left_grid = left_table_obj.GetComponent<UIGrid>();
		// Asks the grid to lay out its children again after their visibility changed.
		left_grid.repositionNow = true;
		m_parent_obj = transform.Find("offset/table").gameObject;
		if(m_parent_obj == null)
		{
			return;
		}
		
		m_template_btn =transform.Find("offset/table/template_button"). GetComponent<GTUIImageButton>();
		if(m_template_btn == null)
		{
			return ;
		}
		// The template stays hidden; ClonButton activates each clone on its own.
		m_template_btn.gameObject.SetActive(false);
		// The menu is built before the guide model is checked, so a missing model still leaves the
		// buttons shown but registers no callbacks.
		DisplayRightMenu();
		
		guide_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
		if(guide_model == null)
		{
			Helper.LogError ("RightMenu_Listen.cs guide_model is null....");
			return;
		}


		// NewGuidanceManage calls back through these to toggle glows, finish guides, set counts,
		// report button positions and add or remove left buttons.
		NewGuidanceManage.GetInterface().displayMenu = new DisplayMenuEffect(this.DisplayEffect);//显示菜单 细节
		NewGuidanceManage.GetInterface().displayParentMenu = new DisplayMenuEffect(this.DispalyParentEffect);//显示菜单 父类
		NewGuidanceManage.GetInterface().finishGuide = new FinishNewGuide(this.FinishGuide);//完成引导
		NewGuidanceManage.GetInterface().setNum = new setFunctionNumber(this.setFunctionNumber);
		NewGuidanceManage.GetInterface ().oneBtn = new GetOneMainButton (this.GetButtonPosition);
		NewGuidanceManage.GetInterface().addOne = new AddOneFunction(this.AddLeftOneFunction);
		NewGuidanceManage.GetInterface().removeOne = new AddOneFunction(this.DeleteWelfareIcon);
		
		// Each handler also checks the id it receives and returns early for any other event.
		ClientEvent.singleton().registerEvent(EventId.DisplayHallGuide,new ClientEvent.EventDelegate(this.DisplayHallGuide));
		ClientEvent.singleton().registerEvent(EventId.HiddenHalleGuide,new ClientEvent.EventDelegate(this.HiddenHallGuide));
		ClientEvent.singleton().registerEvent(EventId.HiddenAllGuide,new ClientEvent.EventDelegate(this.HiddenAllGuide));
	}
	
	void OnDestroy() {
		// Detaches the add/remove hooks and the three hall guide events that Start registered.
		NewGuidanceManage.GetInterface().addOne -= new AddOneFunction(this.AddLeftOneFunction);
		NewGuidanceManage.GetInterface().removeOne -= new AddOneFunction(this.DeleteWelfareIcon);
		ClientEvent.singleton().unregisterEvent(EventId.DisplayHallGuide,new ClientEvent.EventDelegate(this.DisplayHallGuide));
		ClientEvent.singleton().unregisterEvent(EventId.HiddenHalleGuide,new ClientEvent.EventDelegate(this.HiddenHallGuide));
		ClientEvent.singleton().unregisterEvent(EventId.HiddenAllGuide,new ClientEvent.EventDelegate(this.HiddenAllGuide));
	}
	/// <summary>
	/// 添加左边菜单栏的功能部分按钮
	/// </summary>
	/// <param name="unlock">Unlock.</param>
	void AddLeftOneFunction(UnLockSystem unlock)
	{
		// Unity makes a destroyed component compare equal to null; in that case the hooks are
		// detached and nothing else is touched.
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		// Only shows buttons; hiding a left button is done by DeleteWelfareIcon.
		if(!unlock.is_open)
		{
			return;
		}
		for( int i = 0;i<left_btn_list.Count;i++)
		{
			GameObject a_obj = left_btn_list[i];
			UIMainButtonClick script = a_obj.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			// Compares the button type as an int with the unlock id; every matching button is
			// shown and lit if is_showEffect is set.
			if((int)script.m_ButtonType == unlock.m_Id)
			{
				a_obj.gameObject.gameObject.SetActive(true);
				if(unlock.is_showEffect)
				{
					GameObject effect_obj = script.transform.Find("aperture").gameObject;
					effect_obj.SetActive(true);
				}
			}
		}
		left_grid.repositionNow = true;
	}
	/// <summary>
	/// Registered as removeOne; hides every left button whose type equals sys.m_Id, whatever its
	/// is_open value.
	/// </summary>
	public void DeleteWelfareIcon(UnLockSystem sys)
	{
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		for( int i = 0;i<left_btn_list.Count;i++)
		{
			GameObject a_obj = left_btn_list[i];
			UIMainButtonClick script = a_obj.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if((int)script.m_ButtonType == sys.m_Id)
			{
				a_obj.SetActive(false);
			}
		}
		left_grid.repositionNow = true;
	}
	/// <summary>
	/// Finishs the guide.
	/// 完成引导
	/// </summary>
	/// <param name="type">Type.</param>
	private void FinishGuide(NewGuidelines type)
	{
		int index = (int)type;
		// guide_num is indexed by the enum value; a flag that is already false returns here, so
		// repeated calls send no second request.
		if(!Guide_Model.guide_num[index])
		{
			return;
		}
		Guide_Model.guide_num[index] = false;
		guide_model.notifyfunction("requestFinishGuide", index);
	}
	
	private void PlayAudio(bool isOpen)
	{
		if(isOpen)
		{
			// Started on the scene manager's coroutine runner, so the sound does not depend on
			// this component staying active.
			FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
		else
		{
			FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}
	
	
	void Update(){
		
		if(hall_obj.activeSelf)
		{
			// Only a left-button press counts, and none while a guide is shown.
			if(Input.GetMouseButtonDown(0)&&!is_showGuide)
			{
				//has outed system.
				UIPanel  hall_script = hall_obj.GetComponent<UIPanel>();
				// Ignores clicks until the fade-in has finished.
				if(hall_script.alpha < 1)
				{
					return;
				}
				Vector2 mousePos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				//check main button
				GameObject parent_system_button = getRightMenuButton(SYSTEM_UNLOCK_LIST.NPG_HALL);
				if(parent_system_button == null)
				{
					return;
				}
				
				// A click on the hall button itself is left to OnClick_Hall, so that handler alone
				// toggles the panel.
				Rect mouseRect = GetRectCenter(parent_system_button);
				if(mouseRect.Contains(mousePos))
				{
					return;
				}

				GameObject brack_obj= hall_obj.transform.Find("frame/brack").gameObject;
				if(brack_obj == null)
				{
					return;
				}
				Rect rect = GetRect(brack_obj);
				// A click outside the frame fades both panels out; only hall_obj gets the finish
				// callback, which deactivates it.
				if(!rect.Contains(mousePos))
				{
					HiddenDisplay(1.0f,0.0f,hall_obj,true);
					HiddenDisplay(1.0f,0.0f,hallView_obj,false);
					PlayAudio(false);
				}
			}		
		}
	}
	
	/// <summary>
	/// Displays the guide.
	/// 显示引导
	/// </summary>
	/// <param name="eve">Eve.</param>
	public void DisplayHallGuide(EventId id,EventBase eve)
	{

		// No guide is shown while a battle singleton exists.
		if( BattleBase.singleton() != null)
		{
			return;
		}
		if(id != EventId.DisplayHallGuide)
		{
			return;
		}

		UnlockSystemType eb = (UnlockSystemType)eve;
		SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)eb.m_typeId;
		UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
		if(unlock == null || !unlock.is_guide)
		{
			return;
		}
		// Set before opening, so Update will not close the hall while the guide is up.
		is_showGuide = true;
		if(!hall_obj.activeSelf)
		{
			HiddenDisplay(0.0f,1.0f,hall_obj,true);
			HiddenDisplay(0.0f,1.0f,hallView_obj,false);
		}
		string is_intaller = string.Empty;

		// Looks for the hall button with the unlock's type and records the name of the button's
		// grandparent page. An existing marker is reused and the scan goes on; the loop stops only
		// after a new marker is cloned.
		for( int i = 0;i<hall_listen.button_list.Count;i++)
		{
			GTUIImageButton a_button = hall_listen.button_list[i];
			if(a_button == null)
			{
				continue;
			}
			UIMainButtonClick script = a_button.GetComponent<UIMainButtonClick>();
			if((int)script.m_ButtonType == unlock.m_Id)
			{
				is_intaller = a_button.transform.parent.parent.name;
				Transform guide_transform = a_button.transform.Find("guide_obj");
				if(guide_transform != null)
				{
					guide_transform.gameObject.SetActive(true);
				}
				else
				{
					GameObject guide_obj= Instantiate(guide_template) as GameObject;
					guide_obj.transform.parent = a_button.transform;
					guide_obj.name = "guide_obj";
					guide_obj.transform.localScale = Vector3.one;
					guide_obj.transform.position = Vector3.zero;
					// Puts the marker 15 units above the button and 10 units nearer the camera,
					// under the name that later Find calls look for.
					guide_obj.transform.localPosition = new Vector3(0,15,-10);
					guide_obj.SetActive(true);
					break;
				}
			}			
		}
		// page_1 springs the view to x = 50 and page_2 to x = -380; any other name, including the
		// empty one when no button matched, leaves the view where it is.
		if(is_intaller.Equals("page_1"))
		{
			SpringPanel.Begin(hallView_obj,new Vector3(50,0,0),16.0f);
		}
		else if(is_intaller.Equals("page_2"))
		{
			SpringPanel.Begin(hallView_obj,new Vector3(-380,0,0),16.0f);
		}
	}
	/// <summary>
	/// Hiddens the hall guide.
	/// </summary>
	/// <param name="eve">Eve.</param>
	public void HiddenHallGuide(EventId id,EventBase eve)
	{

		if( BattleBase.singleton() != null)
		{
			return;
		}
		if(id != EventId.HiddenHalleGuide)
		{
			return;
		}
		UnlockSystemType eb = (UnlockSystemType)eve;
		SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)eb.m_typeId;
		UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
		// Entries that are not in guide mode are ignored, the same check DisplayHallGuide makes.
		if(unlock == null || !unlock.is_guide)
		{
			return;
		}
		for( int i = 0;i<hall_listen.button_list.Count;i++)
		{
			GTUIImageButton a_button = hall_listen.button_list[i];
			if(a_button == null)
			{
				continue;
			}
			UIMainButtonClick script = a_button.GetComponent<UIMainButtonClick>();
			if((int)script.m_ButtonType == unlock.m_Id)
			{
				Transform guide_transform = a_button.transform.Find("guide_obj");
				if(guide_transform != null)
				{
					guide_transform.gameObject.SetActive(false);
				}
				// Clearing is_guide makes DisplayHallGuide ignore this system afterwards.
				unlock.is_guide = false;
				break;
			}			
		}
	}
	/// <summary>
	/// Hiddens all guide.
	/// </summary>
	/// <param name="eve">Eve.</param>
	public void HiddenAllGuide(EventId id,EventBase eve)
	{

		if( BattleBase.singleton() != null)
		{
			return;
		}
		if(id != EventId.HiddenAllGuide)
		{
			return;
		}
		// Every hall button that has a marker hides it and clears its system's is_guide flag;
		// buttons without a marker are left alone.
		for( int i = 0;i<hall_listen.button_list.Count;i++)
		{
			GTUIImageButton a_button = hall_listen.button_list[i];
			if(a_button == null)
			{
				continue;
			}
			UIMainButtonClick script = a_button.GetComponent<UIMainButtonClick>();
			Transform guide_transform = a_button.transform.Find("guide_obj");
			if(guide_transform != null)
			{
				guide_transform.gameObject.SetActive(false);
				UnLockSystem un_system = Guide_Model.m_unLock.GetNowTypeSystem((int)script.m_ButtonType);
				un_system.is_guide = false;
			}
		}
	}
	/// <summary>
	/// Gets the rect.
	/// 获取区域
	/// </summary>
	/// <returns>The rect.</returns>
	/// <param name="obj">Object.</param>
	private Rect GetRect(GameObject obj)
	{
		// Treats the screen point as the top-left corner and scales the size by screenScale. E.g.
		// point (100,500), scale (300,200), screenScale 1 gives Rect(100,300,300,200), covering y
		// from 300 to 500.
		Vector3 local_pos =UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
		Vector3 local_scale = obj.transform.localScale;
		float x = local_pos.x;
		float width = local_scale.x * FTSceneManager.screenScale;
		float height = local_scale.y * FTSceneManager.screenScale;
		float y = local_pos.y - height;
		Rect rect = new Rect(x,y,width,height);
		return rect;
	}
	
	/// <summary>
	/// Gets the rect center.获取区域
	/// </summary>
	/// <returns>The rect center.</returns>
	/// <param name="obj">Object.</param>
	private Rect GetRectCenter(GameObject obj)
	{
		// Centres the rect on the screen point, with no screenScale applied; e.g. point (600,400)
		// and scale (80,80) give Rect(560,360,80,80).
		Vector3 local_pos =UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
		Vector3 local_scale = obj.transform.localScale;
		float width = local_scale.x;
		float height = local_scale.y;
		float x = local_pos.x - width/2.0f;
		float y = local_pos.y - height/2.0f;
		Rect rect = new Rect(x,y,width,height);
		return rect;
	}
	/// <summary>
	/// Gets the right menu button.获取按钮
	/// </summary>
	/// <returns>The right menu button.</returns>
	/// <param name="type">Type.</param>
	private GameObject getRightMenuButton(SYSTEM_UNLOCK_LIST type)
	{
		foreach(var btn in btn_list)
		{
			if(btn == null)
			{
				continue;
			}
			UIMainButtonClick script = btn.GetComponent<UIMainButtonClick>();
			if(script.m_ButtonType == type)
			{
				// Returns the button's target object, whereas getOneButton returns the button's
				// own object.
				return btn.target.gameObject;				
			}			
		}
		return null;
	}
	/// <summary>
	/// Clons the button.初始化按钮
	/// </summary>
	void ClonButton()
	{
		int count = type_list.Count;
		for(int i = 0; i < count; i ++)
		{
			
			GTUIImageButton btn = Instantiate(m_template_btn) as GTUIImageButton;
			btn.gameObject.SetActive(true);
			
			
			UnLockSystem unlockSys = type_list[i];
			if(unlockSys == null)
			{
				continue;
			}
			
			// Named from m_position plus one; e.g. m_position 0 gives "right_menu_1".
			string btn_name = "right_menu_" + (unlockSys.m_position+1);
			btn.name = btn_name;
			btn.transform.parent = m_parent_obj.transform;
			
			Vector3 pos = m_template_btn.transform.localPosition;
			// The offset uses loop index i, so slots follow the sorted order of type_list.
			pos = pos +Vector3.left*i*space;
			
			btn.transform.localPosition = pos;
			btn.transform.localScale = m_template_btn.transform.localScale;
			
			UISprite sprite = btn.GetComponentInChildren<UISprite>();
			string sprite_name = "the_"+unlockSys.m_Id;
			sprite.spriteName = sprite_name;
			
			btn.normalSprite = sprite_name;
			btn.hoverSprite = sprite_name;
			// All three states use the same sprite, so hovering or pressing does not change the
			// picture.
			btn.pressedSprite = sprite_name;
			
			UIMainButtonClick script = btn.GetComponent<UIMainButtonClick>();
			script.m_ButtonType = (SYSTEM_UNLOCK_LIST)unlockSys.m_Id;
			
			
			// Only the hall button gets a click handler here.
			if( script.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_HALL) 
			{
				UIMain.getInstance().registerButtonClick(script.m_ButtonType,OnClick_Hall);
				
			}
			// Hall and welfare show a "new" marker while m_num is positive; the others show the
			// count in a badge, which is hidden with an empty label when the count is zero or
			// below.
			if(script.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_HALL || script.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
			{
				GameObject new_obj=btn.transform.Find("new").gameObject;
				new_obj.SetActive(true);
				if(unlockSys.m_num <= 0)
				{
					new_obj.SetActive(false);
				}
			}
			else
			{
				GameObject num_obj=btn.transform.Find("number").gameObject;
				num_obj.SetActive(true);
				UILabel num_label = btn.transform.Find("number/num").GetComponent<UILabel>();
				num_label.text = unlockSys.m_num.ToString();
				if(unlockSys.m_num <= 0)
				{
					num_label.text = string.Empty;
					num_obj.SetActive(false);
				}
			}
			
			FTUIButtonSound btn_sound = btn.gameObject.AddComponent<FTUIButtonSound>();
			if(btn_sound == null)
			{
				Helper.LogError("btn_sound is null...");
			}
			
			btn_list.Add(btn);
		}
		// Runs once after every clone exists.
		DeletePanel();
	}
	
	/// <summary>
	/// Removes any UIPanel the clones carry, so each button is drawn by the panel above it instead
	/// of its own.
	/// </summary>
	private void DeletePanel()
	{
		foreach(var btn in btn_list)
		{
			UIPanel panel = btn.GetComponent<UIPanel>();
			if(panel != null)
			{
				Destroy(panel);
			}
		}
	}
	
	private void OnClick_Hall()
	{
		UIPanel panel_hall = hall_obj.GetComponent<UIPanel>();
		float alpha_num = panel_hall.alpha;
		// A panel that is mid-fade counts as closed, so a click during a fade-out opens it again.
		if(alpha_num >= 1)
		{
			HiddenDisplay(1.0f,0.0f,hall_obj,true);
			HiddenDisplay(1.0f,0.0f,hallView_obj,false);
			
		}
		else
		{
			HiddenDisplay(0.0f,1.0f,hall_obj,true);
			HiddenDisplay(0.0f,1.0f,hallView_obj,false);
		}
	}
	
	private void OnClick_Welfare()
	{
	}
	
	
	
	
	/// <summary>
	/// Hiddens the display.
	/// </summary>
	/// <param name="from_y">From_y.</param>
	/// <param name="to_y">To_y.</param>
	/// <param name="obj">Object.</param>
	/// <param name="is_function">If set to <c>true</c> is_function.</param>
	public void HiddenDisplay(float from_y,float to_y,GameObject obj,bool is_function)
	{
		// Activates the object first so a fade-out can run on a hidden panel; an existing
		// TweenAlpha is destroyed so two fades never run on it together.
		obj.SetActive(true);
		UIPanel panel = obj.GetComponent<UIPanel>();
		
		TweenAlpha ta = panel.gameObject.GetComponent<TweenAlpha>();
		
		if(ta != null)
		{
			Destroy(ta);
		}
		
		ta = panel.gameObject.AddComponent<TweenAlpha>();
		ta.method = UITweener.Method.EaseIn;
		ta.style = UITweener.Style.Once;
		ta.from = from_y;
		ta.to = to_y;
		ta.duration = 0.2f;
		
		ta.eventReceiver = obj;
		
		ta.animationCurve = mTweenCurve ;
		// Only calls with is_function set get a finish callback; hallView_obj is passed false, so
		// it stays active at alpha 0 after closing.
		if(!is_function)
		{
			return;
		}
		// A target alpha of 1 or more means opening, so DisplayFinished runs at the end; anything
		// lower runs HiddenFinished.
		if(to_y >= 1)
		{
			ta.onFinished = DisplayFinished;
		}
		else
		{
			ta.onFinished = HiddenFinished;
		}
	}

	/// <summary>
	/// Displays the finished.
	/// </summary>
	/// <param name="tweener">Tweener.</param>
	private void DisplayFinished(UITweener tweener)
	{
		// Acts only when the finished tween sits on the hall panel, matched by its object name;
		// the hall's own glow is turned off once the panel is open.
		if(tweener.name.Equals("pullDownMenu (hall)"))
		{
			DispalyParentEffect(SYSTEM_UNLOCK_LIST.NPG_HALL,false);
			hall_obj.SetActive(true);
		}
	}
	/// <summary>
	/// Hiddens the finished.
	/// </summary>
	/// <param name="tweener">Tweener.</param>
	private void HiddenFinished(UITweener tweener)
	{
		bool is_show=false;
		if(tweener.name.Equals("pullDownMenu (hall)"))
		{
			// After the hall closes, its glow comes back only while some hall child is still lit;
			// clearing is_showGuide lets Update close the hall on outside clicks again.
			is_show = NewGuidanceManage.GetInterface().hall_num > 0?true:false;
			DispalyParentEffect(SYSTEM_UNLOCK_LIST.NPG_HALL,is_show);
			hall_obj.SetActive(false);
			is_showGuide = false;
		}
	}
	/// <summary>
	/// Displays the right menu.显示右菜单
	/// </summary>
	private void DisplayRightMenu()
	{
		// Destroys the old clones, then rebuilds type_list in a fixed order: activity, then
		// leaderboard or first bag depending on hasRecharge, more activities, welfare and hall.
		foreach(var btn in btn_list)
		{
			Destroy(btn.gameObject);
		}
		btn_list.Clear();
		type_list.Clear();
		if(Guide_Model.m_unLock != null)
		{
			UnLockSystem activity_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
			type_list.Add(activity_unlockSys);
			UnLockSystem secretary_unlockSys = null;
			
			//if has recharge
			if(!EffectFilter.hasRecharge)
			{
				secretary_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD);
				
			}
			else
			{
				secretary_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
			}
			
			type_list.Add(secretary_unlockSys);
			
			
			UnLockSystem other_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY);
			type_list.Add(other_unlockSys);
			
			UnLockSystem welfare_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
			type_list.Add(welfare_unlockSys);
			
			UnLockSystem hall_unlockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_HALL);
			type_list.Add(hall_unlockSys);
		}
		
		// Cocktail sort into descending m_position: forward passes move small values right and
		// backward passes move large ones left, skipping pairs that contain a null. E.g.
		// [2,0,4,1,3] becomes [2,4,1,3,0], then [4,2,3,1,0], then [4,3,2,1,0], so the highest
		// position sits next to the template.
		int left = 0;
		int right = type_list.Count - 1;
		bool is_move = true;
		int i=0;
		while(is_move)
		{
			is_move = false;
			for(i = left; i< right; ++i)
			{
				if(type_list[i] != null && type_list[i+1] != null && type_list[i].m_position < type_list[i+1].m_position)
				{
					swap(i,i+1);
					is_move = true;
				}
			}
			--right;
			for( i = right;i > left; --i)
			{
				if(type_list[i] != null && type_list[i-1] != null && type_list[i].m_position > type_list[i-1].m_position)
				{
					swap(i,i-1);
					is_move = true;
				}
			}
			++left;
		}
		ClonButton();
	}
	/// <summary>
	/// Gets the one button.
	/// 获取其中一个按钮 点击到按钮 已解锁系统左边的按钮
	/// </summary>
	/// <returns>The one button.</returns>
	/// <param name="type">Type. 系统id</param>
	public GameObject getOneButton(SYSTEM_UNLOCK_LIST type)
	{
		foreach(var btn in btn_list)
		{
			if(btn == null)
			{
				continue;
			}
			UIMainButtonClick script = btn.GetComponent<UIMainButtonClick>();
			if(script.m_ButtonType == type)
			{
				return btn.gameObject;				
			}			
		}
		return null;
	}
	/// <summary>
	/// Gets the mian button position.获取按钮位置
	/// </summary>
	/// <returns>The mian button position.</returns>
	/// <param name="type">Type.</param>
	private Vector3 GetButtonPosition(SYSTEM_UNLOCK_LIST type)
	{
		// A zero vector means the button or the UI camera was missing; otherwise this is the
		// button's screen point.
		GameObject a_button = getOneButton(type);
		if(a_button == null)
		{
			return new Vector3(0.0f,0.0f,0.0f);
		}
		if(UICamera.currentCamera == null)
		{
			return new Vector3(0.0f,0.0f,0.0f);
		}
		Vector3 local_pos =UICamera.currentCamera.WorldToScreenPoint(a_button.transform.position);
		return local_pos;
	}
	private void swap(int  index1,int index2)
	{
		UnLockSystem system = type_list[index1];
		type_list[index1] = type_list[index2];
		type_list[index2] = system;
	}
	
	private void DisplayEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
	{
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		// For a hall child, DisplayHallEffect updates hall_num, the flag is stored, and the hall's
		// parent glow ends up lit only if hall_num is above 0.
		UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
		SYSTEM_UNLOCK_LIST parent_type = (SYSTEM_UNLOCK_LIST)unlock.m_parentId;
		int hall_num = 0;
		if(parent_type == SYSTEM_UNLOCK_LIST.NPG_HALL)
		{
			DisplayHallEffect(type,is_show);
			hall_num =NewGuidanceManage.GetInterface().hall_num;
			unlock.is_showEffect = is_show;
			is_show = hall_obj.activeSelf?false:true;
			is_show = hall_num > 0?true:false;
		}
		else
		{
			// For other systems, the matching left button's glow is set and stored, and no parent
			// is updated.
			foreach(var btn_gameobj in left_btn_list)
			{
				UIMainButtonClick script = btn_gameobj.GetComponent<UIMainButtonClick>();
				if(script == null)
				{
					continue;
				}
				if(script.m_ButtonType == type)
				{
					GameObject effect_obj = btn_gameobj.transform.Find("aperture").gameObject;
					effect_obj.SetActive(is_show);
					break;
				}
			}
			unlock.is_showEffect = is_show;
			return;
		}
		DispalyParentEffect(parent_type,is_show);
	}
	
	private void DisplayWelfareEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
	{
	}
	
	private void DisplayHallEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
	{
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		// hall_num counts lit hall child glows. It changes only when a glow really switches, +1 on
		// and -1 off, and is floored at 0; e.g. two lit children give 2, and turning one off gives
		// 1.
		foreach(var my_btn in hall_listen.button_list)
		{
			UIMainButtonClick script = my_btn.gameObject.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if(script.m_ButtonType == type)
			{
				GameObject effect_obj = my_btn.transform.Find("aperture").gameObject;
				if(effect_obj.activeSelf == is_show)
				{
					return;
				}
				int num = is_show?1:-1;
				NewGuidanceManage.GetInterface().hall_num += num;
				if(NewGuidanceManage.GetInterface().hall_num < 0)
				{
					NewGuidanceManage.GetInterface().hall_num =0;
				}
				effect_obj.SetActive(is_show);
				break;
			}
		}
	}
	private void DispalyParentEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
	{
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		// Only the hall button in the right menu reacts, and it is forced off while hall_num is 0
		// or below; other types change nothing.
		foreach(var btn_gameobj in btn_list)
		{
			UIMainButtonClick script = btn_gameobj.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if(script.m_ButtonType == type && type == SYSTEM_UNLOCK_LIST.NPG_HALL)
			{
				if(NewGuidanceManage.GetInterface().hall_num <= 0)
				{
					is_show = false;
				}
				GameObject effect_obj = btn_gameobj.transform.Find("aperture").gameObject;
				effect_obj.SetActive(is_show);
				break;
			}
		}
	}
	/// <summary>
	/// Sets the function number.
	/// 设置数量
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="num">Number.</param>
	private void setFunctionNumber(SYSTEM_UNLOCK_LIST type,int num)
	{
		if(this == null)
		{
			this.OnDestroy();
			return;
		}
		// Negative counts are ignored and counts above 99 are capped; e.g. 150 is stored as 99.
		if(num < 0)
		{
			return;
		}
		UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
		if(unlock == null)
		{
			Helper.LogError("RightMenu_Listen.cs m_lock is null ....");
			return;
		}
		if(num > 99)
		{
			num = 99;
		}
		unlock.m_num = num;
		// A hall or welfare child updates its own marker, then its parent's marker shows the sum
		// of that parent's children, capped at 99; other systems update their own badge.
		if(unlock.m_parentId == (int)SYSTEM_UNLOCK_LIST.NPG_HALL)
		{
			setHallNumber(type,num);

			//获取所有大厅的子类数量
			UnLockSystem hall_unlck = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_HALL);
			num = hall_unlck.GetParentTypeNum(hall_unlck.m_Id);
			if(num > 99)
			{
				num = 99;
			}
			setParentNumber(SYSTEM_UNLOCK_LIST.NPG_HALL,num);
		}
		else if(unlock.m_parentId == (int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
		{
			setWelfareNumber(type,num);

			//获取所有福利的子类数量
			UnLockSystem welfare_unlck = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
			num = welfare_unlck.GetParentTypeNum(welfare_unlck.m_Id);
			if(num > 99)
			{
				num = 99;
			}
			setParentNumber(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY,num);
		}
		else
		{
			setParentNumber((SYSTEM_UNLOCK_LIST)unlock.m_Id,num);
		}
	}
	/// <summary>
	/// Sets the hall number.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="num">Number.</param>
	private void setHallNumber(SYSTEM_UNLOCK_LIST type,int num)
	{
		// A hall child shows "new" while its count is positive, and its number badge is always
		// hidden.
		foreach(var my_btn in hall_listen.button_list)
		{
			UIMainButtonClick script = my_btn.gameObject.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if(script.m_ButtonType == type)
			{
				GameObject number_obj = my_btn.transform.Find("number").gameObject;
				GameObject new_obj=my_btn.transform.Find("new").gameObject;
				new_obj.SetActive(true);
				if(num <= 0)
				{
					new_obj.SetActive(false);
				}
				number_obj.SetActive(false);
				break;
			}
		}
	}
	/// <summary>
	/// Sets the welfare number.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="num">Number.</param>
	private void setWelfareNumber(SYSTEM_UNLOCK_LIST type,int num)
	{
	}
	/// <summary>
	/// Sets the Parent number.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="num">Number.</param>
	private void setParentNumber(SYSTEM_UNLOCK_LIST type,int num)
	{
		foreach(var my_btn in btn_list)
		{
			UIMainButtonClick script = my_btn.gameObject.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			// Hall and welfare show a "new" marker rather than a number; continue skips the badge
			// code below for them.
			if(type == SYSTEM_UNLOCK_LIST.NPG_HALL ||type == SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
			{			
				if(script.m_ButtonType == type)
				{
					GameObject new_obj=my_btn.transform.Find("new").gameObject;
					new_obj.SetActive(true);
					if(num <= 0)
					{
						new_obj.SetActive(false);
					}
					continue;
				}
			}
			if(script.m_ButtonType == type)
			{
				GameObject number_obj = my_btn.transform.Find("number").gameObject;
				number_obj.SetActive(true);
				UILabel number_label = my_btn.transform.Find("number/num").GetComponent<UILabel>();
				number_label.text = num.ToString();
				if(num <= 0)
				{
					number_label.text = string.Empty;
					number_obj.SetActive(false);
				}
			}
		}
		// Left-column buttons of the same type get the numeric badge too; a count of 0 hides it
		// and empties the label.
		foreach(var my_btn in left_btn_list)
		{
			UIMainButtonClick script = my_btn.GetComponent<UIMainButtonClick>();
			if(script == null)
			{
				continue;
			}
			if(script.m_ButtonType == type)
			{
				GameObject number_obj = my_btn.transform.Find("number").gameObject;
				number_obj.SetActive(true);
				UILabel number_label = my_btn.transform.Find("number/num").GetComponent<UILabel>();
				number_label.text = num.ToString();
				if(num <= 0)
				{
					number_label.text = string.Empty;
					number_obj.SetActive(false);
				}
			}
		}
	}

	IEnumerator loadAudio(string audioPath, FTUIButtonSound btn_sound)
	{
		// Builds the bundle path from the name, e.g. "click" gives "audio/uieffect/click.wav".
		string filaPath = "audio/uieffect/" + audioPath + ".wav";
		
		var audioClipHolder = new ZalveFen.GTResourceManager.ObjectHolder();
	
		// Waits on the async bundle load through the scene manager's coroutine; if nothing is
		// loaded, it logs the path and stops without touching btn_sound.
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(audioClipHolder,filaPath, typeof(TextAsset)));
		if( audioClipHolder.obj == null )
		{
			Helper.LogError("loadAudio error!load audio file failed,audioPath=" + filaPath);
			yield break;
		}
		btn_sound.audioClip = audioClipHolder.obj as AudioClip;
		yield return 0;
	}
}
