/*
 * Plain data holders for friend, union, team and trade requests, system messages and
 * better-equipment notices, carrying fields only and no behavior. Ids are int except the union id,
 * the system message id and the equipment gmid, which are long.
 */
using UnityEngine;
using ZalveFen;

public class RequestFriendData
{
    public int playerid;
    public string player_name;
    public int player_level;
    public int friendid;
    public int add_flag;
}
public class RequestUnionData
{
    public int playerid;
    public string playername;
    public long gangGmid;    //公会id
    public string gangName;
    public int otherid;
    public string othername;
    public int refuseflag; //是否是拒绝好友邀请的标志
}

public class RequestTeamData
{
    public int playerid;
    public string name;
    public int level;
    public int team_id;
    public int chapterID;
}
public class RequestTradeData
{
    public int playerid;
    public string playername;
}
public class RequestSystemData
{
    public long infoid;
    public string content;
    public int tag;
    public string time;
}
public class BetterEquipData
{
    public int typeid;
    public long gmid;
    public int grade;
    public string equipname;
}
