/// <summary>
/// Results of sending a chat line; each error has its text "chat send error N".
/// </summary>
public enum ChatResultType
{
    Success = 0,
    NotOpenSystem = 1,
    NoTeam = 2,
    NotSociaty = 3,
    UserOffline = 4,
    ChatProtect = 5,
}
