using System.Collections.Generic;
using ZalveFen;

/// <summary>
/// Keeps the purchase packs by id and the open recharge window. The pack list stays null until the
/// recharge data has arrived, which the window takes as the cue to ask for it.
/// </summary>
public class RechargeManager
{
    private static RechargeManager s_Manager = null;

    private Dictionary<int, RechargeInfo> m_RechargeInfo = null;
    private GTWindow m_RechargeWindow = null;

    public static RechargeManager GetInstance()
    {
        if (s_Manager == null)
        {
            s_Manager = new RechargeManager();
        }
        return s_Manager;
    }

    public Dictionary<int, RechargeInfo> GetRechargeInfo()
    {
        return m_RechargeInfo;
    }

    public void SetRechargeInfo(Dictionary<int, RechargeInfo> info)
    {
        m_RechargeInfo = info;
    }

    public RechargeInfo GetRechargeInfoByID(int id)
    {
        RechargeInfo info = null;
        if (m_RechargeInfo != null)
        {
            m_RechargeInfo.TryGetValue(id, out info);
        }
        return info;
    }

    public void SetRechargeWindow(GTWindow window)
    {
        m_RechargeWindow = window;
    }

    /// <summary>
    /// Closes the recharge window if it is still open.
    /// </summary>
    public void CloseWindow()
    {
        if (m_RechargeWindow != null)
        {
            GTWindowManager.CloseWindow(ref m_RechargeWindow);
            m_RechargeWindow = null;
        }
    }
}
