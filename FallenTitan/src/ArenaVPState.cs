/// <summary>
/// Two explicit values, -1 and 1, with no zero member, so default(ArenaVPState) has no name.
/// </summary>
public enum ArenaVPState
{
    RewardArena_Minus = -1,
    RewardArena_Add = 1
}
