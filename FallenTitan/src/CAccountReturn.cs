/// <summary>
/// The account server's answer to an account check, as the login model keeps it from
/// GM_AccountReturn and hands it to the login scene.
/// </summary>
public class CAccountReturn
{
    public int m_result = 0;
    public int m_account_id = 0;
    public string m_randstr = string.Empty;
    public string m_area_name = string.Empty;
    public int m_last_login_serverID = 0;
    public int m_last_login_serverID2 = 0;
    public int m_state = 0;
}
