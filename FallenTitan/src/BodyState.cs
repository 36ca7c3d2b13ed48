/// <summary>
/// Eleven states valued 0 to 10, with BS_Normal as 0 and thus the default value.
/// </summary>
public enum BodyState
{
    BS_Normal,
    BS_Steel,
    BS_Unmatched,
    BS_NoControler,
    BS_NoTurn,
    BS_NoMove,
    BS_Die,
    BS_Silence,
    BS_Toilet,
    BS_NoGravity,
    BS_NaturalUnmatched
}
