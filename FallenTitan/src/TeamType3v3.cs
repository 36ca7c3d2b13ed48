/// <summary>
/// The two sides of a 3v3 battle.
/// </summary>
public enum TeamType3v3
{
    TT3_Red,
    TT3_Blue,
}
