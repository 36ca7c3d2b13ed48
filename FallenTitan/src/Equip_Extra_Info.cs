using System.Collections.Generic;
using PBMessage;

/// <summary>
/// The grades of the player's equipment by item gmid, as the server sends them (all at once in
/// GM_EquipGradeReturn, then one by one in GM_EquipGradeItem); the client takes an item's battle
/// score from here.
/// </summary>
public class Equip_Extra_Info
{
    private static Equip_Extra_Info m_instance;

    public Dictionary<long, Equip_Info> m_equip_extra = new Dictionary<long, Equip_Info>();

    public static Equip_Extra_Info getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Equip_Extra_Info();
        }
        return m_instance;
    }

    public void InitData(GM_EquipGradeReturn message)
    {
        m_equip_extra.Clear();
        foreach (GM_EquipGradeItem item in message.items)
        {
            ChangeData(item.gmid, item.grade);
        }
    }

    public void ChangeData(long gmid, int grade)
    {
        Equip_Info info;
        if (!m_equip_extra.TryGetValue(gmid, out info))
        {
            info = new Equip_Info();
            info.gmid = gmid;
            m_equip_extra.Add(gmid, info);
        }
        info.grade = grade;
    }

    public int GetScoreByGmid(long gmid)
    {
        Equip_Info info;
        if (m_equip_extra.TryGetValue(gmid, out info))
        {
            return info.grade;
        }
        return 0;
    }
}
