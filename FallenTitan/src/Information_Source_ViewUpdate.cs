/*
 * Runs the information-source window, which lists pending friend, union and team requests, system
 * notices and better-equipment notices. Each list is read from the Information_Source_Manager
 * singleton and shown as one cloned row per entry. Start localizes the labels, caches the models
 * and the table transforms, registers this GameObject with the models under names that match
 * methods of this class, and then picks the opening tab. m_current_layer is the shared state: tab
 * clicks set it, and the accept and refuse handlers branch on it. UpdateInformationList then
 * rebuilds the rows for that layer and refreshes the count badges and the bulk buttons. Every
 * cloned row is kept in m_obj_manager so that ClearItems can destroy the rows before each rebuild.
 */
using UnityEngine;


using System.Collections.Generic;



using ZalveFen;



/// <summary>
/// Lives on the window's content object. Title text is written under its parent, and every other
/// widget is found by a path relative to this transform.
/// </summary>
public class Information_Source_ViewUpdate : MonoBehaviour



{

	/// <summary>
	/// Information-source model. It receives the union invite answers and the system-notice
	/// removals through notifyfunction, and it is unregistered in OnDestroy.
	/// </summary>
	BaseModel model;

	BaseModel m_friend_model;

	BaseModel m_team_model;

	BaseModel m_union_model;



	/// <summary>
	/// Holds every row cloned by any of the display methods, whichever table it went into.
	/// ClearItems empties it before each rebuild.
	/// </summary>
	List<GameObject> m_obj_manager;

	/// <summary>
	/// Parent of the friend, team and union rows. Its UIGrid lays those rows out, so they are
	/// created at the local origin.
	/// </summary>
	GameObject m_obj_info_table;

	/// <summary>
	/// Parent of the system rows, which are placed by hand rather than by a grid.
	/// </summary>
	Transform m_systemtable;

	

	/// <summary>
	/// Row labels are found by joining this path, the row name and a child path, so renaming this
	/// hierarchy breaks those lookups.
	/// </summary>
	private string m_path_info_table = "Anchor/info/info_panel/table";

	private string m_path_info_item = "Anchor/info/info_panel/table/item";

	

	private string m_path_systeminfo_item = "Anchor/system_info/info_panel/table/item";

	private string m_path_equipinfo_item = "Anchor/better_equip/info_panel/table/item";

	private string m_path_systeminfo_table = "Anchor/system_info/info_panel/table";

	/// <summary>
	/// Starts as Friend_layer (value 0) until Start picks a layer.
	/// </summary>
	private Information_layer m_current_layer;

	/// <summary>
	/// Written by SendAddTeamResult just before SetTeamInfo reads it, so the join request uses the
	/// team of the accepted invite.
	/// </summary>
	private int m_current_team_id;

	/// <summary>
	/// Set once the equipment list has been built. OnDestroy then clears the manager's equipment
	/// data.
	/// </summary>
	private bool equipdata_isview;



	/// <summary>
	/// Which tab is current. UpdateInformationList, SetButtonActive and the accept and refuse
	/// handlers branch on it.
	/// </summary>
	private enum Information_layer

	{

		Friend_layer=0,

		Union_layer=1,

		Team_layer=2,

		Challenge_layer=3,

		System_layer=4,

		Bag_layer=5,

	};



	//初始化

	void Start()

	{

		// Runs first so that the template row's button labels are localized before any row is
		// cloned from it, and the clones then carry the same text.
		InitChinese();

		// Must precede the registrations below, because it fetches the models they use.
		InitializeData();

		m_friend_model.RegisterViewObject("SetDisplayFriendRequestInfo",gameObject);

		model.RegisterViewObject("UpdateInformationList",gameObject);

		model.RegisterViewObject ("NotifyJoinRoomResult", gameObject);

		model.RegisterViewObject("CloseInformationWindow",gameObject);
		

		// Runs last, once the models and tables are cached, so the first rebuild can use them.
		ShowOpenNormalLayerInfo();

	}



	private void InitChinese()

	{

		// The title lives under the parent object, not under this transform.
		Helper.ChangeLabeText(transform.parent,"PanelBG/bk/title",Localization.Localize("information_Title"));

		Helper.ChangeLabeText(transform,"Anchor/check_panel/check_friend/Label",Localization.Localize("information_table 1"));

		Helper.ChangeLabeText(transform,"Anchor/check_panel/check_union/Label",Localization.Localize("information_table 2"));

		Helper.ChangeLabeText(transform,"Anchor/check_panel/check_team/Label",Localization.Localize("information_table 3"));

		Helper.ChangeLabeText(transform,"Anchor/check_panel/check_system/Label",Localization.Localize("information_table 4"));
        Helper.ChangeLabeText(transform, "Anchor/check_panel/check_equip/Label", Localization.Localize("information_table 5"));

		Helper.ChangeLabeText(transform,"Anchor/info/info_panel/table/item/button_accept/Label",Localization.Localize("information_btn 1"));

		Helper.ChangeLabeText(transform,"Anchor/info/info_panel/table/item/button_refuse/Label",Localization.Localize("information_btn 2"));
        Helper.ChangeLabeText(transform, "Anchor/better_equip/info_panel/table/item/button_accept/Label", Localization.Localize("information_btn 5"));

		Helper.ChangeLabeText(transform,"Anchor/info/button_all_accept/Label",Localization.Localize("information_btn 3"));

		Helper.ChangeLabeText(transform,"Anchor/info/button_all_refuse/Label",Localization.Localize("information_btn 4"));

	}



