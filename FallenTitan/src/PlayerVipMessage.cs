/*
 * Keeps the current player's VIP data and the VIP level table behind one shared instance returned
 * by getInterface. setPlayerVip replaces the stored data, getVip and GetVipLevel read it (a fresh
 * empty record gives level 0), and Clear resets everything. The type_vip table is read from the
 * local config database on the first TotalExp call and cached.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class PlayerVipMessage
{
    private PlayerVip playerVip;
    /// <summary>
    /// key vip对应的经验
    /// </summary>
    private Dictionary<int, Ctype_vip> m_type_vip;
    public PlayerVipMessage() { }

    private static PlayerVipMessage message = null;

    public static PlayerVipMessage getInterface()
    {
        if (message == null)
        {
            message = new PlayerVipMessage();
        }
        return message;
    }

    /// <summary>
    /// 获取玩家vip数据
    /// </summary>
    /// <returns></returns>
    public PlayerVip getVip()
    {
       
        if (playerVip == null)
        {
            return playerVip = new PlayerVip();
        }
        return playerVip;
    }

    /// <summary>
    /// 获取vip等级
    /// </summary>
    /// <returns></returns>
    public uint GetVipLevel()
    {
        uint playerVipLv = 0;
        PlayerVip vip = this.getVip();
        if(vip != null)
        {
            playerVipLv = vip.m_viplv;
        }
        return playerVipLv;
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void Clear()
    {
        playerVip = new PlayerVip();
        // Dropping the shared instance makes the next getInterface call build a new one, so the
        // cached table rows go too.
        message = null;
    }

    /// <summary>
    /// 玩家vip数据
    /// </summary>
    /// <param name="vip"></param>
    public void setPlayerVip(GM_VIP vip)
    {
        playerVip = new PlayerVip(vip);
    }

    public int TotalExp(int level)
    {
        if(m_type_vip == null)
        {
            Read_type_vip();
        }
        // Looks up the next level's row: TotalExp(3) returns the totalexp of id 4, and a missing
        // id throws KeyNotFoundException.
        return m_type_vip[level + 1].m_totalexp;
    }

    #region read vip config
    private void Read_type_vip()
    {
        if (m_type_vip != null)
        {
            return;
        }
        // The table is created before querying, so a failed query leaves it empty, and it is not
        // read again.
        m_type_vip = new Dictionary<int, Ctype_vip>();
        localItem item = null;
        string sql = "select * from type_vip;";
        bool result = LocalConifg.getInstance().getLocalItem(sql, out item);
        while (result && item != null && item.read())
        {
            Ctype_vip my = new Ctype_vip();
            my.m_id = item.getByColumnName("id", 0);
            my.m_viplevel = item.getByColumnName("viplevel", 0);
            my.m_exp = item.getByColumnName("exp", 0);
            my.m_totalexp = item.getByColumnName("totalexp", 0);
            // A repeated id keeps the first row read.
            if(!m_type_vip.ContainsKey(my.m_id))
            {
               m_type_vip.Add(my.m_id, my);
            }
        }
    }
    #endregion
}

public class Ctype_vip
{
    public int m_id;//等级
    public int m_viplevel;
    public int m_exp;//经验
    public int m_totalexp;//总经验
}
