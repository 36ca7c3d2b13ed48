/*
 * Holds the client-side state of one faction battle in a single lazily created instance: the local
 * player's battle stats, the roster of joined players keyed by role id, the kill ranking, both
 * sides' scores and the broadcast fight reports. It also keeps the join, auto-fight, last-win and
 * remaining-time flags. Network handlers write server data here through the Store, Add and Update
 * methods, and views read it back through the getters. The roster should be filled before kill
 * entries arrive, because each kill entry copies a display name from the roster when it is stored.
 * ClearAllFactionBattleData resets most of this state when the battle ends or the player logs out.
 */
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class FactionBattleManager
{
	/// <summary>
	/// Created on the first GetInstance call and then kept; ClearAllFactionBattleData resets the
	/// data but never replaces the instance.
	/// </summary>
	private static FactionBattleManager m_instance;

	//ui object
	private GTWindow m_window;

	//data object
	private FCT_CompWarBaseInfo m_baseinfo;
	/// <summary>
	/// The kill ranking, re-sorted by kill count (highest first) after every store or update.
	/// Despite the getter's name, it can hold any number of entries.
	/// </summary>
	private List<FCT_RoleKill> m_rolekill_list;
	/// <summary>
	/// The roster keyed by role id, with one entry per id; later data for the same id replaces the
	/// earlier entry. Entries are only added or replaced, and only ClearAllFactionBattleData
	/// empties the map.
	/// </summary>
	private Dictionary<int, FCT_PlayerIntoCompWar> m_JoinPlayers;
	private FCT_CompWarInteGrate m_factionScore;
	/// <summary>
	/// Fight reports build up across broadcasts: StoreAllFightReport appends to this list and only
	/// ClearAllFactionBattleData empties it.
	/// </summary>
	private List<FCT_CampWarBattleReport> m_AllFightReport;
	
	private bool IsJoin;
	private bool IsAutoFight;
	private bool IsWinLast;
	/// <summary>
	/// Remaining battle time in seconds. It is set from the entry reply and counted down by frame
	/// time in the model's Update.
	/// </summary>
	private float m_leavetimes;

	/// <summary>
	/// Creates every container up front so callers can read empty collections before any server
	/// data arrives.
	/// </summary>
	private FactionBattleManager()
	{
		m_baseinfo = new FCT_CompWarBaseInfo();
		m_JoinPlayers = new Dictionary<int, FCT_PlayerIntoCompWar>();
		m_rolekill_list = new List<FCT_RoleKill>();
		m_factionScore = new FCT_CompWarInteGrate();
		m_AllFightReport = new List<FCT_CampWarBattleReport>();
	}
	
	public static FactionBattleManager GetInstance()
	{
		if (m_instance == null)
		{
			m_instance = new FactionBattleManager();
		}
		
		return m_instance;
	}

	#region UI

	/// <summary>
	/// m_window is recorded only when the callback runs with a non-null window; until then
	/// CloseFactionBattleUI does nothing.
	/// </summary>
	public void OpenFactionBattleUI()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_FactionBattle/ui", GTWindow.WindowLayer.SubWindow, typeof(FTFactionBattleWindow), new GTWindowManager.OpenWindowCallback(OpenWindowCallBack));
	}
	
	void OpenWindowCallBack(GTWindow win)
	{
		if (win != null)
		{
			m_window = win;
		}
	}
	
	public void CloseFactionBattleUI()
	{
		if (m_window != null)
		{	
			GTWindowManager.CloseWindow(ref m_window);
		}	
	}

	#endregion

	#region public state

	public bool JoinState
	{
		get
		{
			return IsJoin;
		}
		set
		{
			IsJoin = value;
		}
	}
	
	public float LeaveTime
	{
		get
		{
			return m_leavetimes;
		}
		set
		{
			m_leavetimes = value;
		}
	}
	
	public bool AutoFightState
	{
		get
		{
			return IsAutoFight;
		}
		set
		{
			IsAutoFight = value;
		}
	}

	public bool IsWinLastFight
	{
		get
		{
			return IsWinLast;
		}
		set
		{
			IsWinLast = value;
		}
	}

	#endregion

	/// <summary>
	/// Returns a new dictionary with the same keys and values, so callers can add or remove keys
	/// without changing the roster.
	/// </summary>
	public Dictionary<int, FCT_PlayerIntoCompWar> GetJoinPlayers()
	{
		Dictionary<int, FCT_PlayerIntoCompWar> temp = new Dictionary<int, FCT_PlayerIntoCompWar>(m_JoinPlayers);

		return temp;
	}
	
	public FCT_CompWarBaseInfo GetBaseInfo()
	{
		return m_baseinfo;
	}

	/// <summary>
	/// Negative counts are clamped to 0, so -3 is stored as 0. If ClearAllFactionBattleData has set
	/// the base info to null, the value is dropped rather than stored in a new object.
	/// </summary>
	public void SetInsprite(int num)
	{
		if (num < 0)
		{
			num = 0;
		}
		if (m_baseinfo == null)
		{
			return;
		}
		m_baseinfo.Inspirite = num;
	}

	/// <summary>
	/// Returns the list itself, whole and already sorted, not a copy. Reordering it would change
	/// the ranking every other reader sees.
	/// </summary>
	public List<FCT_RoleKill> GetKillTopThree()
	{
		return m_rolekill_list;
	}

	public FCT_CompWarInteGrate GetTeamScore()
	{
		return m_factionScore;
	}
	
	public List<FCT_CampWarBattleReport> GetAllReport()
	{
		return m_AllFightReport;
	}
	
	/// <summary>
	/// Builds a new list of the reports in which the local role id is the winner or the loser, in
	/// broadcast order. Null entries are skipped, and the list is empty when nothing matches.
	/// </summary>
	public List<FCT_CampWarBattleReport> GetPersonalReport()
	{
		List<FCT_CampWarBattleReport> temp = new List<FCT_CampWarBattleReport>();
		int roleid = FTPlayerLocal.roleInfo.m_RoleID;
		if (m_AllFightReport != null)
		{
			for (int i = 0; i < m_AllFightReport.Count; i++)
			{
				FCT_CampWarBattleReport report = m_AllFightReport[i];
				if (report == null)
				{
					continue;
				}

				if (report.WinerID == roleid || report.LoserID == roleid)
				{
					temp.Add(report);
				}
			}
		}
		return temp;
	}

	/// <summary>
	/// Inserts or replaces each non-null entry by role id without clearing the roster first, so
	/// players sent earlier but missing from this batch stay listed.
	/// </summary>
	public void StoreFactionTeamInfo(List<PBMessage.GM_PlayerIntoCampWar_GM> data)
	{
		if (data == null)
		{
			return;
		}
		
		for (int i = 0; i < data.Count; i++)
		{
			PBMessage.GM_PlayerIntoCampWar_GM info = data[i];
			if (info == null)
			{
				continue;
			}
			FCT_PlayerIntoCompWar temp = new FCT_PlayerIntoCompWar();
			temp.roleid = info.m_RoleId;
			temp.rolename = info.m_RoleName;
			temp.side = info.m_Side;
			temp.vip = info.m_VIP;
			if (m_JoinPlayers.ContainsKey(temp.roleid))
			{
				m_JoinPlayers[temp.roleid] = temp;
			}
			else
			{
				m_JoinPlayers.Add(temp.roleid, temp);
			}
		}
	}
	
	/// <summary>
	/// Performs the same insert-or-replace as StoreFactionTeamInfo, for a single player announced
	/// after entry.
	/// </summary>
	public void AddPlayerToFactionTeam(PBMessage.GM_PlayerIntoCampWar_GM data)
	{
		if (data == null)
		{
			return;
		}
		FCT_PlayerIntoCompWar temp = new FCT_PlayerIntoCompWar();
		temp.roleid = data.m_RoleId;
		temp.rolename = data.m_RoleName;
		temp.side = data.m_Side;
		temp.vip = data.m_VIP;
		if (m_JoinPlayers.ContainsKey(temp.roleid))
		{
			m_JoinPlayers[temp.roleid] = temp;
		}
		else
		{
			m_JoinPlayers.Add(temp.roleid, temp);
		}
	}

	/// <summary>
	/// Falls back to the id as text, so an unknown id 1024 gives "1024". Kill entries store this
	/// result, so an entry stored before its player reached the roster keeps the id string as its
	/// name.
	/// </summary>
	public string GetRoleNameByRoleID(int roleid)
	{
		string result = roleid.ToString();
		if (m_JoinPlayers == null)
		{
			return result;
		}
		FCT_PlayerIntoCompWar player = null;
		if (m_JoinPlayers.TryGetValue(roleid, out player))
		{
			result = player.rolename;
		}
		return result;
	}
	
	/// <summary>
	/// Replaces the whole ranking: the list is cleared first, names are looked up in the roster,
	/// then OrderRank drops id-0 entries and sorts.
	/// </summary>
	public void StoreRoleKillRank(List<PBMessage.GM_RoleKill_GM> data)
	{
		if (data == null)
		{
			return;
		}
		if (m_rolekill_list == null)
		{
			m_rolekill_list = new List<FCT_RoleKill>();
		}
		m_rolekill_list.Clear();

		for (int i = 0; i < data.Count; i++)
		{
			PBMessage.GM_RoleKill_GM info = data[i];
			if (info == null)
			{
				continue;
			}
			FCT_RoleKill temp = new FCT_RoleKill();
			temp.roleid = info.m_RoleId;
			temp.killsnum = info.m_Kills;
			temp.rolename = GetRoleNameByRoleID(temp.roleid);
		
			m_rolekill_list.Add(temp);
		}

		OrderRank();
	}

	/// <summary>
	/// Works in two passes. The first removes entries with role id 0 and steps the index back after
	/// each removal, so the element shifted into that slot is checked too. The second is an
	/// exchange sort into descending kill order: kills [3, 7, 5] become [7, 3, 5] when i is 0, then
	/// [7, 5, 3] when i is 1. Equal counts are never swapped with each other, but other swaps can
	/// still change the order of tied entries.
	/// </summary>
	private void OrderRank()
	{
		if (m_rolekill_list == null)
		{
			return;
		}
		for (int o = 0; o < m_rolekill_list.Count; o++)
		{
			if (m_rolekill_list[o].roleid == 0)
			{
				m_rolekill_list.RemoveAt(o);
				o--;
			}
		}

		if (m_rolekill_list.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_rolekill_list.Count - 1; i++)
		{
			for (int j = i + 1; j < m_rolekill_list.Count; j++)
			{
				if (m_rolekill_list[i].killsnum < m_rolekill_list[j].killsnum)
				{
					FCT_RoleKill temp = m_rolekill_list[j];
					m_rolekill_list[j] = m_rolekill_list[i];
					m_rolekill_list[i] = temp;
				}
			}
		}
	}

	/// <summary>
	/// Sets the kill count on every matching entry in place. If nothing matches, it appends a new
	/// entry whose name comes from the roster. Either way the whole list is then re-sorted.
	/// </summary>
	public void UpdateRoleKillInfo(PBMessage.GM_RoleKill_GM data)
	{
		if (data == null)
		{
			return;
		}
		if (m_rolekill_list == null)
		{
			m_rolekill_list = new List<FCT_RoleKill>();
		}

		bool isExist = false;
		for (int i = 0; i < m_rolekill_list.Count; i++)
		{
			FCT_RoleKill rolekill = m_rolekill_list[i];
			if (rolekill == null)
			{
				continue;
			}
			if (rolekill.roleid == data.m_RoleId)
			{
				isExist = true;
				rolekill.killsnum = data.m_Kills;
			}
		}

		if (!isExist)
		{
			FCT_RoleKill temp = new FCT_RoleKill();
			temp.killsnum = data.m_Kills;
			temp.roleid = data.m_RoleId;
			temp.rolename = GetRoleNameByRoleID(data.m_RoleId);
			
			m_rolekill_list.Add(temp);

		}
		OrderRank();
	}
	
	/// <summary>
	/// Overwrites every stat field, first recreating the object if a clear left it null.
	/// </summary>
	public void StoreRoleBaseInfo(PBMessage.GM_CampWarBaseData_GM data)
	{
		if (data == null)
		{
			return;
		}
		if (m_baseinfo == null)
		{
			m_baseinfo = new FCT_CompWarBaseInfo();
		}
		m_baseinfo.Inspirite = data.m_Inspire;
		m_baseinfo.LoseNum = data.m_LoseNum;
		m_baseinfo.MaxKill = data.m_MaxCurrentKill;
		m_baseinfo.Money = data.m_Money;
		m_baseinfo.NowKill = data.m_NowCurrentKill;
		m_baseinfo.Prestige = data.m_Presit;
		m_baseinfo.WinNum = data.m_WinNum;
	}
	
	/// <summary>
	/// Appends every non-null report and keeps the earlier ones, so each broadcast grows the list.
	/// </summary>
	public void StoreAllFightReport(List<PBMessage.GM_CampWarBattleReport_GM> data)
	{
		if (data == null)
		{
			return;
		}
		for (int i = 0; i < data.Count; i++)
		{
			PBMessage.GM_CampWarBattleReport_GM info = data[i];
			if (info == null)
			{
				continue;
			}
			FCT_CampWarBattleReport temp = new FCT_CampWarBattleReport();
			temp.GoldNum = info.m_GoldNum;
			temp.LoserCurrentKill = info.m_LoseCurrentKill;
			temp.LoserID = info.m_RoseId;
			temp.number = info.m_Num;
			temp.PresitNum = info.m_PresitNum;
			temp.WinerCurrentKill = info.m_WinCurrentKill;
			temp.WinerID = info.m_WinId;
			m_AllFightReport.Add(temp);
		}
	}
	
	/// <summary>
	/// Recreates the score object if a clear left it null, then copies both sides' totals.
	/// </summary>
	public void StoreTeamScore(PBMessage.GM_CampWarInteGrate_GM data)
	{
		if (data == null)
		{
			return;
		}
		if (m_factionScore == null)
		{
			m_factionScore = new FCT_CompWarInteGrate();
		}
		m_factionScore.LeftIntegrate = data.m_LeftIntegrate;
		m_factionScore.RightIntegrate = data.m_RightIntegrste;
	}


	/// <summary>
	/// Base info and team score become null until the next Store call rebuilds them, so GetBaseInfo
	/// and GetTeamScore can return null in between. The kill ranking, LeaveTime and IsWinLastFight
	/// are left as they are.
	/// </summary>
	public void ClearAllFactionBattleData()
	{
		m_baseinfo = null;
		m_JoinPlayers.Clear();
		m_factionScore = null;
		m_AllFightReport.Clear();
		IsJoin = false;
		IsAutoFight = false;
	}
	
}
