/*
 * Keeps the client-side list of dungeon teams in one shared instance, keyed by team ID, and
 * applies server updates to it. RecvTeamInfoList replaces the whole list, while RecvOneTeamInfo
 * applies one broadcast that joins, leaves, creates or disbands a team. The query methods find the
 * local player's team by scanning every team's members for the local role ID. They treat the first
 * member of that team as its captain. When the local player's team is disbanded, its other members
 * are copied into the friend list.
 */
using System.Collections.Generic;
using PBMessage;
using FallenTitan;



public class TeamSystem_TeamList
{
	/// <summary>
	/// Created lazily by the first GetInstance call; the constructor is public, so separately built
	/// instances stay independent of this one.
	/// </summary>
	private static TeamSystem_TeamList m_Instance;
	/// <summary>
	/// Each key equals the teamID of its value, since both fill methods key entries by that field.
	/// </summary>
	private Dictionary<uint, GM_TeamInfo> mTeamInfoList;
	
	/// <summary>
	/// Written by the public setter and by the disband branch of RecvOneTeamInfo, which stores the
	/// disbanded team here when it held the local player.
	/// </summary>
	private GM_TeamInfo mMyTeamInfo;

	public TeamSystem_TeamList()
	{
		mTeamInfoList = new Dictionary<uint, GM_TeamInfo>();
	}

	public Dictionary<uint, GM_TeamInfo> TeamList
	{
		get{return mTeamInfoList;}
	}
	
	public GM_TeamInfo MyTeamInfo
	{
		get{return mMyTeamInfo;}
		set{mMyTeamInfo = value;}
	}

	public static TeamSystem_TeamList GetInstance()
	{
		if (m_Instance == null) 
		{
			m_Instance = new TeamSystem_TeamList();
		}		
		return m_Instance;
	}
	
	/// <summary>
	/// Clears the list first, so teams missing from gmti are dropped; if two entries share a
	/// teamID, the later one wins.
	/// </summary>
	public void RecvTeamInfoList(List<GM_TeamInfo> gmti)
	{
		if (mTeamInfoList != null)
		{
			mTeamInfoList.Clear();
		}
		
		foreach (GM_TeamInfo ti in gmti)
		{
			if (mTeamInfoList.ContainsKey(ti.teamID))
			{
				mTeamInfoList[ti.teamID] = ti;
			}
			else
			{
				mTeamInfoList.Add(ti.teamID, ti);
			}
		}
	}
	
