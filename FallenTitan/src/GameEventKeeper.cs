/// <summary>
/// Ids of the events the game reports to the platform's event log (GameApplicationInformation.SendEvent).
/// </summary>
public class GameEventKeeper
{
    /// <summary>
    /// The steps of the resource update before login.
    /// </summary>
    public enum updateResourceEvent
    {
        REQUEST_PACKURL = 100,
        REQUEST_COMPLETE = 101,
        READWRITE_NOTIFY = 102,
        BEGIN_DOWNLOAD_TIME = 103,
    }
}
