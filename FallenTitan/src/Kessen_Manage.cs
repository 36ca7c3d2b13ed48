/*
 * Holds ranked-duel data from the server in one lazily created shared instance. ServerIdRoleInfo
 * caches the local player's rank, streaks and server. SeverRoleInfo turns a battle result into a
 * RightInfo that also carries the cached previous rank, and SeverRoleBuff records buffs by id.
 * Entries in the role and result stores are keyed by the local role id, and each of those stores
 * is cleared before its new entry is added. ServerIdRoleInfo must run before SeverRoleInfo, whose
 * dictionary indexer throws KeyNotFoundException when the cache entry is absent.
 */
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
/// <summary>
/// UI右侧服务器返回信息
/// </summary>
public class RightInfo
{
    /// <summary>
    /// 结果
    /// </summary>
    public bool m_result;
    /// <summary>
    /// 目前等级
    /// </summary>
    public uint topfightlevel;
    /// <summary>
    /// 当前星
    /// </summary>
    public uint topfightstar;
    /// <summary>
    /// 最大星
    /// </summary>
    public uint topfightstarmax;
    //判断是否激活断斩技能
    public bool isactive;
    //胜率
    public int m_winrate;
    //常胜
    public int m_combotime;
    //战斗时间
    public int m_beattletime;
    //是否第一次胜利
    public bool m_isfirstwin;
    //怪物id
    public int m_object1id;
    //怪物id
    public int m_object2id;
    //oldLevel
    public uint oldLevel;
    //oldStarNum
    public uint oldStarNum;
    /// <summary>
    /// The old* fields hold the rank and stars cached before this battle, so the dialog can detect
    /// a promotion or demotion.
    /// </summary>
    public uint oldStarMaxNum;
}
/// <summary>
/// Buff
/// </summary>
public class RightBuff
{
    //获取玩家的roleID
    public int roleid;
    //buff 类型
    public int buff_id;
    //buff的后的系数
    public float buff_time;
}
/// <summary>
/// 缓存每个服务器玩家信息
/// </summary>
public class Roleinfo
{
    public uint topfightlevel;
    public uint topfightstar;
    public uint topfightstarmax;
    public int winCount;//连胜次数
    public int loseCount;//连败次数
    public int profession;
    public int nextfirstWinTime;//第一胜时间
    public uint serverID;
    public string serverName = string.Empty;
}
/// <summary>
/// 用于存储排位赛数据
/// </summary>
public class Kessen_Manage
{
    static Kessen_Manage m_kessen_instance;
    //胜利数据
    public Dictionary<int, RightInfo> m_info_list;
    //加成数据
    public Dictionary<int, RightBuff> m_info_buff;
    //存储信息
    public Dictionary<int, Roleinfo> m_info_role;

    private Kessen_Manage()
    {
        m_info_list = new Dictionary<int, RightInfo>();
        m_info_buff = new Dictionary<int, RightBuff>();
        m_info_role = new Dictionary<int, Roleinfo>();
    }
    public static Kessen_Manage GetInstance()
    {
        if (m_kessen_instance == null)
        {
            m_kessen_instance = new Kessen_Manage();
        }
        return m_kessen_instance;
    }

