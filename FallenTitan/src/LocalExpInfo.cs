/*
 * A singleton table from level to experience values for the player's profession, filled by Init
 * from the type_playerupgrade rows of game.db. Call Init after the role info is set, since it
 * reads the profession from there.
 */
using System.Collections.Generic;

/// <summary>
/// The experience table of the logged-in player's profession by level, read from game.db at
/// login (Init).
/// </summary>
public class LocalExpInfo
{
    private static LocalExpInfo s_Instance;

    public Dictionary<uint, playerlocalexp> m_exp = new Dictionary<uint, playerlocalexp>();

    public static LocalExpInfo getinstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new LocalExpInfo();
        }
        return s_Instance;
    }

    public void Init()
    {
        // Cleared first, so a role of another profession keeps none of the old rows, and the table
        // stays empty when the query returns nothing.
        m_exp.Clear();
        LocalConifg.getInstance().open("game.db");
        localItem item;
        LocalConifg.getInstance().getLocalItem("type_playerupgrade", (uint)FallenTitan.FTPlayerLocal.roleInfo.m_profession, "profession", out item);
        if (item == null)
        {
            return;
        }
        while (item.read())
        {
            playerlocalexp exp = new playerlocalexp();
            exp.nex_value = item.getByColumnName<long>("exp", 0);
            exp.total_exp = item.getByColumnName<long>("totalexp", 0);
            // One entry per level; a repeated level keeps the last row read.
            m_exp[(uint)item.getByColumnName("level", 0)] = exp;
        }
        item.close();
    }
}