	/// <summary>
	/// Action 3 disbands the team, 1 removes the listed players and 0 adds them; for a team ID not
	/// yet in the list, any action other than 3 creates it.
	/// </summary>
	public void RecvOneTeamInfo(GM_BroadCast bc)
	{
		uint action = bc.action;
		uint teamid = bc.teamid;
		uint hardlevel = bc.hardlevel;
		uint fbtypeid = bc.fbid;
		string teamladerName = bc.teamLaderName;
        
		List<GM_TeamPlayerInfo> playerinfo = bc.newplayerinfo;
        
		//解散Team 
		if (action == 3)
		{
			if (mTeamInfoList.ContainsKey(teamid))
			{
                //判断是不是自己的队伍
                GM_TeamInfo fanderTeam;
                if(mTeamInfoList.TryGetValue(teamid,out fanderTeam))
                {
                    if(IsMyTeam(fanderTeam))
                    {
                        mMyTeamInfo = fanderTeam;
                    }
                }
                
				// fanderTeam still refers to the removed team, so its members can be read below.
				mTeamInfoList.Remove(teamid);

				//添加所有队员  到好友列表
				if (AnInstancePublic.Manager() != null && IsMyTeam(fanderTeam))
				{
					AnInstancePublic.Manager().ClearFriendInfo();
					if (mMyTeamInfo != null)
					{
						for (int p = 0; p < mMyTeamInfo.players.Count; p++)
						{
							GM_TeamPlayerInfo player = mMyTeamInfo.players[p];
							
							// Skips the local player, matched by both role ID and name.
							if (player.roleID != FTPlayerLocal.roleInfo.m_RoleID && player.name != FTPlayerLocal.roleInfo.m_Name)
							{
								AnInstancePublic.Manager().AddFriendInfo(player.professionid, player.name, player.level.ToString(), (int)player.roleID, 0);
							}
						}
					}
				}
			}
			return;
		}
		
		// Example: team 5 holds A; action 0 with [B] makes it [A, B], and action 1 with [A, B]
		// then empties it, so team 5 is removed.
		if (mTeamInfoList.ContainsKey(teamid))
		{
			foreach (System.Collections.Generic.KeyValuePair<uint, GM_TeamInfo> t in mTeamInfoList)
			{
				if (t.Value.teamID == teamid)
				{
					foreach (GM_TeamPlayerInfo p in playerinfo)
					{
						GM_TeamPlayerInfo tp = IsPlayerInTeam(t.Value, p);
						if (tp != null)
						{
							//离开队伍 
							if (bc.action == 1)
							{
								t.Value.players.Remove(tp);
							}
						}
						else
						{
							//加入队伍 
							if (bc.action == 0)
							{
								t.Value.players.Add(p);
							}
						}
					}
					
					//队伍中没有人了   解散队伍 
					if (t.Value.players.Count == 0)
					{
						mTeamInfoList.Remove(teamid);
						
						// Leaving the loop right after Remove avoids continuing to enumerate a
						// dictionary that has just changed, which would throw.
						break;
					}
				}
			}
		}
		else
		{
			// 创建队伍 
			GM_TeamInfo ti = new GM_TeamInfo();
			
			ti.teamID = teamid;
			ti.hardlevel = hardlevel;
			ti.fbtypeID = fbtypeid;
            ti.teamLaderName = teamladerName;
            
			foreach (GM_TeamPlayerInfo p in playerinfo)
			{
				ti.players.Add(p);
			}
			
			mTeamInfoList.Add(teamid, ti);
		}
	}
	
	private GM_TeamPlayerInfo IsPlayerInTeam(GM_TeamInfo team, GM_TeamPlayerInfo player)
	{
		foreach(GM_TeamPlayerInfo tp in team.players)
		{
			if (player.roleID == tp.roleID)
			{
				return tp;
			}
		}

		return null;
	}
	public GM_TeamInfo FindMyTeam()
	{
		foreach (KeyValuePair<uint, GM_TeamInfo> pair in mTeamInfoList)
		{
			bool isMyTeam = IsMyTeam(pair.Value);
			if (isMyTeam)
			{
				return pair.Value;
			}
		}

		return null;
	}
    
	/// <summary>
	/// Membership is decided only by role ID, compared as int with the local player's ID.
	/// </summary>
	public bool IsMyTeam(GM_TeamInfo team)
	{
		foreach(GM_TeamPlayerInfo player in team.players)
		{
			if ((int)player.roleID == FTPlayerLocal.roleInfo.m_RoleID)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The captain is taken to be the first entry in the players list of the team that FindMyTeam
	/// returns.
	/// </summary>
	public bool AmICaption()
	{
		GM_TeamInfo team = FindMyTeam();
		
		//假如没有在队伍中  直接返回 
		if (team == null || team.players == null)
			return false;
		if (team.players[0].roleID == FTPlayerLocal.roleInfo.m_RoleID)
		{
			return true;
		}
		
		return false;
	}

	public bool IsCaption(GM_TeamInfo teaminfo)
	{
		if (teaminfo != null && teaminfo.players != null &&  teaminfo.players[0].roleID == FTPlayerLocal.roleInfo.m_RoleID)
		{
			return true;
		}
		
		return false;
	}

    
	public bool IsInMyTeam(uint roleId)
	{
		GM_TeamInfo myTeam = FindMyTeam();
        if (myTeam != null)
		{
			foreach (GM_TeamPlayerInfo player in myTeam.players)
			{
				if (roleId == player.roleID)
				{
					return true;
				}
			}
		}
		return false;
	}

    
    //当玩家离开场景的时候 清空组队列表
    public void ClearTeamList()
    {
        mTeamInfoList.Clear();
    }
}
