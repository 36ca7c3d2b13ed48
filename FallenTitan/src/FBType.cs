/// <summary>
/// The dungeon id a battle starts with when it is not fought in a dungeon (BattleBase takes the id
/// as an int).
/// </summary>
public static class FBType
{
    public const int FBTYPE_NONE = 0;
}
