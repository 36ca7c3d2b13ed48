using PBMessage;

/// <summary>
/// The result of the last dungeon, as the server posts it (GM_PostResult, then the extra
/// experience in GM_PostExtendResult), for the result windows to show.
/// </summary>
public class AccountManager
{
    private static AccountManager m_instance;

    /// <summary>
    /// The role's experience when the dungeon started.
    /// </summary>
    public uint m_start_exp;
    public uint timerank;
    public string expgot = string.Empty;
    /// <summary>
    /// Extra experience from VIP, experience cards and activities; below 0 until the server sends
    /// it.
    /// </summary>
    public long vipexp = -1;
    public long expcard = -1;
    public long activityExp = -1;

    private AccountManager()
    {
    }

    public static AccountManager getintance()
    {
        if (m_instance == null)
        {
            m_instance = new AccountManager();
        }
        return m_instance;
    }

    public void SetExpValue(uint exp)
    {
        m_start_exp = exp;
    }

    public void InitData(GM_PostResult result)
    {
        timerank = result.timerank;
        expgot = result.expgot.ToString();
        vipexp = -1;
        expcard = -1;
        activityExp = -1;
    }

    public void AddData(GM_PostExtendResult result)
    {
        vipexp = result.vipexp;
        expcard = result.expcard;
        activityExp = result.activeexp;
    }
}
