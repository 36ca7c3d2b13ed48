/*
 * Keeps the role's settings as the server sends them, in one shared instance made on the first
 * GetInstance call. UpdateSet stores an option and GetOneSet reads it back, while ResetData clears
 * the options, the player count and the notice count together.
 */
using System.Collections.Generic;

/// <summary>
/// The system settings the server keeps for the role: on/off options and the number of players
/// shown on screen.
/// </summary>
public class SystemSetting
{
    private static SystemSetting m_instance;
    private Dictionary<SystemSetType, bool> m_sets = new Dictionary<SystemSetType, bool>();
    private int m_player_num = 0;
    public int OpenNoticeNum = 0;

    private SystemSetting()
    {
    }

    public static SystemSetting GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new SystemSetting();
        }
        return m_instance;
    }

    public int PlayerNum
    {
        get { return m_player_num; }
    }

    public void SetPlayerNum(int num)
    {
        m_player_num = num;
    }

    public void UpdateSet(SystemSetType sst, string result)
    {
        // Only the string "0" turns an option on; "1", an empty string or null all store off.
        m_sets[sst] = result == "0";
    }

    public bool GetOneSet(SystemSetType sst)
    {
        bool state;
        if (m_sets.TryGetValue(sst, out state))
        {
            return state;
        }
        // An option the server never sent reads as on, so all options start on after ResetData.
        return true;
    }

    public void ResetData()
    {
        m_sets.Clear();
        m_player_num = 0;
        OpenNoticeNum = 0;
    }
}
