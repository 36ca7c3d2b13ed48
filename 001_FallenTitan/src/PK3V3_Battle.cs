/// <summary>
/// The three against three arena battle; the server decides it, so the common battle rules are all it needs.
/// </summary>
public class PK3V3_Battle : BattleBase
{
    public PK3V3_Battle(int fBId) :
        base(fBId, BATTLETYPE.BATTLE_3V3)
    {
    }
}
