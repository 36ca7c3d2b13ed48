/// <summary>
/// The account server's answer to an account creation, as the login model keeps it from
/// GM_AccountCreateReturn.
/// </summary>
public class CAccountCreateReturn
{
    public int m_result = 0;
    public int m_accountID = 0;
    public string m_account_name = string.Empty;
    public string m_password = string.Empty;
}
