using System.Collections.Generic;
using PBMessage;

/// <summary>
/// The player's rune data as the rune model keeps it from GM_RunicPack: rune grids, statues,
/// equipped runes and cooling queues, with the id of the reply that changed it last.
/// </summary>
public class CRuneData
{
    public bool is_first = false;
    public int m_receive_id;
    public List<GM_RunicGrid> m_RunicGrid = new List<GM_RunicGrid>();
    public List<GM_RunicStatue> m_RunicStatue = new List<GM_RunicStatue>();
    public List<GM_RunicEquip> m_RunicEquip = new List<GM_RunicEquip>();
    public List<GM_RunicCooling> m_RunciCooling = new List<GM_RunicCooling>();

    /// <summary>
    /// Takes the whole rune data of the role.
    /// </summary>
    public void GetData(GM_RunicPack pack)
    {
        if (pack == null)
        {
            return;
        }
        m_RunicGrid = new List<GM_RunicGrid>(pack.runics);
        m_RunicStatue = new List<GM_RunicStatue>(pack.statues);
        m_RunicEquip = new List<GM_RunicEquip>(pack.equip);
        m_RunciCooling = new List<GM_RunicCooling>(pack.cooling);
    }

    /// <summary>
    /// Merges changed rune grids: a grid of the same type takes the new count, a count of 0
    /// removes it.
    /// </summary>
    public void SetData(List<GM_RunicGrid> runics)
    {
        foreach (GM_RunicGrid grid in runics)
        {
            int index = m_RunicGrid.FindIndex(one => one.typeId == grid.typeId);
            if (index >= 0)
            {
                m_RunicGrid.RemoveAt(index);
            }
            if (grid.num > 0)
            {
                m_RunicGrid.Add(grid);
            }
        }
    }

    /// <summary>
    /// Merges changed statues, one per race.
    /// </summary>
    public void SetData(List<GM_RunicStatue> statues)
    {
        foreach (GM_RunicStatue statue in statues)
        {
            m_RunicStatue.RemoveAll(one => one.race == statue.race);
            m_RunicStatue.Add(statue);
        }
    }

    /// <summary>
    /// Merges changed equipped runes, one per part.
    /// </summary>
    public void SetData(List<GM_RunicEquip> equip)
    {
        foreach (GM_RunicEquip one_equip in equip)
        {
            m_RunicEquip.RemoveAll(one => one.part == one_equip.part);
            m_RunicEquip.Add(one_equip);
        }
    }
}
