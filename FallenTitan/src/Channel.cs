/// <summary>
/// Nine channels valued 0 to 8, then CH_Count with value 9, the number of members before it.
/// </summary>
public enum Channel
{
    CH_None,
    CH_Area,
    CH_Team,
    CH_Personal,
    CH_Gang,
    CH_System,
    CH_Server,
    CH_Notice,
    GM_GameMaster,
    CH_Count
}
