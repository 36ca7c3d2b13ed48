/*
 * Runs the elite dungeon window. On start it registers with two models, asks for the elite dungeon
 * list and draws the fatigue bar. When the list arrives, SaveData rebuilds one grid entry per
 * known dungeon from a hidden template and selects either the dungeon passed in by FTWindowsElite
 * or the first one. UpdateChooseFB then fills the detail, reward and enter-button panels for that
 * selection. The enter button's label text doubles as state, since ClickEnter compares it to
 * choose between a paid reset of today's tries and a battle request.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Elite_Listen : MonoBehaviour {
	BaseModel model;
	int choose_fbId;
	int choose_chapter = 12;										//精英副本对应章节
	List<GameObject> m_tempObj = new List<GameObject>();
	GM_EliteFBs eliteFB_list;
	BaseModel choose_model;
	/// <summary>
	/// Time of the last enter request; ClickEnter ignores clicks within 3 seconds of it.
	/// </summary>
	float now_time;
	GameObject template_obj;
	UISprite map_sprite;
	Vector3 map_size;
	UILabel tired_label;
	UIGrid grid;
	/// <summary>
	/// When true, the first selection comes from FTWindowsElite and the grid scrolls to it once;
	/// UpdateChooseFB clears it afterwards.
	/// </summary>
	bool is_go = false;

	// Use this for initialization
	void Start () {
		// Both fields are read first because SaveData and UpdateChooseFB use them to pick the
		// initial selection.
		FTWindowsElite eliteUI = transform.GetComponent<FTWindowsElite>();
		choose_fbId = eliteUI.fbId;
		is_go = eliteUI.is_go;

		model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Elitefb);
		if (null == model) {
			Debug.LogError("Elite_Listen.cs model is null..!");
			return;
		}

		choose_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		if (choose_model == null) {
			Debug.LogError("Elite_Listen.cs choose_model is null..!");
			return;	
		}

		// Registers this object under the handler names SaveData and updateTried, so the two
		// models can hand the dungeon list and fatigue changes to this script.
		model.RegisterViewObject("SaveData",this.gameObject);
		choose_model.RegisterViewObject("updateTried",this.gameObject);
		model.notifyfunction("SendForEliteFblist", null);
		template_obj = transform.Find("Camera/Anchor/Panel/AllElite/Grid/template").gameObject;
		grid = transform.Find("Camera/Anchor/Panel/AllElite/Grid").GetComponent<UIGrid>();

		updateTried ();
		// Backdates the last-enter time by 3 seconds so the first click on the enter button is not
		// throttled.
		now_time = Time.time - 3.0f;
	}

	/// <summary>
	/// Shows fatigue as "current/max", where max is the type-0 VIP access value for the player's
	/// VIP level, and scales a 276-unit bar to the ratio: 30 of 120 gives 276 * 0.25 = 69.
	/// </summary>
	void updateTried()
	{
		PlayerVip m_vip = PlayerVipMessage.getInterface().getVip();
		int maxTried = GetNum(0, (int)m_vip.m_viplv);
		int player_tired = FTPlayerLocal.roleInfo.m_tiredValue;
		tired_label = transform.Find("Camera/Anchor/Panel/Trited/num").GetComponent<UILabel>();
		tired_label.text = player_tired + "/" + maxTried.ToString();
		UISprite trited_sprite = transform.Find("Camera/Anchor/Panel/Trited/back_2").GetComponent<UISprite>();
		float temp = 0.0f;
		if (player_tired < maxTried) {
			temp = 276 * ((float)player_tired / (float)maxTried);
		} else {
			temp = 276;
		}
		trited_sprite.transform.localScale = new Vector3 (temp, 12, 1);
	}

	/// <summary>
	/// A null or empty list is ignored and the previous entries stay on screen.
	/// </summary>
	void SaveData(GM_EliteFBs acr)
	{
		if(null == acr || acr.count == 0)
		{
			return;
		}
		eliteFB_list = acr;
		// Old clones are destroyed immediately, so they are no longer grid children when the grid
		// is repositioned below.
		for(int i=0;i!=m_tempObj.Count;i++)
		{
			DestroyImmediate(m_tempObj[i]);
		}
		m_tempObj.Clear();

		for(int i = 0; i < acr.fbdatas.Count; i++)
		{
			GM_EliteFBData temp_eliteFB = acr.fbdatas[i];
			// Entries without local details for the elite chapter are skipped, so the grid can
			// hold fewer entries than the list.
			FBDetail temp_fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, choose_chapter, temp_eliteFB.fbtypeid);	
			if(null == temp_fbDetail)
			{
				continue;
			}
			GameObject temp_obj = Instantiate(template_obj) as GameObject;
			temp_obj.SetActive(true);
			temp_obj.transform.parent = template_obj.transform.parent;
			// The clone is named after its dungeon id, and ClickChooseFB parses this name back
			// into the id.
			temp_obj.name = temp_eliteFB.fbtypeid.ToString();
			temp_obj.transform.localPosition = Vector3.zero;
			temp_obj.transform.localScale = Vector3.one;			
			m_tempObj.Add(temp_obj);

			UICheckbox check_box = temp_obj.GetComponent<UICheckbox>();	
			if(is_go)
			{
				check_box.isChecked = false;
				if(temp_fbDetail.Id == choose_fbId)
				{
					check_box.isChecked = true;
				}
			}				
			
			UILabel temp_todayLimit = temp_obj.transform.Find ("state").GetComponent<UILabel>();
			GameObject temp_lockObj = temp_obj.transform.Find("suo").gameObject;
			// An isunlock of 0 makes this flag true, which shows the "suo" lock icon and the grey
			// hint text. Any other value hides the lock and, when no tries remain today, shows the
			// out-of-tries hint in green.
			bool temp_isUnlock = temp_eliteFB.isunlock == 0 ? true : false;
			temp_lockObj.SetActive(temp_isUnlock);
			if(!temp_isUnlock)
			{
				string temp_tips = temp_eliteFB.todaylefttimes == 0 ? Localization.Localize("elite kill to 0") : string.Empty;
				temp_todayLimit.text = temp_tips;
				if(temp_eliteFB.todaylefttimes == 0)
				{
						// Channels are given in 0–255 and divided by 255 to get Unity's 0–1 colour
						// range.
						temp_todayLimit.color = new Color(71, 255, 0, 255) / 255.0f;						
				}							
			}
			else
			{
				temp_todayLimit.text = Localization.Localize("elite unlock 0");
				temp_todayLimit.color =  new Color(142,156,126,255) / 255.0f;
			}			

			UILabel temp_Name = temp_obj.transform.Find("name").GetComponent<UILabel>();
			temp_Name.text = temp_fbDetail.name;

			UITexture temp_iconTexture = temp_obj.transform.Find("icon").GetComponent<UITexture>();
			string temp_iconStr = "icon/" + readICONData(temp_fbDetail.Id,"backicon");
 			// The icon loads asynchronously, and entries with isunlock 0 are drawn at half alpha.
 			StartCoroutine(setTexture(temp_iconStr,temp_iconTexture,temp_eliteFB.isunlock));
		}
		grid.repositionNow = true;

		if(is_go)
		{
			UpdateChooseFB(choose_fbId);
		}
		else
		{
			// Without a preselection the first list entry is chosen; if it has no local details,
			// UpdateChooseFB returns without changing anything.
			UpdateChooseFB(eliteFB_list.fbdatas[0].fbtypeid);
		}
	}

	void ClickChooseFB(GameObject btn_obj)
	{
		int temp_fbId = int.Parse(btn_obj.name);
		UpdateChooseFB(temp_fbId);
	}	

	/// <summary>
	/// Looks the id up in the current list and in the local details. If either is missing nothing
	/// changes; otherwise the id becomes choose_fbId and every detail panel is refreshed.
	/// </summary>
	void UpdateChooseFB(int fbid)
	{
		if(null == eliteFB_list)
		{
			return;
		}

		GM_EliteFBData temp_eliteFB = null;
		for(int i=0;i<eliteFB_list.fbdatas.Count;i++)
		{
			if(fbid == eliteFB_list.fbdatas[i].fbtypeid)
			{
				temp_eliteFB = eliteFB_list.fbdatas[i];
				break;
			}
		}
		if(null == temp_eliteFB)
		{
			return;
		}

		FBDetail temp_fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, choose_chapter, fbid);	
		if(null == temp_fbDetail)
		{
			return;
		}
		
		choose_fbId = fbid;
		UILabel highestRecord_name = transform.Find("Camera/Anchor/Panel/FBDetail/record/name").GetComponent<UILabel>();
		highestRecord_name.text = temp_eliteFB.highest_record_rolename;

		// A record time of 0 or less shows an empty label.
		string temp_time = CountDownTime(temp_eliteFB.highest_recordtime);

		UILabel highestRecord_time = transform.Find("Camera/Anchor/Panel/FBDetail/record/time").GetComponent<UILabel>();
		highestRecord_time.text = temp_time;
		
		UILabel today_fight = transform.Find("Camera/Anchor/Panel/FBDetail/today").GetComponent<UILabel>();
		today_fight.text = string.Format(Localization.Localize("prince fightNum"), temp_eliteFB.todaylefttimes);

		FTImageButton enter_btn = transform.Find("Camera/Anchor/Panel/FBReward/enter_btn").GetComponent<FTImageButton>();
		// An isunlock of 0 disables the enter button and gives it the grey sprite for every state.
		if(temp_eliteFB.isunlock == 0)
		{
			enter_btn.enabled = false;
			enter_btn.target.spriteName = "btn_1_w";
			enter_btn.normalSprite = "btn_1_w";
			enter_btn.pressedSprite = "btn_1_w";
			enter_btn.disabledSprite = "btn_1_w";
		}
		else
		{
			enter_btn.enabled = true;
			enter_btn.target.spriteName = "btn_1_n";
			enter_btn.normalSprite = "btn_1_n";
			enter_btn.pressedSprite = "btn_1_h";
			enter_btn.disabledSprite = "btn_1_h";
		}
		// The sprite is sized explicitly after its name is swapped, fixing it at 208 by 73.
		enter_btn.target.transform.localScale = new Vector3(208, 73, 1);

		DisplayFBRewardGoods();

		UILabel enter_word = enter_btn.transform.Find("Label").GetComponent<UILabel>();
		if (null != enter_word) {
			// With no tries left and VIP level 5 or higher, the button offers a reset. ClickEnter
			// reads this text back to pick its branch, so both places must use the same
			// localization key.
			if(0 == temp_eliteFB.todaylefttimes && FTPlayerLocal.Instance().vip_lv >= 5)
			{
				enter_word.text = Localization.Localize("elite btn refsh");
			}
			else
			{
				enter_word.text = Localization.Localize("elite btn in");
			}
		}

		bool isGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_EliteCopy);
		GameObject guideObj = transform.Find("Camera/Anchor/Panel/FBReward/TaskGuide").gameObject;
		guideObj.SetActive(isGuide);

		// Scrolls once to the preselected entry. For id 1305, temp_id is 5 and then 3, so the grid
		// springs 750 units left; ids up to 1302 do not scroll.
		if(is_go)
		{
			int temp_id = choose_fbId - 1300;
			if(temp_id > 2)
			{
				temp_id -= 2;
				GameObject grid_obj = 	transform.Find("Camera/Anchor/Panel/AllElite/Grid").gameObject;
				Vector3 des_location = grid_obj.transform.localPosition + Vector3.left * (temp_id * 250.0f);
				SpringPosition.Begin(grid_obj, des_location, 8.0f);
			}			
			is_go = false;
		}
	}

	/// <summary>
	/// In reset mode it checks the remaining resets and the diamond cost, then asks for
	/// confirmation. Otherwise it completes the elite guide step if that step is active and sends a
	/// battle request for the selected dungeon.
	/// </summary>
	void ClickEnter(GameObject obj)
	{
		float temp = Time.time - now_time;
		if(temp < 3.0f)
			return;
		UILabel enter_word = obj.transform.Find("Label").GetComponent<UILabel>();

		if (null != enter_word && enter_word.text == Localization.Localize("elite btn refsh")) {

			if(eliteFB_list.restTime == 0)
			{
				string temp_err = Localization.Localize("no shuaxin times");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp_err);
				return;
			}
			// When diamonds run short, the shortfall goes to the no-money dialog: a cost of 50
			// with 30 owned gives 20.
			if(eliteFB_list.restDiamond > (int)FTPlayerLocal.roleInfo.diamond)
			{
				int need_diamond = eliteFB_list.restDiamond - (int)FTPlayerLocal.roleInfo.diamond;
				if(need_diamond < 0)
				{
					need_diamond = 0;
				}
				GTDialogManager.DialogBoxNoMoneyTip(GTSceneManager.GetManager().GetCurrentScene(),need_diamond);
				return;
			}		
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			string message = Localization.Localize("shuaxin words");
			message = string.Format(message, eliteFB_list.restDiamond,eliteFB_list.restTime);
			GTScene curr_scene = GTSceneManager.GetManager().GetCurrentScene();
			// The reset request is sent only from SureReset, after the player confirms.
			GTWindowManager.OpenRelicsDialogBox(curr_scene, SureReset, Localization.Localize("elite btn refsh"), message);
		}
		else
		{
			bool isGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_EliteCopy);
			if(isGuide)
			{
				NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_EliteCopy);
			}

			GM_BattlePVE_Request req = new GM_BattlePVE_Request();
			req.PVESceneID = choose_fbId;

			req.chapterid = choose_chapter;
			req.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
			req.hardlevel = 0;
			choose_model.notifyfunction("SendEnterFbMsg", req);
			
			// Only battle requests start the 3-second throttle; opening the reset dialog does not.
			now_time = Time.time;
		}
	}

	void SureReset(GTDialog dialog, GTDialog.Action action)
	{
		if(GTDialog.Action.OK == action)
		{
			model.notifyfunction("RequestReset", null);
		}
	}

	/// <summary>
	/// Fills slots goods_1 to goods_4 from loot positions 0 to 3 of the selected dungeon. Each slot
	/// is hidden first and shown only if its loot row resolves to an object.
	/// </summary>
	void DisplayFBRewardGoods()
	{
		for(int i=1;i<5;i++)
		{
			Type_Object temp_obj = GetRewardGoods(choose_fbId,  i - 1);
			GameObject temp_gameObj = transform.Find("Camera/Anchor/Panel/FBReward/Reward/grid/goods_" + i.ToString()).gameObject;
			temp_gameObj.SetActive(false);
			if(null == temp_obj)
				continue;
			temp_gameObj.SetActive(true);

			UITexture goods_icon = temp_gameObj.transform.Find("icon").GetComponent<UITexture>();
			string textureUrl = "icon/" + temp_obj.m_objecticon;
			// Passing 1 as the unlock flag keeps goods icons at full alpha.
			StartCoroutine(setTexture(textureUrl,goods_icon,1));

			UILabel goods_name = temp_gameObj.transform.Find("Label").GetComponent<UILabel>();
			goods_name.text = temp_obj.s_color + temp_obj.m_name;
		}
	}

	void CloseWin()
	{
		GTWindow mUI = transform.GetComponent<FTWindowsElite>();
		if (mUI != null) {
			GTWindowManager.CloseWindow(ref mUI);
		}
	}

	/// <summary>
	/// Returns one column of the dungeon's type_copy row, or an empty string when no row matches.
	/// </summary>
	string readICONData(int fbid,string field)
	{
		LocalConifg db = LocalConifg.getInstance();
		bool ret = db.open("game.db");	
		if(!ret)
		{
			Helper.LogError("open local db failed");
		}
		string temp_chapterName = string.Empty;
		localItem item = null;
		string sql = "select * from type_copy where id=" + fbid + ";";
		ret = db.getLocalItem(sql, out item);
		if(ret && null != item && item.read())
		{
			temp_chapterName = item.getByColumnName(field, string.Empty);
		}	
		else
		{
			return temp_chapterName;
		}
		item.close();
		return temp_chapterName;
	}

	/// <summary>
	/// Waits for the texture to load from the pak file, then applies it with an unlit transparent
	/// shader; an unlock value of 0 halves the alpha.
	/// </summary>
	public IEnumerator setTexture(string texturename,UITexture texture,int unlock)
	{		
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null)
		{
			yield return 0;
		}
		TextureHolder holder = new TextureHolder();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));
		
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
		if(unlock == 0)
		{
			texture.alpha = 0.5f;
		}
	}

	/// <summary>
	/// Maps the objectid of the dungeon's loot row at this position to a local object, or returns
	/// null when no row matches.
	/// </summary>
	Type_Object GetRewardGoods(int fbid, int postion)
	{
		LocalConifg db = LocalConifg.getInstance();
		bool ret = db.open("game.db");
		if (!ret) {
			Helper.LogError("open local db failed");
		}
		Type_Object mtypeObj = null;
		localItem item = null;
		string sql = "select * from type_copyloot where copyid=" + fbid + " and position=" + postion + ";";
		ret = db.getLocalItem(sql, out item);
		if (ret && null != item && item.read()) {
			int temp_objId = item.getByColumnName("objectid", 0);
			mtypeObj = Local_Type_Object.getInstance().GetObj((uint)temp_objId);
		}
		item.close();
		return mtypeObj;
	}
	
	/// <summary>
	/// Splits seconds into hours, minutes and seconds, each padded to two digits: 3725 gives 1, 2
	/// and 5, so "01:02:05". Hours above 99 are written in full.
	/// </summary>
	string CountDownTime(int second)
	{
		if (second <= 0) {
			return string.Empty;		
		}
		int hour = (second - second % 3600) / 3600;
		int min = second % 3600 / 60;
		second = second % 60;
		string show_str = string.Empty;
		if (hour < 10) {
			show_str = show_str + "0" + hour.ToString();		
		} else {
			show_str = show_str + hour.ToString();		
		}
		show_str = show_str + ":";
		if (min < 10) {
			show_str = show_str + "0" + min.ToString();		
		} else {
			show_str = show_str + min.ToString();		
		}
		show_str = show_str + ":";
		if (second < 10) {
			show_str = show_str + "0" + second.ToString();		
		} else {
			show_str = show_str + second.ToString();		
		}	
		return show_str;		
	}

	/// <summary>
	/// Returns propertyvalue from type_vipaccess for the VIP level and property type, or 0 when no
	/// row matches.
	/// </summary>
	int GetNum (int type, int level)
	{
		LocalConifg db = LocalConifg.getInstance();
		bool ret = db.open("game.db");
		if (!ret) {
			Helper.LogError("open local db failed");
		}
		int propertyValue = 0;
		localItem item = null;
		string sql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
		ret = db.getLocalItem(sql, out item);
		if (ret && item != null && item.read()) {
			propertyValue = item.getByColumnName("propertyvalue",0);		
		} else {
			return propertyValue;
		}
		item.close();
		return propertyValue;
	}
}
