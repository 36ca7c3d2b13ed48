/*
 * Shows a list of players handed over through AnInstancePublic so the user can tick some of them
 * and send them as one add request. Start copies the pending entries and empties the source list,
 * then IntanceAllInfo builds the view. The first entry's Kind picks either a single fixed item in
 * the Kessen panel (Kind 1) or one cloned row per entry in the drag panel. AddPVPFriend later
 * reads the ticked rows from whichever panel m_Kind selected.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;

public class PVP_Friend : MonoBehaviour 
{
	private GameObject m_list;
	private GameObject m_clone;
	private GameObject m_Kessen;
	private GameObject m_FBFriend;
	private GameObject m_DragPanel;
	
	private BaseModel friendmodel;
	
	/// <summary>
	/// Copied from the first entry. It stays 0 when the list is empty, which selects the drag-panel
	/// layout with no rows.
	/// </summary>
	private int m_Kind;
	
	private List<AnFriendInfo> FriendInfoList;
	
	void Start () 
	{
		friendmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
		if(friendmodel!=null)
		{
			Helper.Log("friendmodel");
		}
		
		m_Kessen = this.transform.Find("Camera/Anchor/KessenChild").gameObject;	
		if (m_Kessen == null)
			return;
		
		m_FBFriend = this.transform.Find("Camera/Anchor/FBFriendChild").gameObject;	
		if (m_FBFriend == null)
			return;
		
		m_DragPanel = this.transform.Find("Camera/Anchor/FBFriendChild/DragPanel").gameObject;	
		if (m_DragPanel == null)
			return;
		
		m_clone = this.transform.Find("Camera/Anchor/KessenChild/ItemList/Item").gameObject;	
		if (m_clone == null)
			return;
		
		m_list = this.transform.Find("Camera/Anchor/KessenChild/ItemList").gameObject;	
		if (m_list == null)
			return;
		
		FriendInfoList = new List<AnFriendInfo>();
		for(int i=0;i<AnInstancePublic.Manager().GetFriendInfo().Count;i++)
		{
			AnFriendInfo info = AnInstancePublic.Manager().GetFriendInfo()[i];
			FriendInfoList.Add(info);
		}
		//clear------
		AnInstancePublic.Manager().ClearFriendInfo();
		IntanceAllInfo();
	}
	
	void Update () 
	{
	}
	
	void AddPVPFriend(GameObject go)
	{
		GM_AddPlayerList add = new GM_AddPlayerList();
		GameObject finalpanel = null;
		if(m_Kind == 1)//jingji
		{
			finalpanel = m_list;
		}
		else
		{
			finalpanel = m_DragPanel;
		}
		
		// Skips inactive children named "item" and the "Texture" child. Each remaining checked row
		// yields an id from its name after four characters, for example "Item1024" gives 1024.
		for(int i=0;i<finalpanel.transform.childCount;i++)
		{
			GameObject item = finalpanel.transform.GetChild(i).gameObject;
			if((item.name == "item" &&  item.activeSelf == false) || item.name.Equals("Texture") )
			{
				continue;
			}
			
			if(item.GetComponentInChildren<UICheckbox>().isChecked)
			{
				int roleid = int.Parse(item.name.Substring(4));
				add.playerid.Add(roleid);
				add.count = add.playerid.Count;
			}
		}
		
		// Nothing is sent, and the window stays open, when no row is ticked.
		if(friendmodel!=null&&add.count != 0)
		{
			friendmodel.notifyfunction("RequestAddPlayerList", add);
			CloseWindows(null);
		}
	}
	
	void item_OnClicked(GameObject go)
	{
	}
	
	void CloseWindows(GameObject go)
	{
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (null != window)
        {
            GTWindowManager.CloseWindow(ref window);
        }
	}
	
	void IntanceAllInfo()
	{
		List<AnFriendInfo> flist = FriendInfoList;
		if(flist == null)
		{
			CloseWindows(null);
			return ;
		}
		
		if(flist.Count >= 1)
		{
			m_Kind = flist[0].Kind;
		}
		
		if(m_Kind == 1)//jingji
		{
			m_Kessen.SetActive(true);
			
			if(m_clone != null)
			{
				// Kind 1 shows only the first entry, reusing the template itself instead of
				// cloning it, and turns off dragging.
				AnFriendInfo finfo = flist[0];
				m_clone.name = "Item" + finfo.RoleId;
				ShowInfo(m_clone,0);
				m_DragPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
		else
		{
			m_FBFriend.SetActive(true);
			for(int i=0;i<flist.Count;i++)
			{
				AnFriendInfo finfo = flist[i];
				GameObject copy = UnityEngine.Object.Instantiate(m_clone) as GameObject;
				copy.transform.parent = m_DragPanel.transform;
				// Rows are 70 units apart from y = 52: row 0 at 52, row 2 at -88.
				copy.transform.localPosition = new Vector3(0,52-i*70,0);
				copy.transform.localScale = Vector3.one;
				copy.name = "Item"+ finfo.RoleId;
				ShowInfo(copy,i);
			}
		}
	}
	
	void ShowInfo (GameObject obj,int index)
	{
		// The index must match the clone's position in FriendInfoList; a null entry is logged and
		// the object stays as it was.
		AnFriendInfo bff = FriendInfoList[index];
		if(bff == null)
		{
			Helper.Log("PVPFriend Freind Info Null!");
			return ;
		}
		
		obj.SetActive(true);
		
		UILabel temp_label = obj.transform.Find("Name").GetComponent<UILabel>();
		temp_label.text = bff.Name;
		
		temp_label = obj.transform.Find("Level").GetComponent<UILabel>();
		temp_label.text = "LV" + bff.Level;
		
		temp_label = obj.transform.Find("Job").GetComponent<UILabel>();
		temp_label.text = Localization.Localize("professional " + bff.Profession.ToString());
		
		UISprite temp_sprite = obj.transform.Find("Icon").GetComponent<UISprite>();
		temp_sprite.spriteName = getProfessionName(bff.Profession);
		
		obj.SetActive(true);
	}
	
	public string getProfessionName(uint tempID)
	{
		int job = (int)tempID;
        string professionName = string.Empty;
        // Groups profession ids into four head icons: 0, 4 and 5 give manhead0, and 7 gives
        // manhead1. Any id outside 0 to 11 gives an empty sprite name.
        if (job == 0 || job == 4 || job == 5)
        {
            professionName = "manhead0";
        }
        else if (job == 1 || job == 6 || job == 7)
        {
            professionName = "manhead1";
        }
        else if (job == 2 || job == 8 || job == 9)
        {
            professionName = "manhead2";
        }
        else if (job == 3 || job == 10 || job == 11)
        {
            professionName = "manhead3";
        }
		
		return professionName;
	}
}
