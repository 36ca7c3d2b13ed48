/*
 * Drives the dungeon chapter screen: it shows one of five chapter maps, marks each stage's stars,
 * and opens a panel for choosing a stage's difficulty, entering it, teaming up or sweeping it.
 * Start caches UI nodes, scales the map to the screen and draws the chosen chapter. Click handlers
 * change the shared selection (choose_chapter, choose_fbId, choose_diff) and send requests through
 * the model. The sweep panel and the difficulty panel slide with position tweens; is_open_mopup
 * tracks whether the sweep panel is open. The sweep reply, returnSweepFb, fills a list of cloned
 * result rows that CloseMopupResult destroys again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChooseChapter_Listen : MonoBehaviour {

	private  BaseModel				model;
	private GameObject				chooseDiff_obj;
	private int 					choose_diff;
	private int						choose_fbId;
	private FBDetail				fbDetail;
	private Vector3					map_size;
	private UISprite				map_sprite;
	private float 					width_scale;
	private float					hight_scale;
	List<GameObject>				chapter_list;
	/// <summary>
	/// Highest chapter the right arrow can reach; ClickRight_btn clamps choose_chapter to it.
	/// </summary>
	private int						now_chapter = 5;
	private int						choose_chapter = 1;
	private UILabel					chapter_label;
	/// <summary>
	/// One-shot flag copied from FTWindowsChooseFB; while set, the next UpdateAllUnlockFb opens the
	/// stored stage's difficulty panel once and then clears it.
	/// </summary>
	private	bool					is_go;

	private	GameObject				mopup_obj;
	/// <summary>
	/// True from the click that starts the sweep panel's slide until OnFinishedmopup runs, so
	/// repeated clicks cannot start a second opening.
	/// </summary>
	private bool					is_open_mopup;
	private UILabel					kill_label;
	private	UILabel					tired_label;
	private UILabel					chooseNum_label;//选择扫荡次数
	/// <summary>
	/// Sweep count chosen by the player, kept between 1 and 10 by the plus and minus handlers.
	/// </summary>
	private	int						currentnum;
	private GameObject				template_obj;
	private	GameObject				mopupResult;
	/// <summary>
	/// Result rows cloned from template_obj for the last sweep; they are destroyed when the result
	/// panel closes.
	/// </summary>
	private List<GameObject>		obj_list;
	private UILabel					moupjuan_label;
	private  Bag					bag;
	private UILabel					mopup_label;
	/// <summary>
	/// Count read from the consumable bag once in Start; OnSliderChange uses it as the cap on the
	/// shown item count.
	/// </summary>
	private int						maxrang;


	// Use this for initialization
	void Start () {
		
		chapter_list = new List<GameObject>();
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		// With no model, Start returns here and every other field stays unset, so later handlers
		// would find null references.
		if (model == null)
		{
			Helper.LogError("chooseChapter_listen.cs is model null !");
			return ;
		}
		chapter_label = transform.Find("Camera/Body/BottomLeft/Title/name").GetComponent<UILabel>();
		float map_width = Screen.width *(1/FTSceneManager.screenScale);
		float map_heigh = Screen.height *(1/FTSceneManager.screenScale);
		map_size = new Vector3(map_width,map_heigh,1);
		// Scale factors against a 960x640 layout; for example a 1920-wide screen with screenScale
		// 2 gives a map width of 960 and a width_scale of 1.
		width_scale = map_width/960;
		hight_scale = map_heigh/640;
		map_sprite = transform.Find("Camera/Body/map/map_back").GetComponent<UISprite>();
		map_sprite.transform.localScale = map_size;
		choose_chapter = FBManage.getInitialize().now_chapter;
		FTWindowsChooseFB chooseFB = transform.GetComponent<FTWindowsChooseFB>();
		// A stored chapter and stage from the window override the manager's current chapter, so
		// the screen can open straight on a given stage.
		if (chooseFB.is_go)
		{
			choose_chapter = chooseFB.chapterId;
			choose_fbId = chooseFB.nowFB_Id;
			is_go = chooseFB.is_go;
		}
		for (int i=1; i<=5; i++)
		{
			string name = "chapter_"+i;
			GameObject chapter = transform.Find("Camera/Body/map/"+name).gameObject;
			chapter_list.Add(chapter);
		}
		chooseDiff_obj = 	transform.Find("Camera/ChooseDiff").gameObject;
		mopup_obj = transform.Find("Camera/mopup").gameObject;
		// Scales and chapter_list must be ready before these two calls, and chooseDiff_obj too,
		// because DisplayNowChapter can reach DisplayChooseFB through the is_go path.
		UpdateFBPostion();
		DisplayNowChapter();
		obj_list = new List<GameObject>();
		model.RegisterViewObject("returnSweepFb",gameObject);
		bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);

		kill_label = transform.Find("Camera/mopup/chooseNum/number/num").GetComponent<UILabel>();
		tired_label = transform.Find("Camera/mopup/chooseNum/tired/num").GetComponent<UILabel>();
		chooseNum_label = transform.Find("Camera/mopup/chooseNum/input/Label").GetComponent<UILabel>();
		mopupResult = transform.Find("Camera/mopupResult").gameObject;
		template_obj = transform.Find("Camera/mopupResult/offset/Body/Panel/table/template").gameObject;
		template_obj.SetActive(false);
		moupjuan_label = transform.Find("Camera/mopup/chooseNum/moupjuan/num").GetComponent<UILabel>();
		mopup_label = transform.Find("Camera/mopup/Background/fbName").GetComponent<UILabel>();
		// bag has to be fetched first; the labels found just above must exist before
		// OnSliderChange writes to them.
		maxrang = bag.getAllcountBytypeid(1306530039);
		currentnum = 1;
		OnSliderChange();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//------更新副本所在位置
	private void UpdateFBPostion()
	{
		for (int i=1; i<6; i++)
		{
			// Chapters 1 to 5 are read in order and the loop stops at the first one with no
			// detail, so later chapters are left untouched.
			ChapterDetail detail = FBManage.getInitialize().getNowChapterDetail(10,i);
			if (detail == null)
			{
				return ;
			}
			string chapter_name = "chapter_"+i;
			for (int k=0; k<detail.fbDetail.Count;k++)
			{
				FBDetail 	  fb 	   = detail.fbDetail[k];
				// Stage nodes are named by stage id under their chapter node; stages without a
				// node are skipped.
				Transform     fb_tran  = transform.Find("Camera/Body/map/"+chapter_name+"/"+fb.Id);
				if (fb_tran == null)
				{
					continue;
				}
				// The node's authored position is multiplied in place, so this method must run
				// only once; a second call would scale the positions again.
				float 		  x	   	   = fb_tran.localPosition.x*width_scale;
				float		  y		   = fb_tran.localPosition.y*hight_scale;
				fb_tran.localPosition  = new Vector3(x,y,0);
				if (fb.fbSection!=null)
				{
					UpdateFBDetailState(fb_tran.gameObject,fb.fbSection.starNum);									  
				}
			}
		}
	}

	//----显示现在所在的章节
	private void DisplayNowChapter()
	{
		// The title comes from a localization key built from the chapter number, e.g. chapter 3
		// uses "dungeon choose chapter 3".
		string key 			       = "dungeon choose chapter "+choose_chapter;
		chapter_label.text 		  = Localization.Localize(key);
		// Every chapter map is hidden and only the one whose name matches choose_chapter is turned
		// back on.
		for (int i=0; i<chapter_list.Count; i++)
		{
			GameObject temp_obj 	 = chapter_list[i];
			temp_obj.SetActive(false);
			string 	   chapter_name = "chapter_"+choose_chapter;
			if (chapter_name.Equals(temp_obj.name))
			{
				temp_obj.SetActive(true);						
			}
		}
		UpdateAllUnlockFb();
	}
	//----更新体力
	private void UpdateFatigue()
	{
		PlayerVip		vip = PlayerVipMessage.getInterface().getVip();
		// The fatigue cap is read from the local VIP table for property type 0 at the player's VIP
		// level.
		int number	        = GetNum(0,(int)vip.m_viplv);
		int fatigue         = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue;
		UILabel number_label = transform.Find("Camera/Body/Top/offset/fatigue/number").GetComponent<UILabel>();
		number_label.text   = fatigue+"/"+number.ToString();
		// The bar length is the filled fraction of 265 units; 60 of 120 gives 0.5 and a length of
		// 132.5, and empty bars get 0.01 so the scale is never zero.
		float percent         = (float)fatigue/(float)number;
		UISprite line_obj   = transform.Find("Camera/Body/Top/offset/fatigue/line").GetComponent<UISprite>();
		float length		= percent*265;
		length				= length <= 0?0.01f:length;
		line_obj.transform.localScale = new Vector3(length,15,1);
	}

	//-----更新副本
	private void UpdateAllUnlockFb()
	{
		UpdateFatigue();
		if(is_go) {
			is_go = false;
			DisplayChooseFB(choose_fbId);
			// After opening the stored stage, the checkbox named for choose_diff is the only one
			// left checked, e.g. choose_diff 0 checks "btn_1".
			UICheckbox[] uicheckboxs = chooseDiff_obj.transform.Find("offset/Kind").GetComponentsInChildren<UICheckbox>();
			string btn_name = "btn_"+(choose_diff+1);
			for (int i=0;i<uicheckboxs.Length;i++){
				uicheckboxs[i].isChecked =false;
				if (btn_name.Equals(uicheckboxs[i].name)){
					uicheckboxs[i].isChecked = true;
				}
			}
		}
	}

	/// <summary>
	/// Shows a stage's star progress out of 9: both sprites fill by star_num/9 and the "up" marker
	/// rises by that fraction of the star sprite's height.
	/// </summary>
	private void UpdateFBDetailState(GameObject fb_obj,int star_num)
	{
		GameObject star_up           = fb_obj.transform.Find("up").gameObject;
		GameObject star_one        = fb_obj.transform.Find("star_1").gameObject;
		GameObject star_suo        = fb_obj.transform.Find("suo").gameObject;
		UISprite   back_sprite	   = fb_obj.transform.Find("back_4").GetComponent<UISprite>();
		UISprite   star_sprite     = fb_obj.transform.Find("star_2").GetComponent<UISprite>();
		UILabel    star_num_label  = fb_obj.transform.Find("star_num").GetComponent<UILabel>();
		star_up.SetActive(true);
		// The "up" marker is hidden when no stars or all 9 are earned.
		if (star_num == 0 ||star_num == 9){
			star_up.SetActive(false);
		}
		star_num_label.text        = star_num+"/9";
		star_one.SetActive(true);
		star_suo.SetActive(false);
		// For example 6 stars give a fill of about 0.667.
		float percent				= 1/9f*star_num;
		star_sprite.fillAmount		= percent;
		back_sprite.fillAmount 		= percent;
		float add_heigh           = star_sprite.transform.localScale.y*percent;
		star_up.transform.localPosition =  Vector3.up*add_heigh;
	}


	//---- 点击副本
	private void ClickChooseFB(GameObject btn_obj)
	{
		// Stage buttons are named by their numeric stage id, which int.Parse turns into the id to
		// show.
		int choose_id = int.Parse(btn_obj.name);
		DisplayChooseFB(choose_id);
	}

	/// <summary>
	/// Fills the difficulty panel for one stage; it stops silently when the stage or its section
	/// info is missing, leaving the panel as it was.
	/// </summary>
	private void DisplayChooseFB(int fbId)
	{
		choose_fbId = fbId;
		fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10,choose_chapter,choose_fbId);
		if (fbDetail == null)
		{
			return ;
		}
		if (fbDetail.fbSection == null || fbDetail.fbSection.info == null)
		{
			return ;
		}
		chooseDiff_obj.SetActive(true);
		GameObject one_star               = chooseDiff_obj.transform.Find("offset/Table/award_star_1/icon_h").gameObject;
		GameObject two_star               = chooseDiff_obj.transform.Find("offset/Table/award_star_2/icon_h").gameObject;
		GameObject three_star             = chooseDiff_obj.transform.Find("offset/Table/award_star_3/icon_h").gameObject;
		// The three reward-star markers start hidden and are turned on only for the currently
		// chosen difficulty below.
		one_star.SetActive(false);
		two_star.SetActive(false);
		three_star.SetActive(false);
		
		UILabel fb_name_label             = chooseDiff_obj.transform.Find("Title").GetComponent<UILabel>(); 
		fb_name_label.text                = fbDetail.name;
		for (int i=0; i<fbDetail.fbSection.info.Count; i++)
		{
			// Difficulty i needs i*3 stars: index 0 needs 0, index 1 needs 3, index 2 needs 6.
			int 	star_num 			  =  i*3;

			GameObject new_obj            = chooseDiff_obj.transform.Find("offset/Kind/btn_"+(i+1)+"/suo").gameObject;
			new_obj.SetActive(true);

			Transform text_label		  = chooseDiff_obj.transform.Find("offset/Kind/btn_"+(i+1)+"/Label");
			text_label.localPosition = new Vector3(-10,-3,0);

			// An unlocked difficulty hides its lock icon and shifts its label left from -10 to -26
			// to fill the freed space.
			if (fbDetail.fbSection.starNum >= star_num)
			{
				new_obj.SetActive(false);
				text_label.localPosition = new Vector3(-26,-3,0);
			}
			if (choose_diff == i)
			{
				PBMessage.GM_FBSection_Difficulty difficulyty 	= fbDetail.fbSection.info[i];
				// A nonzero value in a difficulty's one, two or three field counts as that reward
				// star earned.
				bool  one_isfinish	                  			= difficulyty.one == 0? false:true;
				bool  two_isfinish								= difficulyty.two == 0? false:true;
				bool  three_isfinish							= difficulyty.three == 0? false:true;
				one_star.SetActive(one_isfinish);
				two_star.SetActive(two_isfinish);
				three_star.SetActive(three_isfinish);
			}
		}
	}

	
	//-----关闭选择副本的界面
	private void ClooseChooseFB()
	{
		// With the sweep panel open, both panels slide back first and are hidden in their tween
		// callbacks; otherwise the difficulty panel simply hides.
		if (is_open_mopup){
			MovePostion(chooseDiff_obj,new Vector3(-180,25,-10),new Vector3(0,25,-10),0.3f,OnFinishedCloseDiff);
			MovePostion(mopup_obj,new Vector3(243,0,-5),new Vector3(0,0,-5),0.3f,OnFinishedmopup);
		}else{
			chooseDiff_obj.SetActive(false);
		}

	}

	private void OnFinishedCloseDiff(UITweener tweener)
	{
		chooseDiff_obj.SetActive(false);
	}

	//------点击进入副本
	private void ClickEnterFB()
	{
		PBMessage.GM_BattlePVE_Request battlePVE_Request = new PBMessage.GM_BattlePVE_Request();
		battlePVE_Request.chapterid                      = choose_chapter;
		// choose_diff is zero-based, matching the index into fbSection.info.
		battlePVE_Request.hardlevel                      = choose_diff;
		battlePVE_Request.PVESceneID                     = choose_fbId;
		battlePVE_Request.roleid                         = (uint)FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		model.notifyfunction("RequestBattlePVE",battlePVE_Request);

	}

	//-----当选择难度的时候,显示奖励
	private void ClickChooseDiff(GameObject btn_obj)
	{
		// fbDetail is loaded again if no stage has been shown yet; the checks below then match
		// those in DisplayChooseFB.
		if (fbDetail == null)
		{
			fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10,choose_chapter,choose_fbId);
		}
		if (fbDetail == null)
		{
			return ;
		}
		if (fbDetail.fbSection == null || fbDetail.fbSection.info == null)
		{
			return ;
		}

		// Difficulty buttons are named "btn_N", so the fifth character is N; "btn_2" gives dif 1.
		string diff_num = btn_obj.name.Substring(4,1);
		int    dif	   = int.Parse(diff_num)-1;
		// Any difficulty above the stage's unlockstate shows a prompt and leaves choose_diff
		// unchanged.
		if (dif > fbDetail.unlockstate) {
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon ret 14"));
			return;
		}
		choose_diff            = dif;
		for (int i=0; i<fbDetail.fbSection.info.Count; i++)
		{

		   if (choose_diff == i)
		   {
				PBMessage.GM_FBSection_Difficulty difficulyty 	= fbDetail.fbSection.info[i];
				bool  one_isfinish	                  			= difficulyty.one == 0? false:true;
				bool  two_isfinish								= difficulyty.two == 0? false:true;
				bool  three_isfinish							= difficulyty.three == 0? false:true;
				GameObject one_star								= chooseDiff_obj.transform.Find("offset/Table/award_star_1/icon_h").gameObject;
				one_star.SetActive(one_isfinish);
				GameObject two_star								= chooseDiff_obj.transform.Find("offset/Table/award_star_2/icon_h").gameObject;
				two_star.SetActive(two_isfinish);
				GameObject three_star							= chooseDiff_obj.transform.Find("offset/Table/award_star_3/icon_h").gameObject;
				three_star.SetActive(three_isfinish);
				
			}
		}
	}

	//-----向左切换章节
	private void ClickLeft_btn()
	{
		// Moving below chapter 1 puts the value back to 1 and returns without redrawing.
		choose_chapter --;
		if (choose_chapter == 0){
			choose_chapter = 1;
			return ;
		}
		DisplayNowChapter();
	}

	//----向右切换章节
	private void ClickRight_btn()
	{
		choose_chapter ++;
		if (choose_chapter > now_chapter){
			choose_chapter = now_chapter;
			return ;
		}
		DisplayNowChapter();

	}

	//----点击扫荡按钮
	private void ClickMopup()
	{
		if (is_open_mopup)
		{
			return ;
		}
		is_open_mopup = true;
		// Slides the difficulty panel from x 0 to x -180; only when that tween ends does
		// OnFinishedDiff show the sweep panel, so the two moves run one after the other.
		MovePostion(chooseDiff_obj,new Vector3(0,25,-5),new Vector3(-180,25,-10),0.3f,OnFinishedDiff);
	}

	//-----显示扫荡的UI
	private void OnFinishedDiff(UITweener tweener)
	{
		mopup_obj.SetActive(true);
		// The sweep panel moves from x 0 to x 243; closing moves it back to 0 and then hides it.
		MovePostion(mopup_obj,new Vector3(0,0,-5),new Vector3(243,0,-5),0.3f,null);
	}

	private void AddFatigue()
	{
		// The fatigue window opens only when ChooseFBModel.TiredValueIsEnough returns true.
		if (ChooseFBModel.TiredValueIsEnough())
		{
			GTScene world = FallenTitan.FTCharacterManager.GetManager().GetScene();
			ZalveFen.GTWindowManager.OpenWindow(world,"ui/scene_chooseFB/fatigue",GTWindow.WindowLayer.Dialog,typeof(FTWindowsFatigue));
		}
	}

	//----关于关闭扫荡
	private void CloseMopup()
	{
		MovePostion(chooseDiff_obj,new Vector3(-180,25,-10),new Vector3(0,25,-10),0.3f,null);
		MovePostion(mopup_obj,new Vector3(243,0,-5),new Vector3(0,0,-5),0.3f,OnFinishedmopup);
	}
	/// <summary>
	/// Shared finish callback for both close paths; it clears is_open_mopup so the sweep button
	/// works again.
	/// </summary>
	private void OnFinishedmopup(UITweener tweener)
	{
		mopup_obj.SetActive(false);
		is_open_mopup = false;
	}


	//---- 移动UI的方法
	private void MovePostion(GameObject obj,Vector3 from,Vector3 to,float duration,UITweener.OnFinished finished)
	{
		// If a tween on the object is still running, the new move is skipped, so a second click
		// during a slide does nothing.
		TweenPosition tween_pos = obj.GetComponent<TweenPosition>();
		if (tween_pos != null && tween_pos.enabled)
		{
			return ;
		}
		if (tween_pos != null)
		{
			// A finished tween is removed and a fresh one added, so each move starts with its own
			// from, to and callback.
			Destroy(tween_pos);
			
		}

		tween_pos				= obj.AddComponent<TweenPosition>();
		
		tween_pos.from			= from;
		tween_pos.to			= to;
		tween_pos.method		= UITweener.Method.EaseIn;
		tween_pos.style			= UITweener.Style.Once;
		tween_pos.duration		= duration;
		tween_pos.onFinished    = finished;
	}

	//----点击关闭这个界面
	private void CloseChooseChapter()
	{
		FTWindowsChooseFB chooseFB = transform.GetComponent<FTWindowsChooseFB>();
		if (chooseFB != null)
		{
			chooseFB.CloseWindows();
		}


	}

	//-----增加扫荡次数
	private void ClickLeftMopup()
	{
		// Raises the sweep count by one, up to 10, then refreshes the labels.
		PlayAudio(true);
		if (currentnum >= 10)
		{
			currentnum = 10;
			return ;
		}
		currentnum   ++;
		OnSliderChange();

	}

	//------减少扫荡次数
	private void ClickRightMopup()
	{
		// Lowers the sweep count by one, down to 1, then refreshes the labels.
		PlayAudio(true);
		if (currentnum <= 1)
		{
			currentnum = 1;
			return ;
		}
		currentnum --;
		OnSliderChange();
		
	}

	//-----修改难度
	private void OnSliderChange()
	{
		chooseNum_label.text                    = currentnum.ToString();
		kill_label.text                         = currentnum.ToString();
		// Each sweep is shown as costing 10 fatigue, so 3 sweeps show 30.
		tired_label.text                        = (currentnum*10).ToString();
		if (maxrang <= 0)
		{
			moupjuan_label.text					= "0";
		}else if (maxrang > 0)
		{
			// Shows the smaller of the count and maxrang: maxrang 3 with count 5 gives 3, maxrang
			// 7 with count 2 gives 2.
			int   max 							= ((maxrang-currentnum) <=0 ? maxrang:currentnum);
			moupjuan_label.text					= max.ToString();
		}
		
	}

	//------请求扫荡副本
	private void requestAuqGoods()
	{
		PlayAudio(true);
		int fatigue = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue;
		// With zero fatigue no request is sent; the same handler used for a server NoEnergy reply
		// opens the fatigue window.
		if (fatigue == 0)
		{
			sweepFbError((int)PBMessage.GM_SweepErrorCode.SErrorCode_NoEnergy);
			return ;
		}
		// The "mopup" wait started here is stopped by returnSweepFb.
		Wait.startWait("mopup");
		PBMessage.GM_SweepFBRequest request = new PBMessage.GM_SweepFBRequest();
		request.fbtypeid                    = choose_fbId;
		request.hardLV                      = choose_diff;
		request.sweepNum                    = currentnum;
		model.notifyfunction("requestSweepFB",request);
	}

	/// <summary>
	/// Its name matches the string registered with the model in Start; it needs fbDetail from an
	/// earlier stage selection for the panel title.
	/// </summary>
	private void returnSweepFb(PBMessage.GM_SweepFBReturn sweepfb)
	{
		Wait.stopWait("mopup");
		if (sweepfb.result != (int)PBMessage.GM_SweepErrorCode.SErrorCode_Success)
		{
			sweepFbError(sweepfb.result);
			return ;
		}
		obj_list.Clear();
		UIPanel panel                = transform.Find("Camera/mopupResult/offset/Body/Panel").GetComponent<UIPanel>();
		// The clipped panel's position and clip range are reset so a new result list starts at the
		// top.
		panel.transform.localPosition= new Vector3(0,0,-5);
		panel.clipRange              = new Vector4(0,-13.5f,500,220);
		UILabel exp_label 			 = transform.Find("Camera/mopupResult/offset/Body/exp/num").GetComponent<UILabel>();
		exp_label.text				 = sweepfb.getExp.ToString();
		UILabel gold_label			 = transform.Find("Camera/mopupResult/offset/Body/gold/num").GetComponent<UILabel>();
		gold_label.text				 = sweepfb.getGold.ToString();
		mopup_label.text             = fbDetail.name;
		for (int i=0;i<sweepfb.sweepFBDrop.Count; i++)
		{
			PBMessage.GM_SweepFBDrop    drop      = sweepfb.sweepFBDrop[i];
			// Each drop becomes a clone of the hidden template under the same parent, stacked 110
			// units apart: the third row sits at y -220.
			GameObject                  temp_Obj  = Instantiate(template_obj) as GameObject;
			temp_Obj.SetActive(true);
			temp_Obj.transform.parent             = template_obj.transform.parent;
			temp_Obj.transform.localScale         = Vector3.one;
			temp_Obj.transform.localPosition      = Vector3.down*110*i;
			Type_Object                   drop_obj	= Local_Type_Object.getInstance().GetObj((uint)drop.objectTypeid);
			string 						  obj_icon  = "icon/"+drop_obj.m_objecticon;
			UITexture						  obj_sprite= temp_Obj.transform.Find("icon").GetComponent<UITexture>();
			// The icon loads in a coroutine, so rows show before their textures arrive.
			StartCoroutine(setTexture(obj_icon,obj_sprite));
			UILabel							  obj_name  = temp_Obj.transform.Find("name").GetComponent<UILabel>();
			obj_name.text							    = drop_obj.m_name+"*"+drop.num;
			obj_list.Add(temp_Obj);
		}
		mopupResult.SetActive(true);
	}

	private void CloseMopupResult(GameObject obj)
	{
		PlayAudio(false);
		for (int i=0; i<obj_list.Count; i++)
		{
			Destroy(obj_list[i]);
		}
		obj_list.Clear();
		mopupResult.SetActive(false);
		// Closing the results also sets the sweep count back to 1.
		currentnum = 1;
		OnSliderChange();
		
	}

	//------错误提示
	private void sweepFbError(int result)
	{
		// Only these four error codes show a message or window; any other code shows nothing.
		switch ((PBMessage.GM_SweepErrorCode)result) {
		case PBMessage.GM_SweepErrorCode.SErrorCode_NoEnergy:
			//fatigue
			GTScene world = FallenTitan.FTCharacterManager.GetManager().GetScene();
			ZalveFen.GTWindowManager.OpenWindow(world,"ui/scene_chooseFB/fatigue",GTWindow.WindowLayer.Dialog,typeof(FTWindowsFatigue));
			break;
		case PBMessage.GM_SweepErrorCode.SErrorCode_NoBackPack:
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("union persent 2"));
			//背包空间不足
			break;
		case PBMessage.GM_SweepErrorCode.SErrorCode_LowLv:
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon ret 5"));
			//不达到最低等级
			
			break;
		case PBMessage.GM_SweepErrorCode.SErrorCode_NoSweepFb :
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon ret 16"));
			break;
		}
	}

	//-------点击组队
	private void ClickTeam()
	{
		TeamSystem_Model team = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
		team.OpenTeamUI(choose_fbId,choose_chapter,choose_diff,teamType.NormalFB);
	}
	//------得到从viptable表中的体力值
	private int GetNum(int type,int level)
	{
		LocalConifg config = LocalConifg.getInstance();
		bool success = config.open("game.db");
		if(!success) 
			Helper.LogError("open local db failed");
		
		int propertyValue = 0;
		localItem item = null;
		// The query text is built from the two integer arguments; with no readable row the method
		// returns 0 at once.
		string sql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
		success = config.getLocalItem(sql, out item);
		if(success&&item!=null&&item.read())
		{
			propertyValue = item.getByColumnName("propertyvalue", 0);
		}
		else
		{
			return propertyValue;
		}
		
		// The item is closed only on the path where a row was read.
		item.close();
		
		return propertyValue;
	}

	//----播放音效
	private void PlayAudio(bool isOpen)
	{
		if (isOpen)
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}else{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}
	//-----加载图片
	public IEnumerator  setTexture(string texturename,UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance();

		// With no pak manager the coroutine ends and the texture is left as it was.
		if(pFileManger==null) {
			yield break;
		}
		
		TextureHolder  holder = new TextureHolder();
		
		// Waits for the pak load to finish before it assigns the texture and its shader.
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));
		texture.mainTexture = holder.m_Texture;
		texture.shader      = Shader.Find("Unlit/Transparent Colored");	
	}
}
