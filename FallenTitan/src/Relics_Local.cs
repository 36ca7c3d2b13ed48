/*
 * Reads relics floor configuration from the local config database by formatting SQL against the
 * type_secret and type_secretreward tables and copying each row into a plain data class. FloorInfo
 * returns one floor's settings, FloorReward returns every reward row for a floor, and TotalFloor
 * counts the rows of type_secret. RelicsBattle uses FloorInfo to get its introduce text.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;



public class Relics_Local 
{
	
	public static Ctype_secret FloorInfo(int floor)
	{
        // An object is always returned. With no matching row or a failed query, its fields keep
        // their defaults: zeros and a null remark.
        Ctype_secret info = new Ctype_secret();

		localItem item; 
		string sql = "select * from type_secret where secretfloor={0};";
		sql = string.Format(sql, floor);
		bool ret =LocalConifg.getInstance().getLocalItem(sql, out item);
		// The loop overwrites info on every row, so if several rows share a floor the last one
		// read wins. For example, two rows for floor 3 leave the second row's values.
		while (ret && item != null && item.read())
		{
            // chapter is not read here and stays 0.
            info.id = item.getByColumnName("id", 0);
            info.secretfloor = item.getByColumnName("secretfloor", 0);
            info.fighting = item.getByColumnName("fighting", 0);
            info.remark = item.getByColumnName("remark", "unknown");
            info.playtype = item.getByColumnName("playtype", 0);
            info.unlock_level = item.getByColumnName("unlock_level", 0);
            
		}
		
		return info;

	}

    public static List<Ctype_secretreward> FloorReward(int floor)
    {
        // When the floor has no reward rows or the query fails, the result is an empty list, not
        // null.
        List<Ctype_secretreward> reward = new List<Ctype_secretreward>();

        localItem item;
        string sql = "select * from type_secretreward where secretfloor={0};";
        sql = string.Format(sql, floor);

        bool ret = LocalConifg.getInstance().getLocalItem(sql, out item);

        while (ret && item != null && item.read())
        {
            // A fresh object is made for each row, so every list entry is distinct.
            Ctype_secretreward info = new Ctype_secretreward();

            info.id = item.getByColumnName("id", 0);
            info.secretfloor = item.getByColumnName("secretfloor", 0);
            info.rank = item.getByColumnName("rank", 0);
            info.objectid = item.getByColumnName("objectid", 0);
            info.objectnum = item.getByColumnName("objectnum", 0);
            // ratio is stored as read. The class comment gives its unit as parts per ten thousand,
            // so 2500 would be 25%.
            info.ratio = item.getByColumnName("ratio", 0);

            reward.Add(info);
        }

        return reward;
    }


    public static int TotalFloor()
    {
        // total stays 0 when the query fails or returns no row.
        int total = 0;

        localItem item;

        // count(*) yields a single row whose total column holds the number of rows in type_secret.
        // For example, 30 rows give 30.
        string sql = " select count(*) as total from type_secret;";

        bool ret = LocalConifg.getInstance().getLocalItem(sql, out item);

        while (ret && item != null && item.read())
        {
            total = item.getByColumnName("total", 0);
        }

        return total;
    }
}
/// <summary>
/// 迷宫数据
/// </summary>
public class Ctype_secret
{
    /// <summary>
    /// 密钥ID
    /// </summary>
    public int id;
    /// <summary>
    /// 章节
    /// </summary>
    public int chapter;
    /// <summary>
    /// 迷宫层次
    /// </summary>
    public int secretfloor;
    /// <summary>
    /// 战斗力
    /// </summary>
    public int fighting;
    /// <summary>
    /// 备注
    /// </summary>
    public string remark;
    /// <summary>
    /// 战斗类型
    /// </summary>
    public int playtype;
    /// <summary>
    /// 解锁等级
    /// </summary>
    public int unlock_level;
}
/// <summary>
/// 迷宫战斗奖励
/// </summary>
public class Ctype_secretreward
{
    /// <summary>
    /// 密钥ID
    /// </summary>
    public int id;
    /// <summary>
    /// 章节
    /// </summary>
    public int chapter;
    /// <summary>
    /// 迷宫层次
    /// </summary>
    public int secretfloor;
    /// <summary>
    /// 战斗评分
    /// </summary>
    public int rank;
    /// <summary>
    /// 奖励物品
    /// </summary>
    public int objectid;
    /// <summary>
    /// 奖励数量
    /// </summary>
    public int objectnum;
    /// <summary>
    /// 机率(万分比)
    /// </summary>
    public int ratio;
}
/// <summary>
/// 重置机制
/// </summary>
public class Ctype_secretrefresh
{
    /// <summary>
    /// 密钥ID
    /// </summary>
    public int id;
    /// <summary>
    /// 复活时间
    /// </summary>
    public int refreshtime;
    /// <summary>
    /// 钻石消耗
    /// </summary>
    public int expenddiamond;
}
