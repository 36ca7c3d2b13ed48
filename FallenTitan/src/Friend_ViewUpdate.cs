/*
 * Drives the friends window: it keeps four tabs (my friends, nearby players, blacklist and player
 * search) and one scrolling row list showing the active tab. Start registers the view with the
 * friend model under method names, then builds the first list. Each tab button sends a request
 * through the model. The list is rebuilt in updateView_friend from FriendManager's dictionary for
 * the layer kept in m_fchflag. Clicking a row stores its player id, moves a highlight and opens a
 * per-tab pop-up menu. The menu's actions all act on that stored id and player record.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ZalveFen;
using PBMessage;
using FallenTitan;
using UnityEngine.SocialPlatforms;

public class Friend_ViewUpdate : MonoBehaviour
{
	/// <summary>
	/// Friend model used for every request and for view registration. If it is null after
	/// InitializeData, no other field is set up.
	/// </summary>
	private BaseModel model; //the controller
	private BaseModel chat_model;
	private Transform m_friendcount;
	private List<GameObject> m_items;	
	/// <summary>
	/// Player id parsed from the name of the last clicked row. Every add, delete, blacklist, invite
	/// and profile action sends this id.
	/// </summary>
	private int m_current_operate_id = -1;
	/// <summary>
	/// Active tab. It picks the FriendManager layer to list, the pop-up variant and the empty-list
	/// prompt text.
	/// </summary>
	private Friend_layer m_fchflag = Friend_layer.MyFriend;
	private GameObject m_pop_menu_obj = null;
	private GameObject m_pop_menu_blacklist_obj = null;
	private GameObject m_pop_menu_add_obj = null;
	private GameObject m_pop_menu_del_obj = null;
	/// <summary>
	/// Record looked up for m_current_operate_id. Whisper, mail and union invite read its name and
	/// id.
	/// </summary>
	private FriendData m_current_playerInfo = null;

	private string m_path_item_table = "anchor/button_childpanel/drag_panel/table"; // right scroll panel
    private string m_path_item = "anchor/button_childpanel/drag_panel/table/item"; // one row instance

	/// <summary>
	/// World position of the row table, restored after every rebuild so a scrolled list starts at
	/// the top again.
	/// </summary>
	private Vector3 m_positon_item_table;
	private List<Vector3> m_positon_list_menu;
	/// <summary>
	/// Drag panel local position and clip range, captured once so each rebuild can reset the scroll
	/// state through FTFunctionClass.Reset.
	/// </summary>
	private Vector3 m_positon_item_panel;
	private Vector4 m_panel_clip_range;

	private GameObject m_button_add_friend;
	private GameObject m_friend_title;
	/// <summary>
	/// Row highlight. It sits under the table, so it is hidden and re-zeroed whenever rows are
	/// cleared.
	/// </summary>
	private GameObject m_blue_light;

	// Use this for initialization
	void Start () 
    {
        // InitializeData must run before registration and the first UpdateDisplayer call, because
        // it creates m_items and sets model and the highlight that those calls use.
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_FRIEND);
        InitializeData();
        // Registers this object under each method name the model may invoke, so updateView_friend,
        // UpdateDisplayer and UpdateFriendCount act as callbacks for model data changes.
        model.RegisterViewObject("updateView_friend", this.gameObject);
		model.RegisterViewObject("UpdateDisplayer", this.gameObject);
		model.RegisterViewObject("UpdateFriendCount", this.gameObject);
		UpdateDisplayer();
		UpdateFriendCount();
		ShowFriendTips(true);

		// Fills every static label with localized text by child path; a wrong path affects only
		// that label.
		FTFunctionClass.ChangeLabeText(transform, "anchor/MaxFriendTips/chinese", Localization.Localize("FriendMaxLine"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/background/Label", Localization.Localize("friend"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/blacklist/Label", Localization.Localize("friend_black"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/button_add_friend/Label", Localization.Localize("friend_add"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/myfriend/Label", Localization.Localize("friend_my"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/nearfriend/Label", Localization.Localize("friend_near"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/searchfriend/Label", Localization.Localize("friend_search"));

		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/title/headIamge", Localization.Localize("friend_headImage"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/title/jobAndLv", Localization.Localize("friend_lv"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/title/name", Localization.Localize("friend_name"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/title/point", Localization.Localize("friend_job"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/button_childpanel/title/power", Localization.Localize("friend_property 1"));

		FTFunctionClass.ChangeLabeText(transform, "anchor/panel_add_friend/Label", Localization.Localize("update_friend_tips 1"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/panel_search/Btn_search/words", Localization.Localize("friend_searchButton"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/panel_search/Input/Label", Localization.Localize("friend_InputName"));

		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_add_balcklist/words", Localization.Localize("friend_poppanel 6"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_add_friend/words", Localization.Localize("friend_poppanel 3"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_delete_friend/words", Localization.Localize("friend_poppanel 4"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_invite_union/words", Localization.Localize("friend_poppanel 5"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_view_role/words", Localization.Localize("friend_poppanel 2"));
		FTFunctionClass.ChangeLabeText(transform, "anchor/poppanel/button_whisper/words", Localization.Localize("friend_poppanel 1"));

		FTFunctionClass.ChangeLabeText(transform, "anchor/pop_blackist_panel/button_delete/Label", Localization.Localize("friend_fireBalckList"));
	}
	void OnDestroy()
	{
		if(this.model!=null)
		{
			model.UngisterViewObject(this.gameObject);
		}
		
		// Drops cached search results, so a reopened window does not show the previous search.
		FriendManager.GetInstance().ClearFriendDataByLayer(Friend_layer.SearchPlayer);
	}

	private void InitializeData()
	{
		m_items = new List<GameObject>();
		
		//register the view functions to the model so that the relative view functions can be called in the model.
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend); 
		// Missing models end setup early, leaving the pop-up, highlight and saved layout fields
		// unset.
		if (null == this.model)
		{
			return;
		}
        this.chat_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
		if (null == this.chat_model)
		{
			return;
		}

		m_pop_menu_obj = transform.Find("anchor/poppanel").gameObject;
		m_pop_menu_blacklist_obj = transform.Find("anchor/pop_blackist_panel").gameObject;
		m_pop_menu_add_obj = transform.Find("anchor/poppanel/button_add_friend").gameObject;
		m_pop_menu_del_obj = transform.Find("anchor/poppanel/button_delete_friend").gameObject;
		m_blue_light = transform.Find("anchor/button_childpanel/drag_panel/table/Bluebg").gameObject;

		//record the changeable windows position and size, resume it after switch the page layer.
		m_positon_item_table = this.transform.Find(m_path_item_table).position;
		m_positon_item_panel = this.transform.Find("anchor/button_childpanel/drag_panel").localPosition;
		m_panel_clip_range = this.transform.Find("anchor/button_childpanel/drag_panel").GetComponent<UIPanel>().clipRange;
		m_button_add_friend = transform.Find("anchor/button_childpanel/button_add_friend").gameObject;
		m_friend_title = transform.Find("anchor/button_childpanel/title").gameObject;
	}

	// update the right window in comunction with the model.
	private void updateView_friend(int flag)
	{
		// Rebuilds the row list for one FriendManager layer. It resets scrolling, destroys the old
		// rows, clones the hidden template once per dictionary entry, fills its labels and icon,
		// then restores the table position.
		GameObject m_item_table = this.transform.Find("anchor/button_childpanel/drag_panel").gameObject;
		FTFunctionClass.Reset(m_item_table, m_positon_item_panel, m_panel_clip_range);
		ClearItems();
		Dictionary<int, FriendData> m_friends = FriendManager.GetInstance().GetFriendInfo(flag);

		// An empty or null layer shows the add-friend prompt instead of rows. The search tab never
		// shows it, because it has its own search panel.
		if(null == m_friends || 0 == m_friends.Count)
		{
			if(Friend_layer.SearchPlayer != m_fchflag)
			{
				DisplayRandomAddFriendUI(true);
			}

			return ;
		}
		DisplayRandomAddFriendUI(false);

		int pos_index = 0;
		foreach(KeyValuePair<int, FriendData> pair in m_friends)
		{
			// Clones the inactive template row. Its name "item" plus the dictionary key is what
			// OnPlayerInfoItemClick later parses back into a player id.
			GameObject item = (GameObject)UnityEngine.Object.Instantiate(this.transform.Find(m_path_item).gameObject);
			item.name = "item"+pair.Key;
			item.transform.parent = GameObject.Find(m_path_item_table).transform;
			// Rows are 95 units apart, starting 30 below the table origin: the first row sits at y
			// = -30, and the third (pos_index 2) at -220.
			item.transform.localPosition = new Vector3(0, pos_index*-95 - 30, 0);
			item.transform.localScale = new Vector3(1,1,1);
			item.SetActive(true);
			m_items.Add(item);

			//update the relative view by the UI attribution.
			string profix = "name/value";
			UILabel temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			// VIP players get an NGUI colour tag before their name. For example, isvip 3 gives
			// "[FF9900]VIP3[-]" followed by the name, and the colour ends at "[-]".
			if(pair.Value.isvip>0)
				temp_label.text = "[FF9900]VIP"+pair.Value.isvip+"[-]"+pair.Value.name;
			else
				temp_label.text = pair.Value.name;

			profix = "point/value";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			// professionals
			temp_label.text = Localization.Localize("professional " + pair.Value.profession.ToString());

			profix = "profession/value";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			temp_label.text = "" + pair.Value.level.ToString() + Localization.Localize("friend_lvtext");

			profix = "achievement/valuetype";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			temp_label.text = Localization.Localize("friend_property 0");

			profix = "achievement/value";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			temp_label.text = pair.Value.pvplevel.ToString();

			profix = "fighting/valuetype";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			temp_label.text = Localization.Localize("friend_property 1");

			profix = "fighting/value";
			temp_label = item.transform.Find(profix).GetComponent<UILabel>();
			temp_label.text = pair.Value.fight.ToString();

			profix = "name/head";
			UISprite temp_sprite = item.transform.Find(profix).GetComponent<UISprite>();
			// Head sprite names count from 1 while profession counts from 0, as on the city's head.
			temp_sprite.spriteName = "profession_"+(pair.Value.profession + 1).ToString();

			++pos_index;
		}
		// The rows are new, so any earlier highlight target is gone. The next click will snap the
		// highlight into place instead of animating it.
		m_blue_light.SetActive(false);

		m_friend_title.SetActive(true);

		Transform panelTransform = this.transform.Find(m_path_item_table);
		panelTransform.position = m_positon_item_table;
	}

	private void DisplayRandomAddFriendUI(bool display_flag)
	{
		// The prompt text key ends with the numeric value of the current tab. Each tab can
		// therefore have its own empty-list message.
		string new_text = Localization.Localize("update_friend_tips " + ((int)m_fchflag).ToString());
		Transform current_transform = this.transform.Find("anchor/panel_add_friend/Label");
		if( null != current_transform)
		{
			UILabel temp_text = current_transform.GetComponent<UILabel>();
			if( null != temp_text)
			{
				temp_text.text = new_text;
			}
		}

		string path = "anchor/panel_add_friend";
		GameObject target = this.transform.Find(path).gameObject;
		target.SetActive(display_flag);
	}

	private void DisplaySearchFriendUI(bool display_flag)
	{
		string path = "anchor/panel_search";
		GameObject target = this.transform.Find(path).gameObject;
		target.SetActive(display_flag);
	}

	private void OnBackgroundClick()
	{
		// Hides both pop-ups when the background is clicked, without changing the stored
		// selection.
		m_pop_menu_obj.SetActive(false);
		m_pop_menu_blacklist_obj.SetActive(false);
	}

	private void OnPlayerInfoItemClick(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		// get the playerid;
		int new_operate_id = 0;
		// Strips the four-letter row-name prefix. For example, "item1024" gives 1024. A name with
		// no number after the prefix fails the parse and the click is ignored.
		bool result = int.TryParse(obj.name.Substring(4), out new_operate_id);
		if(!result)
		{
			return ;
		}

		if(0 == m_current_operate_id)
		{
			m_current_operate_id = new_operate_id;
		}

		// A repeat click on the same row flips the current tab's pop-up. The per-layer block below
		// then positions and shows it again.
		if(new_operate_id == m_current_operate_id)
		{
			if(null != m_pop_menu_obj && Friend_layer.Blacklist != m_fchflag)
			{
				if(m_pop_menu_obj.activeSelf)
				{
					m_pop_menu_obj.SetActive(false);
				}
				else
				{
					m_pop_menu_obj.SetActive(true);
				}
			}
			
			if( null != m_pop_menu_blacklist_obj && Friend_layer.Blacklist == m_fchflag)
			{
				if(m_pop_menu_blacklist_obj.activeSelf)
				{
					m_pop_menu_blacklist_obj.SetActive(false);
				}
				else
				{
					m_pop_menu_blacklist_obj.SetActive(true);
				}
			}
		}
		m_current_operate_id = new_operate_id;
		m_current_playerInfo = FriendManager.GetInstance().GetPlayerDataByID(m_current_operate_id);
		
		
		// move light to the noticed item.
		SpringPosition panel_light = m_blue_light.GetComponent<SpringPosition>();
		if (null != panel_light)
		{
			if(m_blue_light.activeSelf)
			{
				panel_light.target = obj.transform.localPosition;
				panel_light.enabled = true;
			}
			else
			{
				m_blue_light.transform.localPosition = obj.transform.localPosition;
				m_blue_light.SetActive(true);
			}
		}

		// set the popup menu position.  every layer has special item.
		Vector3 temp_position = obj.transform.localPosition;
		// My-friend rows offer delete, and search results offer add. Nearby rows choose between
		// them by checking friendship. The blacklist uses its own pop-up, placed at the clicked
		// row rather than at the fixed spot.
		if(Friend_layer.MyFriend == m_fchflag)
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0,-70,-10);
			m_pop_menu_del_obj.SetActive(true);
			m_pop_menu_add_obj.SetActive(false);
			m_pop_menu_obj.SetActive(true);
		}
		else if( Friend_layer.NearPlayer == m_fchflag)
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0,-70,-10);
			if(FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(m_current_operate_id))
			{
				m_pop_menu_del_obj.SetActive(true);
				m_pop_menu_add_obj.SetActive(false);
			}
			else
			{
				m_pop_menu_del_obj.SetActive(false);
				m_pop_menu_add_obj.SetActive(true);
			}
			m_pop_menu_obj.SetActive(true);
		}
		else if(Friend_layer.Blacklist == m_fchflag)
		{
			m_pop_menu_blacklist_obj.transform.localPosition = new Vector3(temp_position.x,temp_position.y,-5);
			m_pop_menu_blacklist_obj.SetActive(true);
		}
		else if(Friend_layer.SearchPlayer == m_fchflag)
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0,-70,-10);
			m_pop_menu_del_obj.SetActive(false);
			m_pop_menu_add_obj.SetActive(true);
			m_pop_menu_obj.SetActive(true);
		}

        if (null != m_pop_menu_obj)
        {
            // When the local player is in no union, the invite button has its sprite recoloured
            // and its BoxCollider disabled, so clicks on it are not received. Joining a union
            // reverses both on the next row click.
            UnionsModel union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
            if (null != union_model)
            {
                bool is_in_union = union_model.getAmIInUnion();
                if (!is_in_union)
                {
                    if (!FTFunctionClass.ChangeSpriteColor(m_pop_menu_obj.transform, "button_invite_union/background",true))
                    {
                        Helper.LogError("error!");
                    }
                    if (!SetColiderActive(m_pop_menu_obj.transform, "button_invite_union",false))
                    {
                        Helper.LogError("error!");
                    }
                }
                else
                {
                    FTFunctionClass.ChangeSpriteColor(m_pop_menu_obj.transform, "button_invite_union/background",false);
                    if (!SetColiderActive(m_pop_menu_obj.transform, "button_invite_union",true))
                    {
                        Helper.LogError("error!");
                    }
                }
            }
        }
	}

	/// <summary>
	/// Sets a sprite name and resizes it to pixel-perfect. It returns false if the parent, child
	/// path or UISprite is missing.
	/// </summary>
	private bool FindSpriteChangename(Transform parent, string path, string spritename)
	{
		if(null != parent)
		{
			Transform target = parent.Find(path);
			if(null != target)
			{
				UISprite temp_sprite = target.GetComponent<UISprite>();
				if(null != temp_sprite)
				{
					temp_sprite.spriteName = spritename;
					temp_sprite.MakePixelPerfect();
					return true;
				}
			}
		}
		
		return false;
	}

    /// <summary>
    /// Enables or disables the BoxCollider on a child. It returns false, and the caller logs an
    /// error, when the parent, child or collider is missing.
    /// </summary>
    private bool SetColiderActive(Transform parent, string path, bool flag)
    {
        if (null != parent)
        {
            Transform target = parent.Find(path);
            if (null != target)
            {
                BoxCollider box_coidler = target.GetComponent<BoxCollider>();
                if (null != box_coidler)
                {
                    box_coidler.enabled = flag;                    
                    return true;
                }
            }
        }

        return false;
    }

	private void OnAddFriendWhenNoFriendClick(GameObject obj)
	{
		// Sent with no player id, so the model chooses whom to add.
		model.notifyfunction("RequestAddNewPlayer", null);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void OnAddFriendClick(GameObject obj)
	{
		// Each pop-up action sends the stored id to the model and closes its menu. The list itself
		// is refreshed only through the registered callbacks.
		model.notifyfunction("RequestAddFriend", m_current_operate_id);
		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	
	private void OnDeleteFriendClick(GameObject obj)
	{
		model.notifyfunction("RequestDeleteFriend", m_current_operate_id);
		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	
	private void OnAddBlacklistClick(GameObject obj)
	{
		model.notifyfunction("RequestAddBlacklist", m_current_operate_id);
		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void OnDeleteBlacklistClick(GameObject obj)
	{
		model.notifyfunction("RequestDeleteBlacklist", m_current_operate_id);
		m_pop_menu_blacklist_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void OnWhisperClick(GameObject obj)
	{
		// close the windows first;
		CloseWindow();

		if (null != this.chat_model)
		{
			// Chat receives one comma-joined string of id, name and VIP level. For example, id
			// 1024, name Hero and VIP 2 give "1024,Hero,2".
			this.chat_model.notifyfunction("OpenChat", m_current_playerInfo.playerid + "," + m_current_playerInfo.name+","+m_current_playerInfo.isvip);
		}
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void OnSendMailClick(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		CloseWindow();
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		// Opens the mail window as a sub-window. CallbackOpenEmail fills the recipient once it
		// exists.
		GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), CallbackOpenEmail);
	}

	private void OnCheckPlayerInfoClick()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		// Passes this window's object along with the stored id to the profile viewer.
		ViewProfileManager.GetInstance().OpenViewProfileUI(m_current_operate_id, this.gameObject);		
	}

	private void OnInviteJoinUnionClick(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		m_pop_menu_obj.SetActive(false);
		// invite friend the join the union . send a message to the player client . 
		BaseModel temp_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if(null == temp_model)
		{
			return ;
		}
		// The invite carries the selected player's name and id, and is sent through the union
		// model rather than the friend model.
		GM_InviteData info = new GM_InviteData();
		info.operName = m_current_playerInfo.name;
		info.operId = m_current_playerInfo.playerid;
		temp_model.notifyfunction("SendInviteUnion", info);
	}

	private void OnButtonClick(GameObject obj)
	{
		// Switches tabs. Pop-ups are always closed, and the title and add button are reshown
		// first. A branch runs only when the tab actually changes, so re-clicking the active tab
		// sends no new request.
		m_pop_menu_obj.SetActive(false);
		m_pop_menu_blacklist_obj.SetActive(false);

		m_friend_title.SetActive(true);
		m_button_add_friend.SetActive(true);
		if("myfriend" == obj.name && Friend_layer.MyFriend != m_fchflag)
		{
			DisplaySearchFriendUI(false);
			ShowFriendTips(true);
			m_fchflag = Friend_layer.MyFriend;
			// My-friend tab leaves the add-friend prompt to updateView_friend, which shows it when
			// the list comes back empty.
			model.notifyfunction("RequestFriendInfor", null);
		}
		else if("nearfriend" == obj.name && Friend_layer.NearPlayer != m_fchflag)
		{
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(false);
			ShowFriendTips(false);
			m_fchflag = Friend_layer.NearPlayer;
			model.notifyfunction("RequestNearbyFriendInfor", null);
		}
		else if("blacklist" == obj.name && Friend_layer.Blacklist != m_fchflag)
		{
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(false);
			ShowFriendTips(false);
			m_fchflag = Friend_layer.Blacklist;
			model.notifyfunction("RequestBlacklistFriendInfor", null);
		}
		else if("searchfriend" == obj.name && Friend_layer.SearchPlayer != m_fchflag)
		{
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(true);
			ShowFriendTips(false);
			// Search sends no request. It clears the rows and waits for Btn_SearchOnclicked.
			ClearItems();
			m_fchflag = Friend_layer.SearchPlayer;
			m_friend_title.SetActive(false);
			m_button_add_friend.SetActive(false);
		}

		// Needed even when search was already active, because the two lines before the branch
		// chain reshow the title and add button on every click.
		if("searchfriend" == obj.name)
		{
			m_friend_title.SetActive(false);
			m_button_add_friend.SetActive(false);
		}
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void ShowFriendTips(bool flag)
	{
		// The tips transform is looked up once, then cached; if it is missing, nothing happens.
		if(null == m_friendcount)
		{
			m_friendcount = transform.Find("anchor/MaxFriendTips");
		}
		if(null != m_friendcount)
		{
            m_friendcount.gameObject.SetActive(flag);
		}
	}

	private void UpdateFriendCount()
	{
		int friendcount = FriendManager.GetInstance().GetFriendCount();
		// Shows the friend count over a fixed 99, for example "12/99".
		string text = friendcount.ToString() + "/99";
		FTFunctionClass.ChangeLabeText(transform, "anchor/MaxFriendTips/count", text);
	}

	//clear the items in the prama
	private void ClearItems()
	{
		// Rows are destroyed at once rather than at frame end, so the rebuild that follows never
		// finds stale children in the table.
		for(int i=0; i<m_items.Count; ++i)
		{
			UnityEngine.Object.DestroyImmediate(m_items[i]);
		}
		m_blue_light.SetActive(false);
		m_blue_light.transform.localPosition = Vector3.zero;
		m_items.Clear();
	}

	private void UpdateDisplayer()
	{
		updateView_friend((int)m_fchflag);
	}

	private void Btn_SearchOnclicked()
	{
		Transform temp_transform = this.transform.Find("anchor/panel_search/Input");
		if( null != temp_transform)
		{
			UIInput temp_input = temp_transform.GetComponent<UIInput>();
			if( null != temp_input)
			{
				string search_string = temp_input.text;
				// Empty input only shows a prompt. Otherwise the query is sent, and any earlier
				// search results are cleared from FriendManager.
				if( search_string == string.Empty || null == search_string)
				{
					string label_name = "";
					label_name = Localization.Localize("please_input_playername");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, label_name);
				}
				else
				{
					if(null != model)
					{
						model.notifyfunction("RequestSearchPlayerInfo", search_string);

						// clear the search layer data.
						FriendManager.GetInstance().ClearFriendDataByLayer(Friend_layer.SearchPlayer);
					}
				}
			}
		}
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	

	public void CloseWindow()
	{
		// Finds the enclosing GTWindow by walking up the hierarchy. If none is found, the call
		// does nothing.
		GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
		if (null != window)
		{
			GTWindowManager.CloseWindow(ref window);
		}
	}

	private void Btn_ExitOnClicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

		CloseWindow();
	}

	void CallbackOpenEmail(GTWindow window)
	{
		if (null == window)
		{
			return ;
		}
		// DontRequireReceiver keeps SendMessage silent if the mail window has no SetReceiverName
		// handler.
		window.gameObject.SendMessage("SetReceiverName", m_current_playerInfo.name,SendMessageOptions.DontRequireReceiver);
	}

	private void Btn_helpOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
}
