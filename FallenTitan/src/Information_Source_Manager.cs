/*
 * Collects pending notices for an information panel in one lazily created shared instance: friend
 * requests, team invites keyed by player id, guild invites, system messages and better-equipment
 * entries, plus a trade list that is only read and cleared here. Each Store method converts
 * incoming data into a Request* or BetterEquip record, skips duplicates where it checks for them,
 * and then calls IsExistInfomation. IsExistInfomation asks the role base-info model to light the
 * main-view notice icon when anything is pending. The Get methods hand out the live collections,
 * so callers see and can change the stored state directly.
 */
using System;
using System.Collections.Generic;
using GToken;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class Information_Source_Manager
{
	/// <summary>
	/// Created on the first GetInstance call and reused afterwards; every caller shares the lists
	/// below.
	/// </summary>
	private static Information_Source_Manager m_infosource_instance;
	private GTWindow m_window;
	private List<RequestFriendData> m_friend_info;
	private Dictionary<int,RequestTeamData> m_team_info;
	private List<RequestTradeData> tradeplayer;
	private List<RequestUnionData> m_Union_info;
	private List<RequestSystemData> m_System_info;
	private List<BetterEquipData> m_equip_info;

	/// <summary>
	/// When false, system messages do not count toward the main-view notice, even if m_System_info
	/// is non-empty. The Store methods set it to true, and callers can change it through
	/// show_systeminfo.
	/// </summary>
	private bool system_info_isshow;
	
	private Information_Source_Manager()
	{
		m_friend_info = new List<RequestFriendData>();
		m_team_info = new Dictionary<int, RequestTeamData>();
		tradeplayer = new List<RequestTradeData>();
		m_Union_info = new List<RequestUnionData>();
		m_System_info = new List<RequestSystemData>();
		m_equip_info = new List<BetterEquipData>();
	}
	
	public static Information_Source_Manager GetInstance()
	{
		if(m_infosource_instance == null)
		{
			m_infosource_instance = new Information_Source_Manager();
		}
		return m_infosource_instance;
	}

	public bool show_systeminfo
	{
		get
		{
			return system_info_isshow;
		}
		set
		{
			system_info_isshow = value;
		}
	}

	/// <summary>
	/// The list is rebuilt if it is null before a null entry is rejected. Entries are appended
	/// without checking for duplicates.
	/// </summary>
	public void StoreBetterEquipData(BetterEquipData data)
	{
		if(m_equip_info == null)
		{
			m_equip_info = new List<BetterEquipData>();
		}
		
		if(data == null)
		{
			return;
		}
		
		m_equip_info.Add(data);
		IsExistInfomation();
	}

    public void ClearSomeoneBetterEquip(long gmid)
    {
        if (m_equip_info == null) return;

        // After a removal, i is decremented so the element that shifted into slot i is checked
        // next. For example, with [A(gmid 5), B(gmid 5), C], A is removed at i=0, i becomes -1 and
        // then 0, and B is tested and removed too.
        for (int i = 0; i < m_equip_info.Count; i++)
        {
            BetterEquipData data = m_equip_info[i];
            if (data == null) continue;
            if (data.gmid == gmid) { m_equip_info.Remove(data); i--; }
        }
    }

	public void ClearEquipInfoData()
	{
		if(m_equip_info != null)
		{
			m_equip_info.Clear();
		}
	}
	
	public List<BetterEquipData> GetBetterEquipdata()
	{
		return m_equip_info;
	}
	
	/// <summary>
	/// Replaces the whole system list. A null or empty batch leaves it cleared, but the show flag
	/// and the notice icon are not touched.
	/// </summary>
	public void StoreSystemAllData(List<SM_MessageSourceRecord> pdata)
	{
		m_System_info.Clear();
		if(pdata != null && pdata.Count>0)
		{
			for(int i = 0 ; i < pdata.Count ; i++)
			{
				RequestSystemData data = new RequestSystemData();
				data.infoid = pdata[i].id;
				data.content = pdata[i].content;
				data.tag = pdata[i].tag;
				data.time = pdata[i].send_time;
				m_System_info.Add(data);
			}

			system_info_isshow = true;
			
			IsExistInfomation();
		}
	}
	
	/// <summary>
	/// Appends one message, re-enables the system notice, and checks for a tag-5 message before
	/// refreshing the icon.
	/// </summary>
	public void StoreSystemNewdata(GM_NewMessage pdata)
	{
		if(pdata != null)
		{
			RequestSystemData data = new RequestSystemData();
			data.infoid = pdata.id;
			data.content = pdata.content;
			data.tag = pdata.tag;
			data.time = pdata.send_time;
			m_System_info.Add(data);

			system_info_isshow = true;

			IsRechargeTips(data);

			IsExistInfomation();
		}
	}

	private void IsRechargeTips(RequestSystemData data)
	{
		if(data == null) return;

		// A tag value of 5 shows the message content in a dialog and closes the recharge window.
		// Only pressing OK in that dialog runs the token exchange check.
		if(data.tag == 5)
		{
			GTDialogManager.DialogBox(data.content,RechargeCallback);

			RechargeManager.GetInstance().CloseWindow();
		}
	}

	private void RechargeCallback(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK) GTokenController.GetInstance().TimeCheckExchange();
	}
	
	public List<RequestSystemData> GetSystemData()
	{
		return m_System_info;
	}

	public List<RequestFriendData> GetFriendData()
	{
		return m_friend_info;
	}

	/// <summary>
	/// Entries are unique by playerid. A second request from the same player is dropped, and the
	/// icon is not refreshed in that case.
	/// </summary>
	public void StoreFriendData(GM_ADDFriendPack pdata)
	{
		RequestFriendData friend = new RequestFriendData();
		friend.playerid = pdata.add_f_playerid;
		friend.player_name = pdata.add_f_name;
		friend.player_level = pdata.add_f_level;
		friend.friendid = pdata.add_f_friendid;
		friend.add_flag = pdata.add_f_flag;
        for (int i = 0; i < m_friend_info.Count; i++)
        {
            if (m_friend_info[i].playerid == friend.playerid)
                return;
        }
		m_friend_info.Add(friend);
		IsExistInfomation();
	}

	public Dictionary<int,RequestTeamData> GetTeamData()
	{
		return m_team_info;
	}
	
	/// <summary>
	/// The first invite from a player is kept; later invites with the same playerid are ignored. A
	/// new copy of the record is stored, not the caller's instance.
	/// </summary>
	public void StoreTeamData(RequestTeamData pdata)
	{

		if(!m_team_info.ContainsKey(pdata.playerid))
		{
			RequestTeamData team = new RequestTeamData();
		    team.playerid = pdata.playerid;
			team.name = pdata.name;
			team.level = pdata.level;
			team.team_id = pdata.team_id;
			team.chapterID = pdata.chapterID;
			if(!m_team_info.ContainsKey(pdata.playerid))
			{
				m_team_info.Add(pdata.playerid,team);
			}
			IsExistInfomation();
		}
	}

	public void DeleteSingleTeamData(int player_id)
	{
		if(m_team_info.ContainsKey(player_id))
		{
			m_team_info.Remove(player_id);
		}
	}

	/// <summary>
	/// The early exit is based on pdata.count, not on the length of invites. Each invite is kept
	/// only if no stored entry already has its roleId, including entries added earlier in the same
	/// batch. Null invites are skipped.
	/// </summary>
	public void StoreUnionInviteData(GM_AllInviteData pdata)
	{
		if(pdata.count == 0)
		{
			//no data , return back
			return;
		}
		else
		{
			for(int i = 0 ; i < pdata.invites.Count ; i ++)
			{
				GM_InviteData invite = pdata.invites[i];
				if(invite != null)
				{
					RequestUnionData d = new RequestUnionData();
					d.playerid = invite.roleId;
					d.gangGmid = invite.gangGmid;
					d.gangName = invite.gangName;
					d.otherid = invite.operId;
					d.othername = invite.operName;
					d.playername = invite.roleName;
					if(m_Union_info.Count != 0)
					{
						bool isExist = false;
						
						for(int j = 0 ; j < m_Union_info.Count ; j++)
						{
							if(invite.roleId == m_Union_info[j].playerid)
							{
								isExist = true;
							}
						}
						
						if(!isExist)
						{
							m_Union_info.Add(d);
						}
					}
					else
					{
						m_Union_info.Add(d);
					}
				}
			}
			IsExistInfomation();
		}
	}
	
	public RequestUnionData GetUnionDataById(int id)
	{
		RequestUnionData d = null;
		if(m_Union_info == null || m_Union_info.Count == 0)
		{
			return d;
		}
		// The loop does not stop at the first match, so with duplicate playerids the last one
		// wins. Returns null when nothing matches or the list is empty.
		for(int i = 0 ; i < m_Union_info.Count ; i ++)
		{
			if(m_Union_info[i].playerid == id)
			{
				d = m_Union_info[i];
			}
		}
		
		return d;
	}

	public void RemoveUnionInviteItem(int playerid)
	{
		for(int i = 0 ; i < m_Union_info.Count ; i ++)
		{
			RequestUnionData u = m_Union_info[i];
			if(u != null && u.playerid == playerid)
			{
				m_Union_info.Remove(m_Union_info[i]);
			}
		}
	}

	public List<RequestUnionData> GetUnionInfo()
	{
		return m_Union_info;
	}
	
	/// <summary>
	/// Passes the flag to the role base-info model's "UpdateMainViewInform" handler. Nothing is
	/// sent if that model is not registered.
	/// </summary>
	public void NotifyMainUIChangeIcon(bool flag)
	{
		BaseModel model = null;
		
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);

		if(model != null )
		{
			model.notifyfunction("UpdateMainViewInform",flag);
		}
	}

	//open window
	public void OpenInfoSourceWindow()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_information_source/ui",GTWindow.WindowLayer.SubWindow,typeof(FTWindowInformationSource),OpenInfoSourceUiCallback);
	}
	
	private void OpenInfoSourceUiCallback(GTWindow win)
	{
		if(win != null)
		{
			// The handle is kept so CloseInfoSourceWindow can close this exact window later; a
			// null result leaves any earlier handle in place.
			m_window = win;
		}
	}
	
	public void CloseInfoSourceWindow()
	{
		if(m_window != null)
		{
			GTWindowManager.CloseWindow(ref m_window);
		}
	}

	public void ClearAllInformation()
	{
		if(tradeplayer.Count != 0  || tradeplayer != null)
		{
			tradeplayer.Clear();
		}
		if(m_friend_info.Count != 0 || m_friend_info != null)
		{
			m_friend_info.Clear();
		}
		if(m_System_info.Count != 0 || m_System_info != null)
		{
			m_System_info.Clear();
		}
		if(m_team_info.Count != 0 || m_team_info != null)
		{
			m_team_info.Clear();
		}
		if(m_Union_info.Count != 0 || m_Union_info != null)
		{
			m_Union_info.Clear();
		}
		if(m_equip_info.Count != 0 || m_equip_info != null)
		{
			m_equip_info.Clear();
		}
	}

	/// <summary>
	/// The else-if chain stops at the first non-empty source, and every branch gives the same
	/// result. Only true is ever sent, so this method never turns the icon off.
	/// </summary>
	public void IsExistInfomation()
	{
		bool hasNotice = false;

		//trade
		if(tradeplayer.Count != 0) 
		{
			hasNotice = true;
		}
		//friend
		else if(m_friend_info.Count != 0)
		{
			hasNotice = true;
		}
		else if(m_System_info.Count != 0 && system_info_isshow)
		{
			hasNotice = true;
		}
		//team
		else if(m_team_info.Count != 0)
		{
			hasNotice = true;
		}
		//union
		else if(m_Union_info.Count != 0) 
		{
			hasNotice = true;
		}
        else if (m_equip_info.Count != 0)
        {
            hasNotice = true;
        }

        if (hasNotice)
        {
            NotifyMainUIChangeIcon(true);
        }
	}
}
