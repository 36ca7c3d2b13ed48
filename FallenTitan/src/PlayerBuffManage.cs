using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs the local player carries, for the buff bar: each with its name, text and icon from
/// the buff tables, and the seconds it has left.
/// </summary>
public class PlayerBuffManage
{
    private static PlayerBuffManage s_Interface = null;

    private List<PlayerBuff> m_Buffs = new List<PlayerBuff>();
    private Dictionary<int, int> m_BuffTypes = new Dictionary<int, int>();

    public static PlayerBuffManage GetInterface()
    {
        if (s_Interface == null)
        {
            s_Interface = new PlayerBuffManage();
        }
        return s_Interface;
    }

    public List<PlayerBuff> GetPlayerAllBuff()
    {
        return m_Buffs;
    }

    public PlayerBuff GetPlayerBuff(int buffId)
    {
        return m_Buffs.Find(delegate(PlayerBuff buff) { return buff.m_buffId == buffId; });
    }

    /// <summary>
    /// A buff of that kind (the type column of type_buff) the player carries, or null.
    /// </summary>
    public PlayerBuff GetTypeBuff(int type)
    {
        return m_Buffs.Find(delegate(PlayerBuff buff)
        {
            int buffType;
            return m_BuffTypes.TryGetValue(buff.m_buffId, out buffType) && buffType == type;
        });
    }

    /// <summary>
    /// A buff as the tables describe it, whether the player carries it or not; null when the
    /// tables do not know it.
    /// </summary>
    public PlayerBuff GetDatabaseBuff(int buffId)
    {
        localItem item = null;
        if (LocalConifg.getInstance() == null || !LocalConifg.getInstance().getLocalItem("type_buff", (uint)buffId, out item) || item == null || !item.read())
        {
            return null;
        }
        PlayerBuff buff = new PlayerBuff();
        buff.m_buffId = buffId;
        buff.m_describe = item.getByColumnName("describe", string.Empty);
        buff.icon = item.getByColumnName("icon", string.Empty);
        buff.m_existTime = item.getByColumnName("keep_time", 0);
        m_BuffTypes[buffId] = item.getByColumnName("type", 0);
        localItem clientItem = null;
        if (LocalConifg.getInstance().getLocalItem("select * from type_buff_client where buffid=" + buffId, out clientItem) && clientItem != null && clientItem.read())
        {
            buff.m_buffName = clientItem.getByColumnName("name", string.Empty);
        }
        return buff;
    }

    /// <summary>
    /// The player has the buff for keepTime seconds from now; a buff it has already starts again.
    /// </summary>
    public PlayerBuff AddPlayerBuff(int buffId, float keepTime)
    {
        PlayerBuff buff = GetPlayerBuff(buffId);
        if (buff == null)
        {
            buff = GetDatabaseBuff(buffId);
            if (buff == null)
            {
                buff = new PlayerBuff();
                buff.m_buffId = buffId;
            }
            m_Buffs.Add(buff);
        }
        if (keepTime > 0)
        {
            buff.m_existTime = keepTime;
        }
        buff.time = Time.time;
        return buff;
    }

    public void RemovePlayerBuff(int buffId)
    {
        m_Buffs.RemoveAll(delegate(PlayerBuff buff) { return buff.m_buffId == buffId; });
    }
}
