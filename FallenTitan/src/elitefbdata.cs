/// <summary>
/// One elite or devil dungeon as the client keeps it from GM_EliteFBData: records, times left
/// today, lock state and monster level.
/// </summary>
public class elitefbdata
{
    public int m_fbtypeid;
    public int m_recordtime;
    public int hightest_recordtime;
    public string hightest_recordrole = string.Empty;
    public int Last_times;
    public bool m_islock;
    public int m_monsterlevel;
}