    /// <summary>
    /// Exactly one of the three panels is shown. Equipment rows use the better_equip panel, system
    /// rows the system_info panel, and friend, union and team rows the info panel.
    /// </summary>
    private void ShowEquippanel()
    {
        Helper.SetVisible(transform, "Anchor/better_equip", true);
        Helper.SetVisible(transform, "Anchor/info", false);
        Helper.SetVisible(transform, "Anchor/system_info", false);
    }

	private void ShowNormalPanel()
	{
		Helper.SetVisible(transform,"Anchor/better_equip",false);
		Helper.SetVisible(transform,"Anchor/info",true);
		Helper.SetVisible(transform,"Anchor/system_info",false);
	}

	private void ShowSystemPanel()
	{
		Helper.SetVisible(transform,"Anchor/better_equip",false);
		Helper.SetVisible(transform,"Anchor/info",false);
		Helper.SetVisible(transform,"Anchor/system_info",true);
	}


	//打开信息来源窗口时调用

	private void ShowOpenNormalLayerInfo()

	{

		List<RequestFriendData> friend_list = Information_Source_Manager.GetInstance().GetFriendData();

		// trade_list is always a new empty list, so it never affects the checks below.
		List<RequestTradeData> trade_list =  new List<RequestTradeData>();
        Dictionary<int, RequestTeamData> team_list = Information_Source_Manager.GetInstance().GetTeamData();

		List<RequestUnionData> union_list =  Information_Source_Manager.GetInstance().GetUnionInfo();

		List<RequestSystemData> sysemInfo_list = Information_Source_Manager.GetInstance().GetSystemData();

        List<BetterEquipData> equip_list = Information_Source_Manager.GetInstance().GetBetterEquipdata();

        bool showsysteminfo = Information_Source_Manager.GetInstance().show_systeminfo;

		

		// The tab is chosen by priority: friend, then equipment, then union, then team, then
		// system. For example, with 0 friend, 0 equipment, 2 union and 1 team entries, the union
		// tab is chosen and check_union is ticked. If no branch matches, m_current_layer keeps its
		// value and the friend tab is ticked. This happens, for example, when show_systeminfo is
		// true but the system list is empty.
		string path_select = "Anchor/check_panel/check_friend";
        if (equip_list.Count == 0 && friend_list.Count == 0 && trade_list.Count == 0 && team_list.Count == 0 && union_list.Count == 0 && !showsysteminfo)
        {

			//file all the layer don't have info we set defalt that show the friend info layer

			m_current_layer = Information_Source_ViewUpdate.Information_layer.Friend_layer;

		}

        else if (friend_list.Count > 0)
        {	

			m_current_layer = Information_Source_ViewUpdate.Information_layer.Friend_layer;

		}
        else if (equip_list.Count > 0)
        {
            m_current_layer = Information_Source_ViewUpdate.Information_layer.Bag_layer;
            path_select = "Anchor/check_panel/check_equip";
        }
        else if (union_list.Count > 0 )
        {

			m_current_layer = Information_Source_ViewUpdate.Information_layer.Union_layer;

			path_select = "Anchor/check_panel/check_union";

		}

        else if (team_list.Count > 0)
        {

			m_current_layer = Information_Source_ViewUpdate.Information_layer.Team_layer;

			path_select = "Anchor/check_panel/check_team";

		}

        else if (sysemInfo_list.Count > 0 && showsysteminfo)
        {

			m_current_layer = Information_Source_ViewUpdate.Information_layer.System_layer;

			path_select = "Anchor/check_panel/check_system";

		}

		// Ticks the tab for the chosen layer. A missing tab or checkbox component is skipped
		// without error.
		Transform selectFrame_tr = transform.Find(path_select);

		if(selectFrame_tr!= null)

		{

			UICheckbox yuan = selectFrame_tr.GetComponent<UICheckbox>();

			if(yuan != null)

			{

				yuan.isChecked = true;

			}

		}

		// Builds the rows, buttons and badges for the chosen layer.
		UpdateInformationList();

	}



	/// <summary>
	/// Refreshes the number badge on each tab from the live data. For example, 3 friend requests
	/// set check_friend/itemtips/num to "3" and show it, and a count of 0 hides that badge.
	/// </summary>
	private void ShowInformationCountIcon()

