/// <summary>
/// Ids of the client's own operations for the platform's event log (HANG: the logic connection
/// dropped); a number apart from the login steps (1000-1009) and the other numbered events.
/// </summary>
public enum ClientOperaType
{
    HANG = 6000,
}
