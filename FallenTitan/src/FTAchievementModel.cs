/*
 * Holds the client-side achievement state in a lazily created AchievementManager singleton, which
 * keeps one Achievement_Detail per row of the local type_achievement table, keyed by id. Server
 * snapshots and single-entry pushes overwrite progress and two flags: flag_complete, and
 * flag_reward, which becomes true once the reward is claimed. Each update ends by sending the
 * count of complete-but-unclaimed entries to the guidance badge. The other methods are queries
 * that filter, order and total these entries.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using System;

public class Achievement_Info
{
	public int  m_current_success_index;
	public int  m_star_num;
	public int  m_current_point;
	public Dictionary<int, Achievement_Detail>  m_success_list;
}

public class Achievement_Detail
{
	public int  id;
	public int  type;
	public string name ;
	public string recievepath;
	public int  awardgold ;
	public string icon_path;
	/// <summary>
	/// total_point comes from the table's oper_num column; current_point is progress reported by
	/// the server.
	/// </summary>
	public int total_point;
	/// <summary>
	/// The counters and MakeOrderByfinished read these two flags as a pair.
	/// </summary>
	public bool flag_complete;
	public bool flag_reward;
	public int current_point;
	public int value_time;
    public int objectid;
    public int objectnum;
}

public class AchievementManager 
{
	/// <summary>
	/// Created on first GetInstance call and shared by every caller from then on.
	/// </summary>
	static AchievementManager m_instance = null;
	
	private int achieveID;
    public Dictionary<int, Achievement_Detail> m_achievement_all_data;
	
	private AchievementManager()
	{
		m_achievement_all_data = new Dictionary<int, Achievement_Detail>();
	}
	
	public static AchievementManager GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new AchievementManager();
		}
		return m_instance;
	}
	
	public int AchievementID
	{
		set{achieveID = value;}
		get{return achieveID;}
	}

	public void OpenAchievementUI(int ID)
	{
		// Stores the ID in achieveID, readable through AchievementID, before the window opens.
		achieveID = ID;
		string path = "ui/scene_achievement/ui";
		GTScene scene =  GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, path, GTWindow.WindowLayer.SubWindow, typeof(FTWindowAchievement));
	}
	
	public void ReadDatabaseStoreSuccessData()
	{
		// Returns early once anything is loaded, so the table is read at most once. ClearAllData
		// empties the dictionary on logout, so the next login reads the table again.
		if(m_achievement_all_data.Count != 0 && m_achievement_all_data !=null)
		{
			return;
		}
		
		localItem item = null;
		String sql = "select * from type_achievement ;";
		bool result = LocalConifg.getInstance().getLocalItem(sql, out item);
		while(result && (item != null && item.read()))
		{
			// Missing columns fall back to the given defaults; for example, a row without
			// achive_type gets type -1.
			int id = item.getByColumnName("id", 0);
            string name = item.getByColumnName("name", string.Empty);
            string path = item.getByColumnName("approach", string.Empty);
            int oper_num = item.getByColumnName("oper_num", 0);
            string icon = item.getByColumnName("icon", string.Empty);
            int type = item.getByColumnName("achive_type", -1);
            int objectid = item.getByColumnName("objectid", 0);
            int objectnum = item.getByColumnName("objectnum", 0);
			// For example, an icon value of ach_01 is stored as icon/ach_01.
			string icon_path = "icon/" + icon;
			
			Achievement_Detail temp = new Achievement_Detail();
			temp.id = id;
			temp.name = name;
			temp.recievepath = path;
			temp.total_point = oper_num;
			temp.icon_path = icon_path;
			temp.type = type;
			temp.objectid = objectid;
			temp.objectnum = objectnum;
			temp.flag_complete = false;
			temp.flag_reward = false;	
			
			// If an id appears twice, the first row read is kept.
			if(!m_achievement_all_data.ContainsKey(temp.id))
			{
				m_achievement_all_data.Add(temp.id, temp);
			}
			
		}
	}
	
	public void UpdateAchievementALlInfo(PBMessage.GM_SuccessInfoPack pdata)
	{
		if(m_achievement_all_data == null)
		{
			return;
		}
		// Each server entry is matched to the table by id. Ids the table lacks change nothing, and
		// table entries missing from the packet keep their earlier values.
		int packet_amount = pdata.sucInfo.Count;
		for(int i = 0; i < packet_amount; i++)
		{
			PBMessage.GM_SuccessInfo temp = pdata.sucInfo[i];
			foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
			{
				if (curAch.Value.id == temp.successId)
                {
                    curAch.Value.current_point = temp.degree;
					// flag_complete is only ever raised here, never cleared, so a later entry with
					// successTime 0 does not undo a completion.
					if(temp.successTime != 0)
					{				
						curAch.Value.flag_complete = true;
					}			
					if(temp.getReward == 0)	
					{
						curAch.Value.flag_reward = true;
					}
					else
					{
						curAch.Value.flag_reward = false;
					}

					break;
				}
			}
		}

		// The badge is refreshed even when no entry matched.
		NotifyUpdateMainUiIconNum();
	}
	
	
	/// <summary>
	/// Single-entry update from a server push. As in the full snapshot, getReward 0 means claimed,
	/// while a nonzero value means claimable once the entry is complete.
	/// </summary>
	public void UpdateSomeoneAchievementInfo(PBMessage.GM_SuccessInfo pdata)
	{
		if(m_achievement_all_data == null)
		{
			return;
		}
		
		if(pdata == null)
		{
			return;
		}

		PBMessage.GM_SuccessInfo temp = pdata;
        foreach (KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
        {
            if (curAch.Value.id == temp.successId)
            {
                curAch.Value.current_point = temp.degree;
                if (temp.successTime != 0)
                {
                    curAch.Value.flag_complete = true;
                }
                if (temp.getReward == 0)
                {
                    curAch.Value.flag_reward = true;
                }
                else
                {
                    curAch.Value.flag_reward = false;
                }

                break;
            }
        }

		NotifyUpdateMainUiIconNum();
	}
	
	/// <summary>
	/// Marks one entry finished with its reward pending and sets its progress to total_point,
	/// without any server message. An unknown id changes nothing, but the badge is still refreshed.
	/// </summary>
	public void AddNewAchievement(int successid)
	{
		foreach (KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
        {
            if (curAch.Value.id == successid)
            {
                curAch.Value.flag_complete = true;
                curAch.Value.flag_reward = false;
                curAch.Value.current_point = curAch.Value.total_point;

                break;
            }
        }

		NotifyUpdateMainUiIconNum();
	}
	
	/// <summary>
	/// The count is complete entries whose reward is not yet claimed. For example, 3 complete with
	/// 1 claimed gives 2.
	/// </summary>
	public void NotifyUpdateMainUiIconNum()
	{
		int count = GetInstance().GetFinishAchieveCount();
		if(count >= 0)
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT, count);
		}
	}
	
	public void UpdateAchievementInfoAfterReward(int success_id)
	{
		if(m_achievement_all_data == null)
		{
			return;
		}
		
        foreach (KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
        {
            if (curAch.Value.id == success_id)
            {
                // Only the claimed flag changes; progress and completion keep their last received
                // values.
                curAch.Value.flag_reward = true;
                 
                break;
            }
        }

		NotifyUpdateMainUiIconNum();
	}

	public Dictionary<int, Achievement_Detail> GetAchievementAllInfo()
	{
		if(m_achievement_all_data != null)
		{
			return m_achievement_all_data;
		}

		return null;
	}

	public Dictionary<int, Achievement_Detail> GetAchievementByType(int type)
	{
		if(m_achievement_all_data != null)
		{
			// The new dictionary holds the same Achievement_Detail objects as the manager, so
			// changes made through it show up in the manager too.
			Dictionary<int, Achievement_Detail> result = new Dictionary<int, Achievement_Detail>();
			foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
			{
				if(curAch.Value.type == type)
				{
					if(!result.ContainsKey(curAch.Key))
					{
						result.Add(curAch.Key, curAch.Value);
					}
				}
			}			
			return MakeOrderByfinished(result);
		}
		
		return null;
	}
	
	
	public string GetAchievementFinishCountByType(int type)
	{
		string result = string.Empty;
		int finish_num = 0;
		int all_num = 0;
		if(m_achievement_all_data != null)
		{
			foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
			{
				if(curAch.Value.type == type)
				{
					if(curAch.Value.flag_complete == true)
					{
						finish_num++;
					}
					all_num++;
				}
			}
			
			// For example, 3 of 10 entries of the type finished gives " ( 3/10 )". If no data
			// exists, the result is empty.
			result = " ( " + finish_num.ToString() + "/" + all_num.ToString() + " )";
		}
		
		return result;
	}
	
	/// <summary>
	/// Adds entries in three passes: complete with reward pending first, then complete and claimed,
	/// then incomplete. The grouping exists only through insertion order. The three conditions
	/// never overlap and cover every entry, so each entry is added exactly once and Add never meets
	/// a duplicate key.
	/// </summary>
	private Dictionary<int, Achievement_Detail> MakeOrderByfinished(Dictionary<int, Achievement_Detail> data)
	{
		Dictionary<int, Achievement_Detail> result = new Dictionary<int, Achievement_Detail>();
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in data)
		{
			if(curAch.Value.flag_complete == true && curAch.Value.flag_reward == false)
			{
				result.Add(curAch.Key, curAch.Value);
			}
		}
		
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in data)
		{
			if(curAch.Value.flag_complete == true && curAch.Value.flag_reward == true)
			{
				result.Add(curAch.Key, curAch.Value);
			}
		}
		
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in data)
		{
			if(curAch.Value.flag_complete == false)
			{
				result.Add(curAch.Key, curAch.Value);
			}
		}
		
		return result;
	}
	
	public float GetRecieveBindDiamondProgress()
	{
		// Sums objectnum for claimed entries and for all entries. For example, one claimed entry
		// worth 5 and one unclaimed worth 10 give 5 / 15 = 0.333.
		float result = 0.0f;
		float finish_num = 0;
		float all_num = 0;
		if(m_achievement_all_data != null)
		{
			foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
			{
				if(curAch.Value.flag_complete == true)
				{
					if(curAch.Value.flag_reward == true)
					{
						finish_num += curAch.Value.objectnum;
					}
				}
				
				all_num += curAch.Value.objectnum;
			}
            result = finish_num / all_num;
        }

		return result;
	}
	
	/// <summary>
	/// Same totals as GetRecieveBindDiamondProgress, formatted as text; the example there gives
	/// "5/15".
	/// </summary>
	public string GetRecieveBindDiamondCount()
	{
		string result = string.Empty;
		int finish_num = 0;
		int all_num = 0;
		if(m_achievement_all_data != null)
		{
			foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
			{
				if(curAch.Value.flag_complete == true)
				{
					if(curAch.Value.flag_reward == true)
					{
						finish_num += curAch.Value.objectnum;
					}
				}
				
				all_num += curAch.Value.objectnum;
			}
			
			result = finish_num.ToString() + "/" + all_num.ToString();
		}
		return result;
	}
	
	public int GetFinishAchieveCount()
	{
		int result = 0;
		if(m_achievement_all_data == null)
		{
			return result;
		}
		
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
		{
			if(curAch.Value.flag_complete == true && curAch.Value.flag_reward == false)
			{
				result++;
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Same test as GetFinishAchieveCount, limited to one type.
	/// </summary>
	public int GetFinishAchieveByType(int type)
	{
		int result = 0;
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
		{
			if(curAch.Value.type == type && curAch.Value.flag_reward == false)
			{
				if(curAch.Value.flag_complete == true)
				{
					result++;
				}
			}
		}
		
		return result;
	}
	
	public Achievement_Detail GetAchievementByID(int ID)
	{
		Achievement_Detail result = null;
		if(m_achievement_all_data != null)
        {
            // Keys equal the ids set when the table was loaded, so a key lookup finds the same
            // entry that GetAchieveTypeByID finds by scanning.
            bool status = m_achievement_all_data.TryGetValue(ID,out result);
			if(status == true)
			{
				return result;
			}
		}
		return null;
	}
	public bool GetAchievementActiveStateByID(int ID)
	{
		Achievement_Detail result = null;
		if(m_achievement_all_data != null) 
		{
            bool status = m_achievement_all_data.TryGetValue(ID,out result);
			if(status == true)
			{
				return result.flag_complete;
			}
		}
		return false;
	}
	
	public int GetAchieveTypeByID(int id)
	{
		if(m_achievement_all_data == null)
		{
			return -1;
		}
		foreach ( KeyValuePair<int, Achievement_Detail> curAch in m_achievement_all_data)
		{
			if(curAch.Value.id == id)
			{
				return curAch.Value.type;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// The instance is kept and only emptied, which lets ReadDatabaseStoreSuccessData reload on the
	/// next login.
	/// </summary>
	public void ClearAllData()
	{
		if(m_achievement_all_data != null)
		{
			m_achievement_all_data.Clear();
		}

	}
}
