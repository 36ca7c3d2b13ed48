/*
 * Builds the add-friend list panel. On start it gets a dictionary of friend records from
 * FriendManager, clones a template row for each entry, fills in the name, level and job labels,
 * and localizes the fixed captions. Each clone is named "item" plus the player id, and the add
 * button later reads the id back from the checked rows. The add button gathers the checked ids
 * into a GM_AddPlayerList, passes it to the friend model under "RequestAddPlayerList" and closes
 * the enclosing GTWindow. If no row is checked or there is no model, it shows a tip instead. Init
 * must run before ShowAllPlayerInfo, which needs the template row.
 */
using FallenTitan;
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using System;

public class AddFriend_ViewUpdate : MonoBehaviour
{
	/// <summary>
	/// Template row that is copied once per entry. It stays in the list next to its clones, which
	/// is why the add handler skips an inactive child named exactly "item".
	/// </summary>
	private GameObject m_clone;
	private GameObject m_list;
	private BaseModel friendmodel;

	// Use this for initialization
	void Start ()
	{
		Init ();

		ShowAllPlayerInfo ();

		FTFunctionClass.ChangeLabeText (transform,"BG/Sprite (haoyou-tianjiahaoyou-dingbiaoti)",Localization.Localize ("addFriend"));
		FTFunctionClass.ChangeLabeText (transform,"BG/title_name",Localization.Localize ("friend_name"));
		FTFunctionClass.ChangeLabeText (transform,"BG/title_lv",Localization.Localize ("friend_lv"));
		FTFunctionClass.ChangeLabeText (transform,"BG/title_job",Localization.Localize ("friend_job"));
		FTFunctionClass.ChangeLabeText (transform,"btn_add/bgwords",Localization.Localize ("friend_add"));

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void Init ()
	{
		// A missing model is only logged here. Btn_AddFriendOnClicked checks friendmodel again
		// before it sends anything.
		friendmodel = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Friend);
		if (friendmodel == null) {
			Helper.LogError ("friendmodel is null");
		}

		m_clone = transform.Find ("friendPanel/itemlist/item").gameObject;

		if (m_clone == null) {
			m_clone = transform.Find ("friendPanel/itemlist/item").gameObject;
		}

		m_list = transform.Find ("friendPanel/itemlist").gameObject;
		
		if (m_list == null) {
			m_list = transform.Find ("friendPanel/itemlist").gameObject;
		}
	}

	/// <summary>
	/// Sets the Checkbox child of every row in the list to the given state, the template row
	/// included.
	/// </summary>
	void Checkbox_AddAll (bool checkAll)
	{
		for (int i=0; i<m_list.transform.childCount; i++) {
			GameObject m_list_child = m_list.transform.GetChild (i).gameObject;
			GameObject m_checkbox = m_list_child.transform.Find ("Checkbox").gameObject;
			if (m_checkbox != null) {
				m_checkbox.GetComponent<UICheckbox> ().isChecked = checkAll;
			}
		}
	}

	void	ChoosAllOnclicked ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
	}

	void ShowAllPlayerInfo ()
	{
		// If the dictionary is null, the method returns early and the list holds only the template
		// row.
		Dictionary<int, FriendData> frienddata = FriendManager.GetInstance ().GetFriendInfo (5);
		
		if (frienddata == null) {
			Helper.Log ("Frienddata is null!");
			return;
		}

		int count = 0; 

		if (m_clone == null) {
			return;
		}

		foreach (KeyValuePair<int,FriendData> m_info in frienddata) {
			GameObject mclone = Instantiate (m_clone) as GameObject;
			mclone.transform.parent = m_clone.transform.parent;
			mclone.transform.localScale = Vector3.one;
			// Rows stack downward 78 units apart, starting at y = 83.39. The first row is at
			// 83.39, the second at 5.39 and the third at -72.61.
			mclone.transform.localPosition = new Vector3 (0, 83.39f + (-78) * count, 0);
			// The row name carries the player id, for example "item1024". Btn_AddFriendOnClicked
			// parses it back with Substring(4), so this prefix and that offset must stay in step.
			mclone.name = "item" + m_info.Value.playerid;
            
			UILabel ul = mclone.transform.Find ("name").GetComponent<UILabel> ();
			ul.text = m_info.Value.name;
			
			ul = mclone.transform.Find ("level").GetComponent<UILabel> ();
			ul.text = m_info.Value.level.ToString ();
			
			ul = mclone.transform.Find ("job").GetComponent<UILabel> ();
			// The job text comes from a localization key made of "professional " plus the
			// profession number.
			ul.text = Localization.Localize ("professional " + m_info.Value.profession);
            
			mclone.SetActive (true);
			count++;
		}
	}

	void Btn_AddFriendOnClicked ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
		GM_AddPlayerList list = new GM_AddPlayerList ();
       
		for (int i=0; i<m_list.transform.childCount; i++) {
			//item child每一项
			GameObject m_list_child = m_list.transform.GetChild (i).gameObject;
			// Skips the inactive template row, whose name is plain "item" and holds no id.
			if (m_list_child.name == "item" && !m_list_child.activeSelf) {
				continue;
			}
			if (m_list_child.GetComponentInChildren<UICheckbox> ().isChecked) {
				// Removes the four-character "item" prefix, so "item1024" gives 1024.
				int playerID = Int32.Parse (m_list_child.name.Substring (4));
				
				list.playerid.Add (playerID);
				// Keeps count equal to the number of ids added so far.
				list.count = list.playerid.Count;
                
			}
		}

		// The window closes only after a request has been sent. Otherwise the panel stays open and
		// shows a tip.
		if (friendmodel != null && list.count != 0) {
			friendmodel.notifyfunction ("RequestAddPlayerList", list);
			CloseAddFriendPanel ();
		} else {
			string message = Localization.Localize ("addfriend_tip 14");
			PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, message);
		}
	}

	void Btn_CloseOnclicked ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/CloseWindow.mp3"));
		CloseAddFriendPanel ();
	}

	void item_OnClicked ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
	}

	void	CloseAddFriendPanel ()
	{
		// Closes the GTWindow that contains this panel. If there is none, nothing happens.
		GTWindow window = NGUITools.FindInParents<GTWindow> (gameObject);
		if (window != null) {
			ZalveFen.GTWindowManager.CloseWindow (ref window);
		}
	}
}
