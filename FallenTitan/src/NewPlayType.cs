/// <summary>
/// The special rules a dungeon can be played under, as the server lists them by number.
/// </summary>
public enum NewPlayType
{
    NP_None = 0,
    NP_Limit,
    NP_Ghost,
    NP_LimitSkill,
}
