/// <summary>
/// Explicit values 1, 2 and 3 with no zero member, so the enum's default value has no name.
/// </summary>
public enum BuffAvailableType
{
    SingleBuffExist = 1,
    HigherRankAvailable = 2,
    AllBuffAvailablb = 3
}
