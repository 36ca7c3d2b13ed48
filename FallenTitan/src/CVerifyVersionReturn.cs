/// <summary>
/// The account server's answer to the version check, as the login model keeps it from
/// GM_VerifyVersionReturn; a result other than 0 means the client must be updated.
/// </summary>
public class CVerifyVersionReturn
{
    public int m_result = 0;
    public string serverversion = string.Empty;
}