	{

		List<RequestFriendData> friend_list = Information_Source_Manager.GetInstance().GetFriendData();

		List<RequestTradeData> trade_list =  new List<RequestTradeData>();
        Dictionary<int, RequestTeamData> team_list = Information_Source_Manager.GetInstance().GetTeamData();

		List<RequestUnionData> union_list =  Information_Source_Manager.GetInstance().GetUnionInfo();

		List<RequestSystemData> sysemInfo_list = Information_Source_Manager.GetInstance().GetSystemData();

        List<BetterEquipData> equip_list = Information_Source_Manager.GetInstance().GetBetterEquipdata();

        bool showsysteminfo = Information_Source_Manager.GetInstance().show_systeminfo;



        // This only switches the main-UI icon off, and the equipment count is not part of the
        // test. Nothing in this method switches the icon back on.
        if (friend_list.Count == 0 && trade_list.Count == 0 && team_list.Count == 0 && union_list.Count == 0 && !showsysteminfo)
		{

			Information_Source_Manager.GetInstance().NotifyMainUIChangeIcon(false);

		}

		if(friend_list.Count > 0)

		{

			Helper.ChangeLabeText(transform,"Anchor/check_panel/check_friend/itemtips/num",friend_list.Count.ToString());	

			Helper.SetVisible(transform,"Anchor/check_panel/check_friend/itemtips",true);

		}

		else

		{

			Helper.SetVisible(transform,"Anchor/check_panel/check_friend/itemtips",false);	

		}

		

		if(team_list.Count > 0)

		{

			Helper.ChangeLabeText(transform,"Anchor/check_panel/check_team/itemtips/num",team_list.Count.ToString());	

			Helper.SetVisible(transform,"Anchor/check_panel/check_team/itemtips",true);

		}

		else

		{

			Helper.SetVisible(transform,"Anchor/check_panel/check_team/itemtips",false);	

		}



		if(union_list.Count > 0)

		{

			Helper.ChangeLabeText(transform,"Anchor/check_panel/check_union/itemtips/num",union_list.Count.ToString());	

			Helper.SetVisible(transform,"Anchor/check_panel/check_union/itemtips",true);

		}

		else

		{

			Helper.SetVisible(transform,"Anchor/check_panel/check_union/itemtips",false);	

		}



		if(sysemInfo_list.Count > 0)

		{

			Helper.ChangeLabeText(transform,"Anchor/check_panel/check_system/itemtips/num",sysemInfo_list.Count.ToString());	

			Helper.SetVisible(transform,"Anchor/check_panel/check_system/itemtips",true);

		}

		else

		{

			Helper.SetVisible(transform,"Anchor/check_panel/check_system/itemtips",false);	

		}


        if (equip_list.Count > 0)
        {
            Helper.ChangeLabeText(transform, "Anchor/check_panel/check_equip/itemtips/num", equip_list.Count.ToString());
            Helper.SetVisible(transform, "Anchor/check_panel/check_equip/itemtips", true);
        }
        else
        {
            Helper.SetVisible(transform, "Anchor/check_panel/check_equip/itemtips", false);
        }

	}



	private void HideInformationTips()

	{

		Transform friend_check = transform.Find("Anchor/check_panel/check_friend/itemtips");

		Transform team_check = transform.Find("Anchor/check_panel/check_team/itemtips");

		Transform systeminfo_check = transform.Find("Anchor/check_panel/check_system/itemtips");

		Transform union_check = transform.Find("Anchor/check_panel/check_union/itemtips");

		Transform challenge_check = transform.Find("Anchor/check_panel/check_challenge/itemtips");

		friend_check.gameObject.SetActive(false);

		team_check.gameObject.SetActive(false);

		systeminfo_check.gameObject.SetActive(false);

		union_check.gameObject.SetActive(false);

		challenge_check.gameObject.SetActive(false);

	}



	//根据当前显示的来源信息，更改好友信息显示界面

	private void UpdateInformationList()

	{	

		// At most one branch runs, because the tests compare a single value. Challenge_layer calls
		// the trade display, whose body is empty.
		if(m_current_layer == Information_layer.Friend_layer)

		{

			SetDisplayFriendRequestInfo();

		}



		if(m_current_layer == Information_layer.Challenge_layer)

		{

			SetDisplayTradeRequestInfo();

		}



		if(m_current_layer == Information_layer.System_layer)

		{

			SetDisplaySystemRequestInfo();

		}



		if(m_current_layer == Information_layer.Union_layer)

		{

			SetDisplayUnionRequestInfo();

		}



		if(m_current_layer == Information_layer.Team_layer)

		{

			SetDisplayTeamRequestInfo();

		}
        //显示全部拒绝按钮
        SetButtonActive(m_current_layer);

		// Called after every rebuild so that the badges match the data the rebuild just consumed
		// or changed.
		ShowInformationCountIcon();

	}


	
	/// <summary>
	/// transform.Find returns null for a missing path, so the .gameObject access on the table
	/// throws if the info table is absent.
	/// </summary>
	private void InitializeData()

