/// <summary>
/// Keeps the special rules of the dungeon being played: m_limitSkill names the skill commands
/// (comma separated) the player may not use there, for the skill bar to lock. It listens from the
/// moment the server's rules arrive until the battle scene goes away.
/// </summary>
public class NewPlayManger
{
    private static NewPlayManger s_Instance = null;

    public string m_limitSkill = string.Empty;

    private bool m_IsListen = false;

    public static NewPlayManger GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new NewPlayManger();
        }
        return s_Instance;
    }

    public void registListener()
    {
        if (m_IsListen)
        {
            return;
        }
        m_IsListen = true;
        ClientEvent.singleton().registerEvent(EventId.NewPlayLimitSkill, onLimitSkill);
    }

    public void Update()
    {
    }

    /// <summary>
    /// The rules end with the battle scene.
    /// </summary>
    public void Destory()
    {
        if (m_IsListen)
        {
            ClientEvent.singleton().unregisterEvent(EventId.NewPlayLimitSkill, onLimitSkill);
            m_IsListen = false;
        }
        m_limitSkill = string.Empty;
    }

    private void onLimitSkill(EventId eveId, EventBase data)
    {
        NewPlayLimitSkill limit = data as NewPlayLimitSkill;
        if (limit != null && limit.m_skillId != null)
        {
            m_limitSkill = limit.m_skillId;
        }
    }
}
