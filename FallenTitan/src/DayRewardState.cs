/// <summary>
/// Four states valued 0 to 3, then DayReward_Count with value 4, the number of members before it.
/// </summary>
public enum DayRewardState
{
    DayRewara_TimeLow,
    DayReward_Achieve,
    DayReward_GoTo,
    DayReward_Details,
    DayReward_Count
}
