/// <summary>
/// Ids of the login scene's events for the platform's event log; the login steps that follow
/// report 1002 and up.
/// </summary>
public enum ACTEvent
{
    LOGIN_BEGIN = 1000,
    LOGIN_END = 1001,
}
