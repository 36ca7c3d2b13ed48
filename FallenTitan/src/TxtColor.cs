/// <summary>
/// Text colours, the index into ColorSet.colorArr.
/// </summary>
public enum TxtColor
{
    Default = 1,
    Purple = 3,
    Green = 6,
    Yellow = 7,
    Red = 15,
    OrangeYellow = 17,
}
