/// <summary>
/// The account verify reply's state (GM_AccountReturn.m_lastloginServerState, kept in
/// CAccountReturn.m_state): 0 when the account may go on, kPassowrdError when its password was
/// refused, and the start button then asks again.
/// </summary>
public static class LoginAccountVerityReturnState
{
    public const int kPassowrdError = 1;
}