    /// <summary>
    /// Returns null rather than an empty dictionary when nothing is stored, so callers that iterate
    /// the result must check for null.
    /// </summary>
    public Dictionary<int, RightInfo> GetAllRoleInfo()
    {
        if (m_info_list.Count > 0)
        {
            return m_info_list;
        }
        return null;
    }
    public Dictionary<int, Roleinfo> GetAllRoleInfo_Server()
    {
        if (m_info_role.Count > 0)
        {
            return m_info_role;
        }
        return null;
    }
    /// <summary>
    /// Returns the whole buff dictionary if any entry's buff_id equals id, and null otherwise;
    /// roleid is never set by this class.
    /// </summary>
    public Dictionary<int, RightBuff> GetBuffRoleId(int id)
    {
        foreach (KeyValuePair<int, RightBuff> item in m_info_buff)
        {
            if (item.Value.buff_id == id)
            {
                return m_info_buff;
            }
        }
        return null;
    }
    /// <summary>
    /// 排行返回信息用于显示右侧信息
    /// </summary>
    /// <param name="pdata"></param>
    public void SeverRoleInfo(GM_TopFightResult pdata)
    {
        ClearAllStoreData();

        RightInfo temp = new RightInfo();
        // A server result code of 0 means a win, and an isactive code of 0 means active.
        temp.m_result = pdata.result == 0 ? true : false;
        temp.m_winrate = (int)pdata.winrate;
        temp.topfightlevel = pdata.topfightlevel;
        temp.topfightstar = pdata.topfightstar;
        temp.topfightstarmax = pdata.topfightstarmax;
        temp.isactive = pdata.isactive == 0 ? true : false;
        temp.m_combotime = (int)pdata.combotime;
        temp.m_beattletime = (int)pdata.battletime;
        temp.m_object1id = pdata.object1id;
        temp.m_object2id = pdata.object2id;
        temp.m_isfirstwin = pdata.isfirstwin;

        // Copies the previously cached rank so the dialog can compare old and new levels.
        Roleinfo info = m_info_role[FallenTitan.FTPlayerLocal.roleInfo.m_RoleID];
        if (info != null)
        {
            temp.oldLevel = info.topfightlevel;
            temp.oldStarNum = info.topfightstar;
            temp.oldStarMaxNum = info.topfightstarmax;
        }
        m_info_list.Add(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, temp);
    }
    /// <summary>
    /// 技能释放者玩家id
    /// </summary>
    /// <param name="roleID"></param>
    /// <returns></returns>
    public RightInfo GetTopFightReslutInfo(int roleID)
    {
        // Throws KeyNotFoundException when no result is stored for roleID.
        return m_info_list[roleID];
    }
    public void SeverRoleBuff(int buffid, float buf_time)
    {
        RightBuff temp = new RightBuff();
        temp.buff_id = buffid;
        temp.buff_time = buf_time;
        // Keyed by buff id. A repeated id replaces the stored entry, because this store is never
        // cleared here.
        m_info_buff[buffid] = temp;
    }
    public void ServerIdRoleInfo(GM_TopFightInfo pdata)
    {
        ClearAllRoleinfo();
        Roleinfo temp = new Roleinfo();
        temp.loseCount = pdata.topfightloss;
        temp.winCount = pdata.topfightwin;
        temp.topfightlevel = pdata.topfightlevel;
        temp.topfightstar = pdata.topfightstar;
        temp.topfightstarmax = pdata.topfightstarmax;
        temp.profession = pdata.profession;
        temp.serverName = pdata.serverName;
        temp.nextfirstWinTime = pdata.nextfirstWinTime;
        temp.serverID = pdata.serverID;
        m_info_role.Add(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, temp);
    }
    /// <summary>
    /// 获取服务器端缓存的数据
    /// </summary>
    /// <returns></returns>
    public Roleinfo GetSaveedRoleInfo()
    {
        // Throws KeyNotFoundException until ServerIdRoleInfo has stored the local role's entry.
        return m_info_role[FallenTitan.FTPlayerLocal.roleInfo.m_RoleID];
    }

    /// <summary>
    /// 清空操作
    /// </summary>
    void ClearAllStoreData()
    {
        m_info_list.Clear();
    }
    void ClearAllBuffData()
    {
        m_info_buff.Clear();
    }
    void ClearAllRoleinfo()
    {
        m_info_role.Clear();
    }
}
/// <summary>
///  PVP 战斗胜利结果
/// </summary>
public class PVPTopFightResult
{
    //结果
    public bool m_result;
    //职业ID
    public int m_profession;
    //当前本服的最高等级
    public int m_level;
    //连胜
    public int m_topfightwin;
    //连败
    public int m_topfightlose;
    //玩家姓名对应userid
    public int m_targetname;
    //服务器ID
    public int m_serverid;
    //玩家所在副本
    public int m_servername;
}
