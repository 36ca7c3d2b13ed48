/*
 * Drives the guild member window. On Start it localizes labels, caches the row template and the
 * eight pop-up menu buttons, registers this object with the union model under names that match
 * handler methods here, and requests all guild data. getMyganginfo and ClonePlayerDetail turn
 * guild data into detail labels and one cloned row per member, kept in allPlayers in display
 * order. Clicking a row opens the menu and renames its buttons so each carries the target roleId;
 * the action handlers parse that roleId back to send requests or open dialogs. Result handlers map
 * server codes to prompts and patch rows in place.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using ZalveFen;
using PBMessage;
using FallenTitan;


public class Union_Listen : MonoBehaviour {
	#region parameter
	/// <summary>
	/// Source of union data and target of every request sent through notifyfunction; Start returns
	/// early if it is missing, which leaves friend_model and inputpanel_obj unset.
	/// </summary>
	private BaseModel union_model;
	/// <summary>
	/// One entry per displayed member row, pairing the cloned GameObject with its GM_GangRole; list
	/// order is the on-screen order, so sorting it and then calling updateUnionTablePosition
	/// reorders the rows.
	/// </summary>
	private List<UnionObj> allPlayers;
	/// <summary>
	/// Hidden row that every member row is cloned from; the clones share its parent.
	/// </summary>
	private GameObject template_player;
	/// <summary>
	/// Pop-up action menu: Start deactivates it, ClickDisplayFunction activates it, and closing
	/// only fades its UIPanel alpha to 0 without deactivating it.
	/// </summary>
	private GameObject fuction_obj;
	private BaseModel friend_model;
	/// <summary>
	/// Menu buttons; ClickDisplayFunction renames them so they carry the clicked roleId (and for
	/// some, a target job) and toggles which ones are visible.
	/// </summary>
	private GameObject btn_1;
	private GameObject btn_2;
	private GameObject btn_3;
	private GameObject btn_4;
	private GameObject btn_5;
	private GameObject btn_6;
	private GameObject btn_7;
	private GameObject btn_8;
	/// <summary>
	/// Local player's guild job, taken from their own entry in ClonePlayerDetail or changed by
	/// updateOnPlayerDetail; 0 selects the leader menu, 1 the second-rank menu, anything else the
	/// common one.
	/// </summary>
	private int playerJob;
	
	/// <summary>
	/// True while a menu fade is running; Update ignores clicks until finishMove clears it.
	/// </summary>
	private bool is_scale;
	/// <summary>
	/// 1-based position in allPlayers of the row the cursor highlights, or 0 if the roleId had no
	/// row; RemoveOnePlayer uses it to pull the cursor back onto the last row.
	/// </summary>
	private int cursor_position;
	
	#endregion
	
	#region 工会详细成员
	//用于等公会操作必须重新获取数据
	public List<GM_GangRole> role_list;
	#endregion
	
	#region update id
	/// <summary>
	/// Per-column sort direction: an entry equal to its own index means that column was last sorted
	/// with UnionInfoComparer, and -1 means the next click will use it; ClickSort flips the entry
	/// on each click.
	/// </summary>
	private int[] up_clickId = new int[6] { -1, -1, -1, -1, -1,-1 };
	#endregion

	#region chat site
	/// <summary>
	/// Local position of the first member row; row i sits 54 units further down.
	/// </summary>
	private Vector3 position_vec = new Vector3(375f, -100f, 0);
	#endregion
	/// <summary>
	/// Fade curve shared by all tweens here: slope 3 at time 0 and slope 0 at time 1, so a fade
	/// moves fast at first and settles gently.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));


    #region <Con> 人数 
    /// <summary>
    /// Member count from the last getMyganginfo, reused when returnNowPersent rewrites the count
    /// label with only a new maximum.
    /// </summary>
    private int now_gangNum = 0;
    #endregion


    /// <summary>
    /// Target alpha of the most recent functionPanel call; Update closes the menu on a click only
    /// while this is 1, meaning the menu was last faded in.
    /// </summary>
    private float now_alpha;

    #region 是否更新公告

    /// <summary>
    /// Set to true after each successful notice, job, leader or kick change; nothing in this class
    /// resets it.
    /// </summary>
    [HideInInspector]
    public bool is_update_log = false;
    #endregion

    /// <summary>
    /// Role of the row last opened through ClickDisplayFunction, used for dialog text and the exit
    /// check; null if that roleId had no row.
    /// </summary>
    private GM_GangRole choose_role;
    /// <summary>
    /// Button clicked for a leader transfer or kick, kept so the dialog callback can parse the
    /// roleId from its name after confirmation.
    /// </summary>
    private GameObject choose_obj;

    #region 输入框

    private GameObject inputpanel_obj;
    #endregion


    #region tip

    /// <summary>
    /// Localized texts the notice button toggles between; ClickupdateMessage compares the button
    /// label with update_text to decide between entering edit mode and saving.
    /// </summary>
    private string save_text;
    private string update_text;


    #endregion
    

	/// <summary>
	/// Each failed lookup returns early and skips every later step, so a missing union model also
	/// leaves the friend model and input panel uncached.
	/// </summary>
	void Start () {
		ChineseParse();

        save_text = Localization.Localize("union save message");
        update_text = Localization.Localize("union update message");
		#region init
		role_list = new List<GM_GangRole>();
		
		btn_1 = transform.Find("Function/table/btn_1").gameObject;
		btn_2 = transform.Find("Function/table/btn_2").gameObject;
		btn_3 = transform.Find("Function/table/btn_3").gameObject;
		btn_4 = transform.Find("Function/table/btn_4").gameObject;
		btn_5 = transform.Find("Function/table/btn_5").gameObject;
		btn_6 = transform.Find("Function/table/btn_6").gameObject;
		btn_7 = transform.Find("Function/table/btn_7").gameObject;
		btn_8 = transform.Find("Function/table/btn_8").gameObject;
		
		allPlayers = new List<UnionObj>();
		
		fuction_obj = transform.Find("Function").gameObject;
		fuction_obj.SetActive(false);
		GTUIImageButton[] functions = fuction_obj.transform.Find("table").GetComponentsInChildren<GTUIImageButton>();
		foreach(GTUIImageButton tf in functions) {
			tf.EnableAnim(false);
		}
		fuction_obj.SetActive(false);


        template_player = transform.Find("AllPlayers/Panel/Table/template").gameObject;
        if (template_player == null)
        {
            Helper.LogError("Union_Listen.cs template_player is error!!!");
            return;
        }
        template_player.SetActive(false);
		#endregion
		
		union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if(union_model == null) {
			Helper.LogError("Union_Listen.cs union_model is error!!!");
			return;
		}
		// Each registered name matches a method of this class that takes one data argument, for
		// example getMyganginfo or tickoutUnionPromotion.
		union_model.RegisterViewObject("noticeModifyUnionPromotion", this.gameObject);
		union_model.RegisterViewObject("tickoutUnionPromotion", this.gameObject);
		union_model.RegisterViewObject("unionLeaderTransferPromotion", this.gameObject);
		union_model.RegisterViewObject("modifyUnionJobPromotion", this.gameObject);
		union_model.RegisterViewObject("quitUninPromotion", this.gameObject);
		union_model.RegisterViewObject("getMyganginfo", this.gameObject);
		
		union_model.RegisterViewObject("returnNowPersent", this.gameObject);
        union_model.RegisterViewObject("NotifyGangRichChange", this.gameObject);
		
		// Sends the request for all guild data; updatePlayer makes the same call to refresh.
		union_model.notifyfunction("SendRequestAllUnionInfo", null);
		
		#region freind model
		friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
		if(friend_model == null) {
			Helper.LogError("Union_Listen.cs friend_model is error!!!");
			return;
		}
		#endregion
		
       
		#region init
        // Donation input panel used by Click_OK and Click_Canel.
        inputpanel_obj = transform.Find("InputPanel").gameObject;
		#endregion
		
	}
    #region Chinese
    /// <summary>
    /// Fills column headers, detail captions and donation panel texts from localization keys; runs
    /// first in Start.
    /// </summary>
    void ChineseParse()
    {
        Transform kind = transform.Find("AllPlayers/kind_btns");
        FallenTitan.FTFunctionClass.ChangeLabeText(kind, "btn_1/Label", Localization.Localize("union user name"));
        FallenTitan.FTFunctionClass.ChangeLabeText(kind, "btn_2/Label", Localization.Localize("union grade"));
        FallenTitan.FTFunctionClass.ChangeLabeText(kind, "btn_3/Label", Localization.Localize("union job"));
        FallenTitan.FTFunctionClass.ChangeLabeText(kind, "btn_4/Label", Localization.Localize("union rank"));
        FallenTitan.FTFunctionClass.ChangeLabeText(kind, "btn_5/Label", Localization.Localize("union online"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/title/text", Localization.Localize("union detail"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_boss", Localization.Localize("union boss1"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_exp", Localization.Localize("union exp"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_fightval", Localization.Localize("union figthval"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_grade", Localization.Localize("union grade1"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_name", Localization.Localize("union name1"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_number", Localization.Localize("union number1"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/name_table/union_rank", Localization.Localize("union rank1"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Detail/Message/update_btn/Label", Localization.Localize("union update message"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Contribution_panel/myContribute/my_honor", Localization.Localize("union my contribute"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "InputPanel/detail_2", Localization.Localize("union contribute detail"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "InputPanel/name_1", Localization.Localize("union input contribute"));
    }
    #endregion
	
	void Update () 
	{
		// A left click while the menu is fully shown and not mid-fade goes to colliderSpace, which
		// closes the menu unless the click lands on it.
		if(Input.GetMouseButtonDown(0) && is_scale == false && now_alpha >= 1)	{
			colliderSpace();
		}
	}
    void OnEnable()
    {
        // Refreshes the contribution label every time the window is enabled.
        NotifyGangRichChange();
    }
    #region ui
    /// <summary>
    /// 更新贡献值
    /// </summary>
    private void NotifyGangRichChange()
    {
        // Shows the local player's gang wealth from cached role info; ClonePlayerDetail and
        // returnNowPersent also write this label.
        Helper.ChangeLabeText(transform, "Contribution_panel/my_honor_label", FTPlayerLocal.roleInfo.m_gangrich.ToString());
    }
	#region colliderSpace
	private void colliderSpace() 
	{
		Vector3 tmf_mouse = Input.mousePosition;
		GameObject brack = transform.Find("Function/brack").gameObject;
		Vector3 point0 = UICamera.currentCamera.WorldToScreenPoint(brack.transform.position);
		
		Vector3 scale = brack.transform.localScale * FTSceneManager.screenScale;
		
		// The background sprite's screen position is treated as its top-left corner, and its local
		// scale times FTSceneManager.screenScale as its pixel size. Example: corner (400, 600),
		// scale 166×187 and screen scale 1 give the opposite corner (566, 413), so a click at
		// (500, 500) is inside and is ignored.
		Vector3 point1 = new Vector3(point0.x + scale.x,point0.y - scale.y,0);
		
		if(tmf_mouse.x >point0.x && tmf_mouse.x < point1.x && tmf_mouse.y < point0.y && tmf_mouse.y > point1.y) {
			return;
		}
		// A click outside the box fades the menu from 1 to 0.
		functionPanel(1, 0, 1);
	}
	#endregion
	
	#region  function panle
	
	/// <summary>
	/// Restarts a menu fade. Any running TweenAlpha is destroyed and replaced, the panel alpha is
	/// set to the start value, and a 0.2 s tween runs from m_from to to. Opening uses (0, 1, 0) and
	/// closing (1, 0, 1).
	/// </summary>
	private void functionPanel(float m_from , float to , float alpha)
	{
		now_alpha = to;
		TweenAlpha tweena = fuction_obj.GetComponent<TweenAlpha>();
		if(tweena != null) {
			Destroy(tweena);
		}
		
		UIPanel m_panle = fuction_obj.GetComponent<UIPanel>();
		m_panle.alpha = alpha;
		
		tweena = fuction_obj.AddComponent<TweenAlpha>();
		tweena.method = UITweener.Method.EaseIn;
		tweena.style = UITweener.Style.Once;
		
		tweena.from = m_from;
		tweena.to = to;
		tweena.duration = 0.2f;
		tweena.animationCurve = mTweenCurve;
		// Blocks the outside-click test in Update until the tween calls finishMove.
		is_scale = true;
		tweena.onFinished = finishMove;
	}
	#region finishMove
	private void finishMove(UITweener tweener) 
	{
		is_scale = false;
	}
	#endregion
	
	#endregion

	#region 获取自己公会信息
	/// <summary>
	/// Fills the detail panel from the guild record, stores the member count, and builds rows for
	/// any roles in the record.
	/// </summary>
	private void getMyganginfo(GM_MyGang mygang) 
	{
		UILabel name = transform.Find("Detail/name_table/name").GetComponent<UILabel>();
		name.text = mygang.baseInfo.name;
		UILabel boss = transform.Find("Detail/name_table/boss").GetComponent<UILabel>();
		boss.text = mygang.baseInfo.leaderName;
		UILabel rank = transform.Find("Detail/name_table/rank").GetComponent<UILabel>();
		rank.text = mygang.baseInfo.rank.ToString();
		UILabel number = transform.Find("Detail/name_table/number").GetComponent<UILabel>();
		string number_s = mygang.baseInfo.memberNum.ToString() + "/" + mygang.baseInfo.maxMember.ToString();

        now_gangNum = mygang.baseInfo.memberNum;

		number.text = number_s;
		UILabel fight_val = transform.Find("Detail/name_table/fight_val").GetComponent<UILabel>();
		fight_val.text = mygang.pow.ToString();
		UILabel grade = transform.Find("Detail/name_table/grade").GetComponent<UILabel>();
		grade.text = mygang.baseInfo.lv.ToString();
		
		UILabel exp = transform.Find("Detail/name_table/exp").GetComponent<UILabel>();
		exp.text = mygang.exp.ToString() + "/" + mygang.nextExp.ToString();
		
		UILabel news = transform.Find("Detail/Message/news").GetComponent<UILabel>();
		// An empty notice shows the localized 'news null' text instead.
		string text = mygang.notice == String.Empty ? Localization.Localize("news null") : mygang.notice;
		news.text = text;

        #region 等级
        GameObject grade_object = transform.Find("Contribution_panel/union_grad").gameObject;
        GameObject xianjin_button = transform.Find("Contribution_panel/jianxian_btn").gameObject;
        // At any level the grade object ends up hidden and the donate button shown.
        if (mygang.baseInfo.lv >= 20)//max == 20
        {
            grade_object.SetActive(false);
            xianjin_button.SetActive(true);
        }
        else if (mygang.baseInfo.lv<20)
        {
            grade_object.SetActive(false);
            xianjin_button.SetActive(true);
        }
        #endregion
		
		// Roles whose roleId already has a row are dropped inside ClonePlayerDetail, so a repeated
		// record does not duplicate rows.
		if(mygang.roles != null) {
			ClonePlayerDetail(mygang.roles);
		}
		
	}
	
	/// <summary>
	/// Public refresh: re-requests all guild data, then, if role_list is non-empty, adds rows for
	/// its roles and empties it.
	/// </summary>
	public void updatePlayer() 
	{
		if(union_model != null) {
			union_model.notifyfunction("SendRequestAllUnionInfo",null);
		}
		
		if(role_list.Count <= 0) {
			return ;
		}
		
		ClonePlayerDetail(role_list);
		role_list.Clear();
	}
	#endregion
	
	#region  clone panlerDetail
	/// <summary>
	/// First removes from roles every entry whose roleId already has a row, which changes the
	/// caller's list. It then reads the local player's job from their entry to set playerJob and
	/// the notice button. Finally it clones one row per remaining role, sorts all rows by job and
	/// lays them out.
	/// </summary>
	private void ClonePlayerDetail(List<GM_GangRole> roles) 
	{
		for(int i = 0; i < allPlayers.Count; i++) {
			GM_GangRole tmf_role = allPlayers[i].role;
			for(int j = 0; j < roles.Count; j++) {
				if(tmf_role.roleId == roles[j].roleId) {
					roles.RemoveRange(j,1);
				}
			}
		}
		
		
		for(int i = 0; i < roles.Count; i++) {
			GM_GangRole tmf_role = roles[i];
			// playerJob changes only if the local player is among the new roles; otherwise it
			// keeps its previous value, which is 0 before any assignment.
			if(FTPlayerLocal.roleInfo .m_RoleID == tmf_role.roleId) {
				playerJob = tmf_role.job;
			}
		}

		GameObject tmf_updateBtn = transform.Find("Detail/Message/update_btn").gameObject;
		
		// The notice edit button appears only for jobs 0 and 1.
		if(playerJob > 1) {
			tmf_updateBtn.SetActive(false);
		}
		else {
			tmf_updateBtn.SetActive(true);
		}
		
		for(int i = 0; i < roles.Count; i++) {
			GM_GangRole role = roles[i] ;
			GameObject temp_table = Instantiate( template_player) as GameObject;
			// Naming the row after its roleId lets PositionId and RemoveOnePlayer find it later.
			temp_table.name = role.roleId.ToString();
			temp_table.SetActive(true);
			temp_table.transform.parent = template_player.transform.parent;
			temp_table.transform.localScale = Vector3.one;
			temp_table.transform.position = template_player.transform.position;
			// This staggered placement is temporary; updateUnionTablePosition repositions every
			// row after the sort.
			temp_table.transform.localPosition += Vector3.down * 54 * i;
			
			UnionButton temp_button = temp_table.transform.Find("collider").GetComponent<UnionButton>();
			temp_button.roleId = role.roleId;
			temp_button.job = role.job;
			
			UILabel name = temp_table.transform.Find("name").GetComponent<UILabel>();
			name.name = role.roleId.ToString();
			name.text = role.name;
			
			UILabel grade = temp_table.transform.Find("grade").GetComponent<UILabel>();
			grade.text = role.lv.ToString();
			
			UILabel job = temp_table.transform.Find("job").GetComponent<UILabel>();
			// Job labels use 1-based keys: job 0 looks up 'job 1', and job 3 looks up 'job 4'.
			job.text = Localization.Localize("job " + (role.job + 1).ToString());

            UILabel rank = temp_table.transform.Find("rank").GetComponent<UILabel>(); 
			rank.text = role.rank.ToString();

            UILabel online = temp_table.transform.Find("online").GetComponent<UILabel>(); 
			online.text = getDay(role.lastLogin);
			
			UnionObj unionObj = new UnionObj();
			unionObj.obj = temp_table;
			unionObj.role = role;

            #region 贡献值
            // The local player's own row also sets the contribution label to their richies.
            if (role.roleId == FTPlayerLocal.roleInfo.m_RoleID)
            {
                UILabel my_honor_label = transform.Find("Contribution_panel/my_honor_label").GetComponent<UILabel>();
                my_honor_label.text = role.richies.ToString();
            }
            #endregion
			allPlayers.Add(unionObj);
		}
		#region sort
		// Sorts all rows, old and new, by job before they are positioned.
		allPlayers.Sort(new UnionInfoComparer(CompareType.TYPE_JOB));
		#endregion
		updateUnionTablePosition();
	}
	
	#region updateUnionTablePosition UI表的更新
	/// <summary>
	/// Places row i at position_vec plus 54 units down per index; for example, i = 2 lands at (375,
	/// -208, 0). Call it after any change to the order of allPlayers.
	/// </summary>
	public void updateUnionTablePosition() {
		for(int i = 0; i < allPlayers.Count; i++) {
			GameObject obj = allPlayers[i].obj;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localPosition = position_vec + Vector3.down * i * 54;
		}
	}
	#endregion
	
	#region clickSort
	/// <summary>
	/// Column header click. The digit at index 4 of the button name picks the column: 'btn_3' gives
	/// 3 - 1 = 2, which is cast to CompareType. The first click sorts with UnionInfoComparer and
	/// marks the column; the next click sorts with UnionInfoComparerLess and clears the mark, so
	/// clicks alternate.
	/// </summary>
	private void ClickSort(GameObject btn_obj) 
	{
        PlayAudio(true);
		string name = btn_obj.name;
		int pos = int.Parse(name.Substring(4,1)) - 1;
		
		if(pos < 0) {
			return ;
		}
		
		if(up_clickId[pos] == pos) {
			up_clickId[pos] = -1;
			allPlayers.Sort(new UnionInfoComparerLess((CompareType)pos));
		}
		else {
			allPlayers.Sort(new UnionInfoComparer((CompareType)pos));
			up_clickId[pos] = pos;
		}
		
		updateUnionTablePosition();
	}
	#endregion
	
	#region display function
	/// <summary>
	/// Row click: fades the menu in, moves the cursor sprite onto the row, records the row
	/// position, builds the button set from the viewer's rank and the target's job, sizes the menu
	/// background to the visible buttons, and remembers the clicked role.
	/// </summary>
	private void ClickDisplayFunction(GameObject btn_obj) 
	{
		fuction_obj.SetActive(true);
		
		functionPanel(0, 1, 0);
		Transform row = btn_obj.transform.parent ;
		
		GameObject back = row.Find("back_1").gameObject;
		GameObject cursor = transform.Find("AllPlayers/Panel/cursor/brack_1").gameObject;
		cursor.transform.position = back.transform.position;
		
		UnionButton temp_btn = btn_obj.GetComponent<UnionButton>();
		int job = temp_btn.job; 
		int roleId = temp_btn.roleId;
		cursor_position = PositionId(roleId);
		
		// playerJob is the viewer's rank; job is the clicked member's rank.
		switch(playerJob)
		{
		case 0:
			UnionBossFunction(roleId,job);
			break;
		case 1: 
			UnionSecondFunction(roleId,job);
			break;
		default:
			UnionCommonFunction(roleId);
			break;
		}
		
		UITable btn_table = transform.Find("Function/table").GetComponent<UITable>();
		btn_table.repositionNow = true;
		
		// GetComponentsInChildren without includeInactive counts only active buttons, so the count
		// matches the set just enabled.
		FTImageButton[] image_array = transform.Find("Function/table").GetComponentsInChildren<FTImageButton>();
		int cnt = image_array.Length;
		
		UISprite brack = transform.Find("Function/brack").GetComponent<UISprite>();
		// Background height is 25 plus 54 per button: three visible buttons give 25 + 162 = 187;
		// the width stays 166.
		int ysite = 25 + cnt * 54; 
		brack.transform.localScale = new Vector3(166,ysite,1);


        #region choose_role
        choose_role = null;
        // choose_role is read later by exitUnion, makeOver and TickoutUnion.
        choose_role = getChooseRoleName(roleId);
        #endregion
	}
	#endregion
	/// <summary>
	/// Starts the open or close UI sound as a coroutine on this component.
	/// </summary>
	private void PlayAudio(bool isOpen)
	{
		
		if(isOpen)
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
		else
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}


    #region 更新公告

    /// <summary>
    /// The notice button has two modes, told apart by its label text. In view mode it switches to
    /// edit mode, copying the current notice into the input and hiding the label. In edit mode it
    /// checks the text and sends it. Edit mode ends only in noticeModifyUnionPromotion on success.
    /// </summary>
    private void ClickupdateMessage(GameObject obj_btn)
    {
        PlayAudio(true);
        GameObject msg_obj = transform.Find("Detail/Message/news").gameObject;
        UILabel msg_lbel = null;
        GameObject input_field = transform.Find("Detail/Message/Input").gameObject ;
        UIInput input_input = null;
        UILabel update = obj_btn.transform.Find("Label").GetComponent<UILabel>();
        string text = update.text;
        if (text.Equals(update_text))
        {
            update.text = save_text;
            input_field.SetActive(true);
            msg_lbel = msg_obj.GetComponent<UILabel>();
            input_input = input_field.GetComponent<UIInput>();

            input_input.text = msg_lbel.text;
            msg_obj.SetActive(false);
        }
        else
        {
            input_input = input_field.GetComponent<UIInput>();
			// Text of 66 or more characters is refused with a warning, and edit mode stays open.
			if(input_input.label.text.Length >= 66)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union warn 18"));
				return ;
			}
            union_model.notifyfunction("SendRequstModifyNotic", input_input.text);
        }

    }
    /// <summary>
    /// Notice change reply: roleId 0 means success and switches the panel back to view mode with
    /// the new notice, while -1 to -4 and -100 select error texts. Any other value leaves tmp
    /// empty, yet the prompt is still shown.
    /// </summary>
    private void noticeModifyUnionPromotion(GM_GangNoticeChange noticechange)
    {
        string tmp = string.Empty;
        if (noticechange.roleId == 0)
        {
            is_update_log = true;
            GameObject update_txt = transform.Find("Detail/Message/news").gameObject;
            UILabel msg_lbel = null;
            GameObject input_field = transform.Find("Detail/Message/Input").gameObject;
            GameObject update_btn = transform.Find("Detail/Message/update_btn").gameObject;
            UILabel update = update_btn.transform.Find("Label").GetComponent<UILabel>();
            update.text = update_text;
            update_txt.SetActive(true);
            msg_lbel = update_txt.GetComponent<UILabel>();
            msg_lbel.text = noticechange.notice;
            input_field.SetActive(false);
            tmp = Localization.Localize("union notice modify error 1");
        }
        else if (noticechange.roleId == -1)
        {
            tmp = Localization.Localize("union notice modify error 3");
        }
        else if (noticechange.roleId == -2)
        {
            tmp = Localization.Localize("union tickout error 2");
        }
        else if (noticechange.roleId == -3)
        {
            tmp = Localization.Localize("union tickout error 2");
        }
        else if (noticechange.roleId == -4)
        {
            tmp = Localization.Localize("union sensitive");
        }
        else if (noticechange.roleId == -100)
        {
            tmp = Localization.Localize("union notice modify error 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tmp);
    }
    #endregion


	#region set palyerFunction
	/// <summary>
	/// Leader menu. Names carry the action number and the roleId, and buttons 3, 5 and 6 also carry
	/// a target job, e.g. '5_2_1234' means job 2 for role 1234 (see ChangeJob). Because clickIsSelf
	/// is true for other players, the job buttons show for others not already in that job, buttons
	/// 4 and 7 show for others, and button 8 shows only on the viewer's own row.
	/// </summary>
	private void UnionBossFunction(int roleId,int job) 
	{
		btn_1.name = "1_" + roleId.ToString();
		btn_2.name = "2_" + roleId.ToString();
		btn_3.name = "3_1_" + roleId.ToString();
		btn_4.name = "4_" + roleId.ToString();
		btn_5.name = "5_2_" + roleId.ToString();
		btn_6.name = "6_3_" + roleId.ToString();
		btn_7.name = "7_" + roleId.ToString();
		btn_8.name = "8_" + roleId.ToString();
		
		btn_1.SetActive(getIsFriend(roleId));
		btn_2.SetActive(true);
		btn_3.SetActive(job == 1 ? false : clickIsSelf(roleId));
		btn_4.SetActive(clickIsSelf(roleId));
		btn_5.SetActive(job == 2 ? false : clickIsSelf(roleId));
		btn_6.SetActive(job == 3 ? false : clickIsSelf(roleId));
		btn_7.SetActive(clickIsSelf(roleId));
		btn_8.SetActive(clickIsSelf(roleId) ? false : true);
	}
	
	/// <summary>
	/// Second-rank menu: same names as the leader menu, but buttons 3 and 7 stay hidden, and
	/// against a job-0 member buttons 4 to 6 are hidden as well.
	/// </summary>
	private void UnionSecondFunction(int roleId,int job) 
	{
		btn_1.name = "1_" + roleId.ToString();
		btn_2.name = "2_" + roleId.ToString();
		btn_3.name = "3_1_" + roleId.ToString();
		btn_4.name = "4_" + roleId.ToString();
		btn_5.name = "5_2_" + roleId.ToString();
		btn_6.name = "6_3_" + roleId.ToString();
		btn_7.name = "7_" + roleId.ToString();
		btn_8.name = "8_" + roleId.ToString();
		
		btn_1.SetActive(getIsFriend(roleId));
		btn_2.SetActive(true);
		btn_3.SetActive(false);
		if(job == 0) {
			btn_4.SetActive(false);
			btn_5.SetActive(false);
			btn_6.SetActive(false);
		}
		else {
			btn_4.SetActive(clickIsSelf(roleId));
			btn_5.SetActive(job == 2 ? false : clickIsSelf(roleId));
			btn_6.SetActive(job == 3 ? false : clickIsSelf(roleId));
		}

		btn_7.SetActive(false);
		btn_8.SetActive(clickIsSelf(roleId) ? false : true);
	}
	
	/// <summary>
	/// Common menu: only buttons 1, 2 and 8 can show. Buttons 7 and 8 are renamed '3_' and '4_',
	/// and buttons 3 to 6 keep whatever names they had before.
	/// </summary>
	private void UnionCommonFunction(int roleId) 
	{
		btn_1.name = "1_" + roleId.ToString();
		btn_2.name = "2_" + roleId.ToString();
		btn_7.name = "3_" + roleId.ToString();
		btn_8.name = "4_" + roleId.ToString();
		
		btn_1.SetActive(getIsFriend(roleId));
		btn_2.SetActive(true);
		btn_3.SetActive(false);
		btn_4.SetActive(false);
		btn_5.SetActive(false);
		btn_6.SetActive(false);
		btn_7.SetActive(false);
		btn_8.SetActive(clickIsSelf(roleId) ? false : true);
	}
	/// <summary>
	/// True when the clicked member is someone else and not yet in the friend list; drives the
	/// visibility of button 1.
	/// </summary>
	private bool getIsFriend(int roleId) 
	{
		if(clickIsSelf(roleId) == false) {
			return false;
		}
		if(FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(roleId) == false) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns false for the local player and true for anyone else, so a true result means the row
	/// belongs to another member.
	/// </summary>
	private bool clickIsSelf(int roleId) 
	{
		if(roleId == FTPlayerLocal.roleInfo.m_RoleID) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Destroys every row object and empties allPlayers.
	/// </summary>
	private void ClearUnionPlayerDetail() 
	{
		for(int i = 0; i < allPlayers.Count; i++) {
			GameObject tmf_obj = allPlayers[i].obj;
			if(tmf_obj != null) {
				Destroy(tmf_obj);
			}
		}
		allPlayers.Clear();
	}
	/// <summary>
	/// Turns the lastLogin count into an online text. -1 gives 'online 1'. Below 7, 0 gives 'day
	/// 0', 1 gives 'day 1', and 3 gives '3' plus 'day 2'. From 7 to 29 the count is divided by 7
	/// (10 gives 1 week), from 30 to 364 by 30 (45 gives 1 month), and 365 or more gives 'year 1'
	/// with no count. Other negative values fall through to the count plus 'hour 1', e.g. -5.
	/// </summary>
	private string getDay(int login) 
	{
		if(login == -1) {
			string tmf_str = Localization.Localize("online 1");
			return tmf_str;
		}
		long hour = login < 7 ? login : 0;
		long week  = login >= 7 && login < 30 ? (login == 7 ? 1 : login / 7) : 0;
		long month = login >= 30  && login < 365 ? (login == 30 ? 1 : login / 30 ) : 0;
		long year =  login >= 365 ? (login == 365 ? 1 : login / 365) : 0;
		
		if(year > 0) {
			return Localization.Localize("year 1");
		}
		
		if(month > 0) {
			return month.ToString() + Localization.Localize("month 1");
		}
		
		if(week > 0) {
			return week.ToString() + Localization.Localize("week 1");
		}
		
		if(hour == 0) {
			return Localization.Localize("day 0");
		}
		if(hour == 1) {
			return Localization.Localize("day 1");
		}

		if(hour > 1) {
			return hour.ToString() + Localization.Localize("day 2");
		}
		
		return hour.ToString() + Localization.Localize("hour 1");
	}
	#endregion
	#endregion
	
	#region  player click function;
	#region addFriend
	/// <summary>
	/// Closes the menu and strips the two-character prefix from the button name: '1_1234' yields
	/// roleId 1234 for the friend request.
	/// </summary>
	private void AddFriend(GameObject btn_obj) 
	{
        PlayAudio(true);
		functionPanel(1, 0, 1);
		string name = btn_obj.name.Remove(0,2);
		int roleId = int.Parse(name);
		friend_model.notifyfunction("RequestAddFriend",roleId);
	}
	#endregion
	
	#region LookEquipDetail
	/// <summary>
	/// Same parsing as AddFriend; opens the profile view for that roleId with this object.
	/// </summary>
	private void LookEquipDetail(GameObject btn_obj) 
	{
        PlayAudio(true);
		functionPanel(1, 0, 1);
		string name = btn_obj.name.Remove(0,2);
		int roleId = int.Parse(name);
		ViewProfileManager.GetInstance().OpenViewProfileUI(roleId, this.gameObject);
	}
	#endregion
	
	#region exit_union
	/// <summary>
	/// Exit request. If the chosen member is job 0 and role_list holds more than one entry, only an
	/// OK notice is shown and nothing is sent; otherwise a confirm dialog decides through
	/// requestExitUnion.
	/// </summary>
	private void exitUnion(GameObject btn_obj) 
	{
        PlayAudio(true);
		functionPanel(1, 0, 1);
		
		if(choose_role != null && role_list != null && choose_role.job == 0 && role_list.Count > 1) {
            GTDialogManager.DialogBox(string.Empty, Localization.Localize("union two 4"), GTDialog.DialogStyle.OK, null);
            return;
		}
        
        GTDialogManager.DialogBox(string.Empty, Localization.Localize("union two 2"), GTDialog.DialogStyle.OKCancel,requestExitUnion);
	}
	
	private void requestExitUnion(GTDialog dialog, GTDialog.Action action)
    {
		if(action == GTDialog.Action.OK) {
			// Only OK sends the exit request; Cancel does nothing.
			union_model.notifyfunction("SendExistUnion",null);
		}
    }
	#endregion

	#region change Job
	/// <summary>
	/// Parses names of the form 'N_J_roleId'. After 'N_' is removed, the first character is the job
	/// and everything from index 2 is the roleId, so '3_1_1234' gives job 1 and roleId 1234, and
	/// the job must be a single digit. The local player's roleId goes in as the operator.
	/// </summary>
	private void ChangeJob(GameObject btn_obj) 
	{
        PlayAudio(true);
		functionPanel(1, 0, 1);
		
		string info = btn_obj.name.Remove(0,2);
		
		int job = int.Parse(info.Substring(0,1));
		int roleId = int.Parse(info.Substring(2,info.Length -2));
		
		GM_GangRoleOperate operatejob = new GM_GangRoleOperate();
		operatejob.job = job;
		operatejob.operId = roleId;
		operatejob.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		
		union_model.notifyfunction("SendJobChange",operatejob);
	}
	#endregion
	
	#region make_Over
	/// <summary>
	/// Leader transfer: keeps the clicked button for the dialog callback and builds the prompt from
	/// choose_role, so a row must have been opened in the menu first.
	/// </summary>
	private void makeOver(GameObject btn_obj)
	{
        PlayAudio(true);
		choose_obj = null;
		choose_obj = btn_obj;
		
		
		functionPanel(1, 0, 1);
		
		string message = Localization.Localize("union two 1") + choose_role.name;
		
		GTDialogManager.DialogBox(null ,message,GTDialog.DialogStyle.OKCancel,requestMakeOver);
	}
	
	private void requestMakeOver(GTDialog dialog, GTDialog.Action action)
    {
		if(action == GTDialog.Action.OK) {
			// The button name is read only after OK, so choose_obj must still hold the clicked
			// button.
			string info = choose_obj.name.Remove(0,2);
			int roleId = int.Parse(info);
			union_model.notifyfunction("SendUnionLeaderChange",roleId);
		}
    }
	#endregion
	
	#region tickout_Union
	private void TickoutUnion(GameObject btn_obj)
	{
        PlayAudio(true);
		choose_obj = null;
		choose_obj = btn_obj;
		functionPanel(1, 0, 1);
		
		
		string message = Localization.Localize("union two 3");
		// Inserts the member's name at character 5 of the localized text, coloured yellow with
		// NGUI [ffff00]…[-] markup; Insert throws if the text is shorter than 5 characters.
		message = message.Insert(5,"[ffff00]" + choose_role.name + "[-]");
		
		
		GTDialogManager.DialogBox(null ,message,GTDialog.DialogStyle.OKCancel,requestTickoutUnion);

	}
	
	private void requestTickoutUnion(GTDialog dialog, GTDialog.Action action)
    {
		if(action == GTDialog.Action.OK) {
			string info = choose_obj.name.Remove(0,2);
			int roleId = int.Parse(info);
			union_model.notifyfunction("SendTickoutUnion",roleId);
		}
    }
	#endregion
	
	#endregion
	
	#region update PalyerDetail
	#region leaderTransferSuceed
	/// <summary>
	/// Leader transfer reply: a non-negative m_Result is the new leader's roleId. That row becomes
	/// job 0 and the local player's row becomes job 3, which also updates playerJob; negative codes
	/// map to error prompts.
	/// </summary>
	private void unionLeaderTransferPromotion(GM_Result result) 
	{
		string message = string.Empty;
		if(result.m_Result >= 0) {
			
			is_update_log = true;
			
			updateOnPlayerDetail(result.m_Result,0);
			updateOnPlayerDetail(FTPlayerLocal.roleInfo.m_RoleID,3);
			message = Localization.Localize("union modify error 1");
		}
		else if(result.m_Result == -1) {
			message = Localization.Localize("union tickout error 2");
		}
		else if(result.m_Result == -2) {
			message = Localization.Localize("union modify error 2");
		}
		else if(result.m_Result == -3) {
			message = Localization.Localize("union modify error 3");
		}
		else if(result.m_Result == -4)
		{
			message = Localization.Localize("union modify error 4");
		}
		else if(result.m_Result == -100) {
			message = Localization.Localize("union tickout error 5");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
	}
	#endregion
	
	#region quitUninPromtion
	/// <summary>
	/// Quit reply: on success it resets UnionsModel.openedWindow to -1, prompts, and closes the
	/// enclosing FTWindowsMyUnion. The prompt after the branches runs for every code, success
	/// included.
	/// </summary>
	public void quitUninPromotion(GM_Result result) 
	{
		string message = string.Empty;
		if(result.m_Result >= 0) {
			
			UnionsModel.openedWindow = -1;
			message = Localization.Localize("union quit error 1");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
			
			FTWindowsMyUnion unionWindow = NGUITools.FindInParents<FTWindowsMyUnion>(gameObject);
			unionWindow.Close();
		}
		else if(result.m_Result == -1) {
			message = Localization.Localize("union quit error 2");
		}
		else if(result.m_Result == -2) {
			message = Localization.Localize("union quit error 3");
		}
		else if(result.m_Result == -100) {
			message = Localization.Localize("union quit error 4");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
	}
	#endregion
	
	#region modifyUnionJobPromotion
	/// <summary>
	/// Job change reply: m_Result is the target roleId, and userData holds the new job as text,
	/// e.g. '2'.
	/// </summary>
	public void modifyUnionJobPromotion(GM_Result result) 
	{
		string message = string.Empty;
		if(result.m_Result >= 0) {
			is_update_log = true;
			int job = int.Parse(result.userData);
			updateOnPlayerDetail(result.m_Result,job);
			message = Localization.Localize("union modify error 1");
		}
		else if(result.m_Result == -1) {
			message = Localization.Localize("union tickout error 2");
		}
		else if(result.m_Result == -2) {
			message = Localization.Localize("union modify error 2");
		}
		else if(result.m_Result == -3) {
			message = Localization.Localize("union modify error 3");
		}
		else if(result.m_Result == -4) {
			message = Localization.Localize("union modify error 4");
		}
		else if(result.m_Result == -100) {
			message = Localization.Localize("union tickout error 5");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
	}
	#endregion
	
	#region tickoutUnionPromotion
	/// <summary>
	/// Kick reply: a non-negative m_Result is the roleId of the removed member.
	/// </summary>
	public void tickoutUnionPromotion(GM_Result result) 
	{
		string message = string.Empty;
		
		if(result.m_Result >= 0) {
			
			is_update_log = true;
			
			RemoveOnePlayer(result.m_Result);
			message = Localization.Localize("union tickout error 1");
		}
		else if(result.m_Result == -1) {
			message = Localization.Localize("union tickout error 2");
		}
		else if(result.m_Result == -2) {
			message = Localization.Localize("union tickout error 3");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
	}
	
	
	
	/// <summary>
	/// Rewrites the job on every row with this roleId: the row's UnionButton, the shared
	/// GM_GangRole object and the job label. For the local player playerJob changes too, so the
	/// next menu opened uses the new rank. Rows are not re-sorted.
	/// </summary>
	private void updateOnPlayerDetail(int roleId,int job) {
		for(int i = 0; i < allPlayers.Count; i++) {
			GameObject obj = allPlayers[i].obj;
			GM_GangRole role = allPlayers[i].role;
			
			if(roleId != role.roleId) {
				continue;
			}
			
			if(roleId == FTPlayerLocal.roleInfo.m_RoleID) {
				playerJob = job;
			}
			
			UnionButton btn = obj.transform.Find("collider").GetComponent<UnionButton>();
			btn.job = job;
			btn.roleId = roleId;
			
			role.job = job;
			
			UILabel name = obj.transform.Find("job").GetComponent<UILabel>();
			name.text = Localization.Localize("job " + (job + 1).ToString());
		}
	}
	
	/// <summary>
	/// Returns the 1-based index of the row whose GameObject is named after roleId, or 0 if there
	/// is none.
	/// </summary>
	private int PositionId(int roleId) 
	{
		for(int i = 0; i < allPlayers.Count; i++) {
			GameObject obj = allPlayers[i].obj;
			if(obj.name.Equals(roleId.ToString())) {
				return i + 1;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Destroys and removes the row named after roleId and re-lays out the rest. If the highlighted
	/// position now lies past the end, the cursor moves to the last row: with cursor_position 5 and
	/// 5 rows, removing one leaves 4 &lt; 5, so the cursor goes to index 3.
	/// </summary>
	private void RemoveOnePlayer(int roleId) 
	{
		for(int i = 0; i < allPlayers.Count; i++) {
			GameObject obj = allPlayers[i].obj;
			if(obj.name.Equals(roleId.ToString())) {
				Destroy(obj);
				allPlayers.RemoveRange(i,1);
			}
		}
		
		updateUnionTablePosition();
		
		int cnt = allPlayers.Count;
		
		if(cnt < cursor_position) {
			GameObject temp_table = allPlayers[cnt-1].obj;
			if(temp_table == null) {
				return ;
			}
			
			Transform temp_table_back = temp_table.transform.Find("back_1");
			Transform temp_cursor_back = transform.Find("AllPlayers/Panel/cursor/brack_1");
			
			if(temp_table_back != null && temp_cursor_back != null) {
				temp_cursor_back.position = temp_table_back.position;
			}
		}
	}
	#endregion
	#endregion
	/// <summary>
	/// Finds the GM_GangRole for roleId among the rows, skipping rows without a role; returns null
	/// if none matches.
	/// </summary>
	private GM_GangRole getChooseRoleName(int roleId) 
	{
		for(int i = 0; i < allPlayers.Count; i++) {
			if(allPlayers[i].role == null) {
				continue;
			}
			if(allPlayers[i].role.roleId == roleId) {
				return allPlayers[i].role;
			}
		}
		return null;
	}

    /// <summary>
    /// 捐献上缴
    /// </summary>
    private void OpenInput()
    {
        // Fades the donation panel in when it is found, after playing the open sound.
        PlayAudio(true);
        Transform input_field = transform.Find("InputPanel");
        if (input_field != null)
        {
            DisplayGameObject(input_field.gameObject);
        }
    }
    /// <summary>
    /// Cancel: resets the button scale to one, clears the input, and fades the panel out.
    /// </summary>
    private void Click_Canel(GameObject btn_obj)
    { 
        PlayAudio(false);
        
        btn_obj.transform.localScale = Vector3.one;
        UIInput input_input = inputpanel_obj.transform.Find("Input").GetComponent<UIInput>();
        input_input.text = String.Empty;

        HiddenGameObject(inputpanel_obj);
    }
    /// <summary>
    /// Donation confirm: rejects empty input and any non-digit character (clearing the field), then
    /// hides the panel and parses the amount. If the amount exceeds the diamond balance, the
    /// shortfall goes to the no-money dialog (500 requested with 320 held gives 180); otherwise the
    /// amount is sent as a donation.
    /// </summary>
    private void Click_OK(GameObject btn_obj)
    {
        PlayAudio(false);
        int money = 0;
        UIInput input_input = inputpanel_obj.transform.Find("Input").GetComponent<UIInput>();
        if (input_input.text.Equals(string.Empty))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union persent 4"));
            return;
        }

        char[] chars = input_input.text.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (!char.IsNumber(chars[i]))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union persent 3"));
                input_input.text = String.Empty;
                return;
            }
        }
        HiddenGameObject(inputpanel_obj);
        money = int.Parse(input_input.text);

        input_input.text = String.Empty;

        if (money > FTPlayerLocal.roleInfo.diamond)//元宝不足
        {
            GTScene currSence = GTSceneManager.GetManager().GetCurrentScene();
            int n = (int)(money - FTPlayerLocal.roleInfo.diamond);
            GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
            GTDialogManager.DialogBoxNoMoneyTip(currSence, n, window, true);
            return;
        }

        union_model.notifyfunction("SendDonationToUnion", money);

    }
    /// <summary>
    /// Donation reply: -1 and -100 give error prompts, and 0 refreshes the level, experience,
    /// contribution, history and member labels. Other codes prompt with empty text.
    /// </summary>
    private void returnNowPersent(GM_PresentResult result)
    {
        string tmp = string.Empty;
        if (result.result == -1)
            tmp = Localization.Localize("union persent 2");
        else if (result.result == -100)
            tmp = Localization.Localize("union persent 1");
        else if (result.result == 0)
        {
            tmp = Localization.Localize("union persent 0");
            GameObject grade_object = transform.Find("Contribution_panel/union_grad").gameObject;
            GameObject xianjin_button = transform.Find("Contribution_panel/jianxian_btn").gameObject;
            if (result.gangLv >= 20)
            {
                grade_object.SetActive(false);
                xianjin_button.SetActive(true);
            }
            else if (result.gangLv < 20)
            {
                grade_object.SetActive(false);
                xianjin_button.SetActive(true);
            }


            UILabel exp = transform.Find("Detail/name_table/exp").GetComponent<UILabel>();
            
			// The bound is the table exp for the next level: level 5 reads the row for level 6,
			// and level 19 or above gives 0, shown as 'x/0'.
			int exp_d = getNextGradeExp(result.gangLv + 1);
            Debug.LogError("next_exp:" + exp_d);
            exp.text = result.gangExp.ToString() + "/" + exp_d.ToString();

            UILabel grade = transform.Find("Detail/name_table/grade").GetComponent<UILabel>();//等级
            grade.text = result.gangLv.ToString();

            UILabel my_honor_label = transform.Find("Contribution_panel/my_honor_label").GetComponent<UILabel>();//贡献值
            my_honor_label.text = result.present.ToString();

            UILabel history_honor_label = transform.Find("Contribution_panel/history_honor_label").GetComponent<UILabel>();
            history_honor_label.text = result.hisPresent.ToString();

            // The member count reuses now_gangNum from getMyganginfo together with the reply's new
            // maximum.
            string numbe = now_gangNum.ToString() + "/" + result.maxMember;
            UILabel numberLabel = transform.Find("Detail/name_table/number").GetComponent<UILabel>();
            numberLabel.text = numbe;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tmp);
    }
    #endregion

    #region userinterface

    /// <summary>
    /// Fades a panel out over 0.1 s and deactivates it when the tween ends, or at once if its alpha
    /// is already 0. eventReceiver is set to the panel so HiddenFinish knows which object to switch
    /// off.
    /// </summary>
    private void HiddenGameObject(GameObject obj)//隐藏
    {
        UIPanel pan = obj.GetComponent<UIPanel>();

        if (pan.alpha == 0)
        {
            obj.SetActive(false);
            return;
        }
        obj.SetActive(true);

        pan.alpha = 0;
        TweenAlpha fotp = obj.GetComponent<TweenAlpha>();

        if (fotp != null)
            Destroy(fotp);

        fotp = obj.AddComponent<TweenAlpha>();
        fotp.from = 1f;
        fotp.to = 0f;
        fotp.animationCurve = Union_Listen.mTweenCurve;
        fotp.style = UITweener.Style.Once;
        fotp.duration = 0.1f;
        fotp.method = UITweener.Method.EaseIn;
        fotp.eventReceiver = obj;
        fotp.onFinished = this.HiddenFinish;
    }
    /// <summary>
    /// Tween callback: deactivates the object stored in eventReceiver.
    /// </summary>
    private void HiddenFinish(UITweener tweener)
    {
        if (tweener.eventReceiver != null)
        {
            tweener.eventReceiver.SetActive(false);
        }
    }

    /// <summary>
    /// Activates a panel at alpha 0 and fades it to 1 over 0.1 s, replacing any running fade; no
    /// finish callback is set.
    /// </summary>
    private void DisplayGameObject(GameObject obj)
    {
        obj.SetActive(true);
        UIPanel pan = obj.GetComponent<UIPanel>();
        pan.alpha = 0;
        TweenAlpha theta = obj.GetComponent<TweenAlpha>();


        if (theta != null)
            Destroy(theta);

        theta = obj.AddComponent<TweenAlpha>();
        theta.from = 0f;
        theta.to = 1f;
        theta.animationCurve = Union_Listen.mTweenCurve;
        theta.style = UITweener.Style.Once;
        theta.duration = 0.1f;
        theta.method = UITweener.Method.EaseIn;
    }
    /// <summary>
    /// Reads the experience for a guild level from table type_gang in the local game.db. Levels 20
    /// and up return 0 without a query. A failed open is only logged and the query still runs, and
    /// a missing row or failed read gives 0. The item is closed whenever one was returned.
    /// </summary>
    private int getNextGradeExp(int lv)
    {
        if (lv >= 20)
            return 0;

        LocalConifg config = LocalConifg.getInstance();
        bool isopen = config.open("game.db");
        if (!isopen)
        {
            Helper.LogError("open local db failed");
        }
        localItem item = null;
        int exp = 0;
        string sqlcmd = "select * from type_gang where ganglevel=" + lv + ";";
        isopen = config.getLocalItem(sqlcmd, out item);
        if (isopen && item != null && item.read())
        {
            // Reads column 'exp', defaulting to 0.
            exp = item.getByColumnName("exp", 0);
        }
        else 
        {
            exp = 0;
        }
        if (item != null)
            item.close();
        return exp;
    }

    #endregion
}
