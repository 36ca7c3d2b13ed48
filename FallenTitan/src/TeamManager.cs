/*
 * Keeps the known teams in a dictionary keyed by team id. ReceiveTeamList replaces it with a full
 * list, and broadcasts update one team at a time through updateOneTeam. The latest constructed
 * instance is the one getInstance returns. FindMyTeam looks for the team holding the local role
 * and caches it in myteaminfo, and ClearTeamlist runs it before emptying the dictionary so that
 * cached team outlives the clear.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class TeamManager
{
    public Dictionary<uint, GM_TeamInfo> teamlist;
	/// <summary>
	/// Team picked inside the loop in updateOneTeam, then added or removed after the loop ends.
	/// </summary>
	GM_TeamInfo TempTeaminfo;
	/// <summary>
	/// Set only by FindMyTeam when a match is found; a failed search keeps the previous value.
	/// </summary>
	GM_TeamInfo myteaminfo;
	public TeamManager()
	{
		teamlist = new Dictionary<uint, GM_TeamInfo>() ;
		// Each new instance replaces the static one.
		m_Instaince = this;
	}
	
	private static TeamManager m_Instaince = null;
	public static TeamManager getInstance()
	{
		return m_Instaince;
	}
	public GM_TeamInfo myteam{
		get{ return myteaminfo; } 
	}
	void Start () {
	
	
	}
	
	void Update () {
	
	}
	
	public void ReceiveTeamList( List<GM_TeamInfo> teams){


        // Builds a new dictionary, so older references keep the previous list; Dictionary.Add
        // throws if two teams share an id.
        teamlist = new Dictionary<uint, GM_TeamInfo>();
		foreach(GM_TeamInfo info in teams){
			teamlist.Add(info.teamID,info);

		}
	
	}
	
	//accept broadcast message 
	public void ReceiveMessage(GM_BroadCast broadcast)
	{	   
        updateOneTeam(broadcast.teamid,broadcast.hardlevel,broadcast.fbid,broadcast.action,broadcast.newplayerinfo);
	}
	
	
	//add this team while not have, change this team if have. delete this team while someone play gone
	public void updateOneTeam( uint teamid ,uint level,uint fbid,uint action  , List<GM_TeamPlayerInfo> playersinfo )
	{
		// Stays empty unless a new team is to be added or an existing team has emptied, so every
		// other path ends in the "nothing change" log.
		string whatchange = string.Empty;
		if( action ==3 )  //the team is removed when someone createTeam . but the other computer haven't receive the create broadcast
			teamlist.Remove(teamid);
		else if(teamlist.Count ==0)
		{
		
			// With no teams known, the broadcast team is added directly, without going through
			// whatchange.
			GM_TeamInfo _teaminfo = new GM_TeamInfo();
			_teaminfo.teamID = teamid;
			_teaminfo.hardlevel = level;
			_teaminfo.fbtypeID = fbid;
			foreach(GM_TeamPlayerInfo ginfo in playersinfo){		
				_teaminfo.players.Add(ginfo);
			}
			teamlist.Add(teamid,_teaminfo);
			
		}
		else if( teamlist.ContainsKey(teamid))
		{
			foreach(KeyValuePair<uint,GM_TeamInfo> kp in teamlist){
				if(kp.Value.teamID == teamid)
				{			
					// Each listed player is toggled: a present member leaves and an absent one
					// joins. Example: a team of A and B given B and C ends with A and C.
					foreach( GM_TeamPlayerInfo playerinfo in playersinfo)
					{
						if(IsSomeoneTeam(kp.Value,playerinfo ) != null)
						{
                            GM_TeamPlayerInfo _playerinfo = IsSomeoneTeam(kp.Value, playerinfo);
                            kp.Value.players.Remove(_playerinfo);
						}
						else
						{
							kp.Value.players.Add( playerinfo );			
						}					
					}
					// An emptied team is only marked here, because removing it from the dictionary
					// inside its own foreach would throw.
					if( kp.Value.players.Count == 0  ){
						TempTeaminfo = kp.Value;
						whatchange = "remove";
						break;
					}		
				}						
			}		
		}
		else{	
				GM_TeamInfo _teaminfo = new GM_TeamInfo();
				_teaminfo.teamID = teamid;
				_teaminfo.hardlevel = level;
				_teaminfo.fbtypeID = fbid;
				foreach(GM_TeamPlayerInfo ginfo in playersinfo){
					_teaminfo.players.Add(ginfo);
				}
				TempTeaminfo = _teaminfo;
				whatchange = "add";	
		}
		
		// The dictionary is changed here, after the loop is finished.
		if(whatchange == "add")
			teamlist.Add( TempTeaminfo.teamID ,TempTeaminfo);
		else if(whatchange == "remove")
			teamlist.Remove( TempTeaminfo.teamID );
		else
        {
            Helper.LogError("nothing change");
        }
            
	
	}
	
    public static bool IsMyTeam(GM_TeamInfo team)
    {
        foreach (GM_TeamPlayerInfo playinfo in team.players)
        {
            // Matches by role id against the local player's role.
            if (playinfo.roleID == FTPlayerLocal.roleInfo.m_RoleID)
            {  
                return true;
            }
        }

        return false;
    }
	
    public GM_TeamInfo FindMyTeam()
	{
		// Returns the first matching team; if the local role shows up in two teams, which one wins
		// depends on dictionary order.
		foreach(KeyValuePair<uint,GM_TeamInfo> kp in teamlist){
			bool ismy = IsMyTeam(kp.Value);
            if (ismy)
            {              
                myteaminfo = kp.Value;
                return kp.Value;
            }
 	       
		}
	
        return null;
        
	}
	
    /// <summary>
    /// Returns the team's own entry with the same role id, so the caller removes that entry rather
    /// than the broadcast copy.
    /// </summary>
    public GM_TeamPlayerInfo IsSomeoneTeam(GM_TeamInfo team, GM_TeamPlayerInfo play)
	{
			
		foreach(GM_TeamPlayerInfo playinfo in team.players){
			if(playinfo.roleID == play.roleID){
				
				return playinfo;			
			}
	
		}
	
        return null;
	
	}

    public void ClearTeamlist()
    {
        // Runs before the clear so myteaminfo still holds the local team afterwards.
        FindMyTeam();
        if (myteaminfo == null)
        {
            Helper.LogError("teaminfo error!");
        }
        else
        {
            Helper.Log("myteaminfo ");
        }
        teamlist.Clear();
    }
}
