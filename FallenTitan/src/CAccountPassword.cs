/// <summary>
/// An account and password as the login model sends them to the account server: to log in, to
/// create the account (with its activation key) or to bind a trial account to it.
/// </summary>
public class CAccountPassword
{
    public string m_account = string.Empty;
    public string m_password = string.Empty;
    public int m_platform = 0;
    public string m_active = string.Empty;
}