	{

		m_obj_manager = new List<GameObject>();

		m_obj_info_table = transform.Find(m_path_info_table).gameObject;

		m_systemtable = transform.Find(m_path_systeminfo_table);



		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Information_Source);	

		

		m_friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);

		m_union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);

		m_team_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);

		// The team model also gets this view under "NotifyJoinRoomResult", whose handler here is
		// empty. The team model is unregistered in OnDestroy.
		if(m_team_model != null) m_team_model.RegisterViewObject ("NotifyJoinRoomResult", gameObject);

	}

		

	/// <summary>
	/// Uses DestroyImmediate so that old rows stop being children before new rows are added. A
	/// deferred Destroy would leave them under the table until the end of the frame, and the grid
	/// Reposition would still lay them out.
	/// </summary>
	private void ClearItems()

	{

		if (m_obj_manager == null)

		{

			return;

		}

		for (int i=0;i<m_obj_manager.Count;i++)

		{

			DestroyImmediate(m_obj_manager[i]);

		}	

		m_obj_manager.Clear();

	}

	

	/// <summary>
	/// Tabs are identified by GameObject name. A rebuild happens only when the layer actually
	/// changes. The bulk buttons are recomputed and the sound plays on every click, including a
	/// click on the current tab.
	/// </summary>
	private void OnButtonClick(GameObject obj)

	{

		if(obj.name == "check_friend")

		{

			if(m_current_layer != Information_layer.Friend_layer) 

			{

				m_current_layer = Information_layer.Friend_layer;

				SetDisplayFriendRequestInfo();

			}

		}

		else if(obj.name == "check_union")

		{

			if(m_current_layer != Information_layer.Union_layer) 

			{

				SetDisplayUnionRequestInfo();

				m_current_layer = Information_layer.Union_layer;

			}

		}

		else if(obj.name == "check_team")

		{

			if(m_current_layer != Information_layer.Team_layer) 

			{

				SetDisplayTeamRequestInfo();

				m_current_layer = Information_layer.Team_layer;

			}

		}

		else if(obj.name == "check_challenge")

		{

			if(m_current_layer != Information_layer.Challenge_layer) 

			{

				SetDisplayTradeRequestInfo();

				m_current_layer = Information_layer.Challenge_layer;

			}

		}

		else if(obj.name == "check_system")

		{



			if(m_current_layer != Information_layer.System_layer) 

			{

				SetDisplaySystemRequestInfo();

				m_current_layer = Information_layer.System_layer;

			}

		}
		//显示全部拒绝按钮
        SetButtonActive(m_current_layer);
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

	}

    private void ViewBetterEquip(GameObject obj)
    {
        // Opens the equipment system through the main UI and then closes this window.
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP);
        CloseInformationWindow();
    }

	private void OnAcceptButonClick(GameObject obj)
	{
		// Rows are named "item" plus an id, so Substring(4) drops the "item" prefix. For example,
		// "item10234" gives 10234. A name without a numeric suffix makes int.Parse throw a
		// FormatException.
		int playerid = int.Parse(obj.transform.parent.name.Substring(4));

		if(m_current_layer == Information_layer.Friend_layer) 

		{	

			SendAddFriendResult(1,playerid);

		}

		else if(m_current_layer == Information_layer.Team_layer)

		{

			// SendAddTeamResult does not read its first argument, and it closes the window itself.
			SendAddTeamResult(0,playerid);

		}

		else if(m_current_layer == Information_layer.Challenge_layer)

		{

		}

		else if (m_current_layer == Information_layer.Union_layer)

		{

			// For union rows the parsed id is the inviting player's id, and the invite is looked
			// up by that id.
			RequestUnionData union_data = Information_Source_Manager.GetInstance().GetUnionDataById(playerid);

			if (union_data == null) return;

			if(m_union_model != null)

			{

				m_union_model.notifyfunction("SendReuestJoininUnion",union_data.gangGmid);

				// An accepted invite is reported through the same RequestRefuseUnionInvite call as
				// a refusal, with refuseflag 0 instead of 1. The entry is removed only when the
				// union model exists.
				union_data.refuseflag = 0;

				model.notifyfunction("RequestRefuseUnionInvite",union_data);

				Information_Source_Manager.GetInstance().RemoveUnionInviteItem(playerid);

			}

		}

		UpdateInformationList();

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

	}

	

	private void OnRefuseButonClick(GameObject obj)

	{

		int playerid = int.Parse(obj.transform.parent.name.Substring(4));

		if(m_current_layer == Information_layer.Friend_layer) 

		{

			// Flag 0 answers the friend request as refused, and 1 answers it as accepted.
			SendAddFriendResult(0,playerid);

		}

		else if(m_current_layer == Information_layer.Team_layer)

		{

			// Drops the team entry locally, sends the refusal, and then redraws the team rows.
			Information_Source_Manager.GetInstance().DeleteSingleTeamData(playerid);

			RefuseJionTeam(playerid);

			SetDisplayTeamRequestInfo();

		}

		else if(m_current_layer == Information_layer.Challenge_layer)

		{

		}

		else if (m_current_layer == Information_layer.Union_layer)

		{

			// RefuseJoinInUnion already calls UpdateInformationList, so this path rebuilds twice.
			RefuseJoinInUnion(playerid);

		}

		UpdateInformationList();

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

	}



	/// <summary>
	/// Acts only on the friend layer. SetButtonActive shows the accept-all button only there. An
	/// empty list returns early, which skips the refresh and the sound.
	/// </summary>
	private void OnApplyAllButtonClick()

	{

		if(m_current_layer == Information_layer.Friend_layer) 

		{

			List<RequestFriendData> friend_lst = Information_Source_Manager.GetInstance().GetFriendData();

			if(friend_lst == null || friend_lst.Count == 0) 

			{

				return;

			}

			for (int i=0;i<friend_lst.Count;i++)

			{

				PBMessage.GM_ADDFriendPack add_friend = new PBMessage.GM_ADDFriendPack();

				add_friend.add_f_playerid = friend_lst[i].playerid;

				add_friend.add_f_friendid = friend_lst[i].friendid;

				// Sends one GM_ADDFriendPack per request with flag 1, then clears the returned
				// list so that the rebuild shows no rows.
				add_friend.add_f_flag = 1;

				m_friend_model.notifyfunction("RequestResponseAddFriend",add_friend);

			}

			friend_lst.Clear();

		}



        UpdateInformationList();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	

	private void OnRefuseAllButtonClick()

	{

		if(m_current_layer == Information_layer.Friend_layer) 

		{	

			List<RequestFriendData> friend_lst = Information_Source_Manager.GetInstance().GetFriendData();

			if(friend_lst == null || friend_lst.Count == 0) 

			{

				return;

			}

			for (int i=0;i<friend_lst.Count;i++)

			{

				PBMessage.GM_ADDFriendPack add_friend = new PBMessage.GM_ADDFriendPack();

				add_friend.add_f_playerid = friend_lst[i].playerid;

				add_friend.add_f_friendid = friend_lst[i].friendid;

				// Flag 0 refuses every pending friend request in one pass.
				add_friend.add_f_flag = 0;

				m_friend_model.notifyfunction("RequestResponseAddFriend",add_friend);

			}

			friend_lst.Clear();

		}

		else if(m_current_layer == Information_layer.Team_layer)

		{

			Dictionary<int,RequestTeamData> team_lst = Information_Source_Manager.GetInstance().GetTeamData();

			if(team_lst == null || team_lst.Count == 0) 

			{

				return;

			}

			foreach(KeyValuePair<int,RequestTeamData> kvp in team_lst)

			{

				// Refuses by the playerid stored in each entry, not by the dictionary key, and
				// then clears the whole dictionary.
				RefuseJionTeam(kvp.Value.playerid);

			}

			team_lst.Clear();

		}

		else if(m_current_layer == Information_layer.Challenge_layer)

		{	

		}

		else if(m_current_layer == Information_layer.Union_layer)

		{	

			List<RequestUnionData> union_data_lst = Information_Source_Manager.GetInstance().GetUnionInfo();

			if(union_data_lst == null || union_data_lst.Count == 0) 

			{

				return;

			}

			for(int i=0;i<union_data_lst.Count;i++)

			{

				RequestUnionData data = union_data_lst[i];

				if(data == null) continue;

				

				// Every invite is marked refused before it is sent. Null entries are skipped, and
				// the list is cleared afterwards even when model is null.
				data.refuseflag = 1;

				if(model!=null)

				{

					model.notifyfunction("RequestRefuseUnionInvite",data);

				}

			}

			union_data_lst.Clear();

		}		

		UpdateInformationList();

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

	}



	//设置显示好友请求信息

	private void SetDisplayFriendRequestInfo()

	{

		// Shows the info panel and clears the old rows. It then clones the hidden template row
		// once per friend request and lays the rows out with the grid.
		ShowNormalPanel();

		ClearItems();

		List<RequestFriendData> friend_lst = Information_Source_Manager.GetInstance().GetFriendData();

		if( friend_lst == null ) 

		{

			return;

		}

		for (int i=0;i<friend_lst.Count;++i)

		{

			GameObject obj;

			obj = (GameObject)Instantiate(transform.Find(m_path_info_item).gameObject);

			// The row name "item" plus the playerid is what OnAcceptButonClick and
			// OnRefuseButonClick parse back into the id.
			obj.name = "item" + friend_lst[i].playerid;

			obj.transform.parent = m_obj_info_table.transform;

			// Local position and scale are reset after reparenting, and UIGrid.Reposition below
			// places the rows.
			obj.transform.localPosition = new Vector3(0f, 0f, 0f);

			obj.transform.localScale = new Vector3(1f, 1f, 1f);

			obj.SetActive(true);

			m_obj_manager.Add(obj);	



			string path = m_path_info_table + "/" + obj.name + "/label_request/Label";

			// The label is found by its full path from this transform. If two requests share a
			// playerid, both rows get the same name and this path resolves to the first of them.
			UILabel lab = transform.Find(path).GetComponent<UILabel>();

			// NGUI colour markup shows the player name in green, and "[-]" ends the colour.
			lab.text = "[00FF00]" + friend_lst[i].player_name + "[-] "+Localization.Localize("information_source 0"); 

		}	

		UIGrid info_grid = m_obj_info_table.GetComponent<UIGrid>();

		if(info_grid!= null)

		{

			info_grid.Reposition();

		}

	}



	//发送确认是否接受玩家好友请求结果

	private void SendAddFriendResult(int result, int id)

	{

		// Searches the list linearly for the playerid, sends the answer with the given flag, and
		// removes the matched entry. It does nothing if the list is null or no entry matches.
		List<RequestFriendData> friend_lst = Information_Source_Manager.GetInstance().GetFriendData();

		if( friend_lst == null ) 

		{

			return;

		}

		for (int i=0;i<friend_lst.Count;i++)

		{

			if(id == friend_lst[i].playerid)

			{

				PBMessage.GM_ADDFriendPack add_friend = new PBMessage.GM_ADDFriendPack();

				add_friend.add_f_playerid = friend_lst[i].playerid;

				add_friend.add_f_friendid = friend_lst[i].friendid;

				add_friend.add_f_flag = result;

				m_friend_model.notifyfunction("RequestResponseAddFriend",add_friend);

				friend_lst.RemoveAt(i);

				

			}

		}

	}



	//设置显示队伍请求信息

	private void SetDisplayTeamRequestInfo()

	{

		// Team rows are named after the dictionary key, and the accept and refuse handlers use
		// that key as the lookup id.
		ShowNormalPanel();

		ClearItems();

		Dictionary<int,RequestTeamData> team_lst = Information_Source_Manager.GetInstance().GetTeamData();

		if(team_lst == null ) 

		{

			return;

		}

		foreach(KeyValuePair<int,RequestTeamData> kvp in team_lst)

		{

			GameObject obj;

			obj = (GameObject)Instantiate(transform.Find(m_path_info_item).gameObject);

			obj.name = "item" + kvp.Key;

			obj.transform.parent = m_obj_info_table.transform;

			obj.transform.localPosition = new Vector3(0f, 0f, 0f);

			obj.transform.localScale = new Vector3(1f, 1f, 1f);

			obj.SetActive(true);

			m_obj_manager.Add(obj);	



			string path = m_path_info_table + "/" + obj.name + "/label_request/Label";

			UILabel lab = transform.Find(path).GetComponent<UILabel>();

			// The team name appears in yellow, followed by the localized invite text.
			lab.text = "[FFFF00]" + kvp.Value.name + "[-] "+Localization.Localize("information_source 1"); 

		}	

		UIGrid info_grid = m_obj_info_table.GetComponent<UIGrid>();

		if(info_grid!= null)

		{

			info_grid.Reposition();

		}

	}



	//发送确认是否接受队伍请求结果

	private void SendAddTeamResult(int result, int id)

	{

		Dictionary<int,RequestTeamData> team_lst = Information_Source_Manager.GetInstance().GetTeamData();

        // Throws KeyNotFoundException if no entry has this key. The team id must be stored before
        // the entry is removed.
        m_current_team_id = team_lst[id].team_id;
        team_lst.Remove(id);
        SetDisplayTeamRequestInfo();

		// Sends the join request for the stored team, stops the local player's path-finding, and
		// then closes this window.
		SetTeamInfo();

		FallenTitan.FTPlayerLocal.Instance().stopFindPath();
        Information_Source_Manager.GetInstance().CloseInfoSourceWindow();

	}
    
	/// <summary>
	/// Closes the information-source window through the manager. The window argument is not read.
	/// </summary>
	private void OpenTeamUiCallback(GTWindow win)
	{
		Information_Source_Manager.GetInstance().CloseInfoSourceWindow();
	}

	void SetTeamInfo()
	{
		// This local variable shadows the field of the same name. The cast throws
		// InvalidCastException if the team model is not a TeamSystem_Model, while a null model
		// passes through to the check below.
		TeamSystem_Model m_team_model = (TeamSystem_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);	

		
		
		if(m_team_model != null)
		{
            m_team_model.notifyfunction("SendJoinTeamRequestWhenInAlso", (uint)m_current_team_id);
        }
	}

	/// <summary>
	/// Exists so that the "NotifyJoinRoomResult" registrations have a target, and it does nothing.
	/// </summary>
	void NotifyJoinRoomResult()
	{
	}
	

	private void SetDisplayTradeRequestInfo()

	{

	}



	private void AcceptWithOtherplayerTrade(int playerid)

	{

	}



	//设置显示系统请求信息

	private void SetDisplaySystemRequestInfo()

	{

		// Builds the system rows in reverse order with manual spacing, and asks the model to
		// remove each notice once it is shown.
		ShowSystemPanel();

		ClearItems();

		List<RequestSystemData> system_lst = Information_Source_Manager.GetInstance().GetSystemData();

		if( system_lst ==null && system_lst.Count == 0 ) 

		{

			return;

		}

		Transform item_tr = transform.Find(m_path_systeminfo_item);

		if(item_tr == null) return;



		int i=0;

		for (int j=system_lst.Count-1;j>=0;j--)

		{

			GameObject obj;

			obj = (GameObject)Instantiate(item_tr.gameObject);

			obj.name = "item" + system_lst[j].infoid;

			obj.transform.parent = m_systemtable;

			// The newest entry (last index) goes on top. With 3 notices, index 2 is placed at y 0,
			// index 1 at y -60 and index 0 at y -120.
			obj.transform.localPosition = new Vector3(0f, i*(-60f), 0f);

			obj.transform.localScale = new Vector3(1f, 1f, 1f);

			obj.SetActive(true);

			m_obj_manager.Add(obj);



			string path_content = "label_request/Label";

			string path_time = "label_request/time";

			// The labels are found relative to the clone, so duplicate row names do not matter
			// here.
			Transform info_tr = obj.transform.Find(path_content);

			if(info_tr != null)

			{

				UILabel info_lab = info_tr.GetComponent<UILabel>();

				info_lab.text = system_lst[j].content;

			}

			Transform info_time = obj.transform.Find(path_time);

			if(info_time != null)

			{

				UILabel info_lab = info_time.GetComponent<UILabel>();

				info_lab.text = system_lst[j].time;

			}

			// Each notice is removed through the model once it has been displayed, so a reopened
			// window does not show it again.
			model.notifyfunction("RequestRemoveSysteminfo",system_lst[j].infoid);

			i++;

		}	

		// Clearing show_systeminfo means ShowInformationCountIcon no longer treats system notices
		// as pending for the main-UI icon.
		Information_Source_Manager.GetInstance().show_systeminfo = false;
		ShowInformationCountIcon();

	}

    private void SetDisplayBetterEquipRequestInfo()
    {
        ShowEquippanel();
        this.ClearItems();
        // Set before the null checks, so OnDestroy clears the equipment data even when no row was
        // built.
        equipdata_isview = true;
        List<BetterEquipData> equip_lst = Information_Source_Manager.GetInstance().GetBetterEquipdata();
        if (equip_lst == null) return;

        Transform item_tr = transform.Find(m_path_equipinfo_item);
        if (item_tr == null) return;

        int i = 0;
        for (int j = equip_lst.Count - 1; j >= 0; j--)
        {
            BetterEquipData equip = equip_lst[j];
            if (equip == null) continue;

            GameObject obj;
            obj = (GameObject)Instantiate(item_tr.gameObject);
            obj.name = "item" + equip.gmid.ToString();
            // Rows go under the template's own parent. They are spaced 75 px apart, newest first,
            // in the same way as the system rows.
            obj.transform.parent = item_tr.parent;
            obj.transform.localPosition = new Vector3(0f, i * (-75f), 0f);
            obj.transform.localScale = new Vector3(1f, 1f, 1f);
            obj.SetActive(true);
            this.m_obj_manager.Add(obj);

            string equipname = equip.equipname;
            // Looks up the equipment config by typeid. When a config exists, the name is formatted
            // with the localized pattern and wrapped in the config colour. Otherwise the raw
            // equipname is used.
            Type_Object obj_config = Local_Type_Object.getInstance().GetObj((uint)equip.typeid);
            if (obj_config != null)
            {
                equipname = string.Format(Localization.Localize("information_format 0"), obj_config.m_name);
                equipname = obj_config.s_color + equipname +"[-]";
            }

            string info = string.Format(Localization.Localize("information_source 5"), equipname);
            Helper.ChangeLabeText(obj.transform, "label_request/Label", info);
            i++;
        }

        ShowInformationCountIcon();
    }

    private void SetButtonActive(Information_layer layer)
    {
        // Both buttons must exist under Anchor/info, because the SetActive calls at the end would
        // otherwise throw.
        Transform Btn_Agree = this.transform.Find("Anchor/info/button_all_accept");
        Transform Btn_Reject = this.transform.Find("Anchor/info/button_all_refuse");
        bool agree_state = false;
        bool reject_state = false;
        if (layer==Information_layer.Friend_layer)
        {            
            List<RequestFriendData> friend_lst = Information_Source_Manager.GetInstance().GetFriendData();
            if (friend_lst != null && friend_lst.Count>0)
            {
                // On the friend layer both buttons show, and refuse-all moves to x -145 beside
                // accept-all. On the team and union layers only refuse-all shows, centred at x 0.
                // All other layers, and empty lists, hide both buttons.
                Btn_Reject.localPosition = new Vector3(-145, -248, 0);
                agree_state = true;
                reject_state = true;
            }
        }
        else if (layer == Information_layer.Challenge_layer)
        {
        }
        else if(layer == Information_layer.Team_layer)
        {
            Dictionary<int, RequestTeamData> team_lst = Information_Source_Manager.GetInstance().GetTeamData();
            if (team_lst != null && team_lst.Count>0)
            {
                Btn_Reject.localPosition = new Vector3(0, -248, 0);
                reject_state = true;
            } 
        }
        else if(layer == Information_layer.Union_layer)
        {
            List<RequestUnionData> union_data_lst = Information_Source_Manager.GetInstance().GetUnionInfo();
            if (union_data_lst != null && union_data_lst.Count>0)
            {
                Btn_Reject.localPosition = new Vector3(0, -248, 0);
                reject_state = true;
            }

        }

        Btn_Agree.gameObject.SetActive(agree_state);
        Btn_Reject.gameObject.SetActive(reject_state);
    }

	//设置显示公会请求信息

	private void SetDisplayUnionRequestInfo()

	{

		// Union rows are named after the inviting playerid, which is the id that GetUnionDataById
		// is called with on accept or refuse.
		ShowNormalPanel();

		ClearItems();

		List<RequestUnionData> union_list = Information_Source_Manager.GetInstance().GetUnionInfo();

		if( union_list == null ) 

		{

			return;

		}

		Transform item_tr = transform.Find(m_path_info_item);

		if(item_tr == null) return;



		for (int i=0;i<union_list.Count;i++)

		{

			GameObject obj;

			obj = (GameObject)Instantiate(item_tr.gameObject);

			obj.name = "item" + union_list[i].playerid;

			obj.transform.parent = m_obj_info_table.transform;

			obj.transform.localPosition = new Vector3(0f, 0f, 0f);

			obj.transform.localScale = new Vector3(1f, 1f, 1f);

			obj.SetActive(true);

			m_obj_manager.Add(obj);



			string path = m_path_info_table + "/" + obj.name + "/label_request/Label";

			Transform info_tr = transform.Find(path);

			if(info_tr != null)

			{

				UILabel lab = info_tr.GetComponent<UILabel>();

				// The gang name appears in purple, followed by the localized invite text.
				lab.text = "[9900FF]" + union_list[i].gangName + "[-] "+Localization.Localize("information_source 2");

			}
			
		}	

		UIGrid info_grid = m_obj_info_table.GetComponent<UIGrid>();

		if(info_grid!= null)

		{

			info_grid.Reposition();

		}

	}



	//发送拒绝玩家公会请求结果

	private void RefuseJoinInUnion(int id)

	{

		// Marks the invite refused and notifies the model if one exists. The invite is removed
		// from the manager even without a model, and then the list is rebuilt.
		RequestUnionData union_data = Information_Source_Manager.GetInstance().GetUnionDataById(id);

		if (union_data == null) return;

				

		if(model!=null)

		{

			union_data.refuseflag = 1;

			model.notifyfunction("RequestRefuseUnionInvite",union_data);

		}

		Information_Source_Manager.GetInstance().RemoveUnionInviteItem(id);

		UpdateInformationList();

	}



	//拒绝组队

	private void RefuseJionTeam(int playerid)

	{	

		// Fetches the team model again instead of using the cached field, and sends the player id
		// as uint.
		BaseModel m_team_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);



		if(m_team_model != null)

		{

			m_team_model.notifyfunction("SendRefuseTeamInviteRequest",(uint)playerid);

		}

	}



	//关闭信息来源界面

	private void	Btn_returnOnclicked(){



		// Plays the close sound before closing the window.
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

		CloseInformationWindow();

	}



	private void CloseInformationWindow()

	{

		GTWindowManager.closeWindow(gameObject);

	}



	private void Btn_helpOnclicked()

	{

		// Only plays a sound.
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

	}	

	

	//窗口关闭

	void OnDestroy()

	{

		if(model != null)

		{	

			// Unregisters from the source model; the friend and team models, which were also given
			// this view object in Start and InitializeData, are unregistered below.
			model.UngisterViewObject(gameObject);

		}
		if(m_friend_model != null) m_friend_model.UngisterViewObject(gameObject);
		if(m_team_model != null) m_team_model.UngisterViewObject(gameObject);
        // The equipment notices are cleared only if they were actually displayed in this window.
        if (equipdata_isview)
        {
            Information_Source_Manager.GetInstance().ClearEquipInfoData();
        }

		Information_Source_Manager.GetInstance().IsExistInfomation();

	}



}
