/// <summary>
/// The three against three arena battle; the server decides it, so the common battle rules and its score are all it needs.
/// </summary>
public class PK3V3_Battle : BattleBase
{
    public PK3V3_Battle(int fBId) :
        base(fBId, BATTLETYPE.BATTLE_3V3)
    {
    }

    /// <summary>
    /// The sides' scores on top of the common PvP pieces (the pause leads back to the city).
    /// </summary>
    public override BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[] {
            BattleUiPlugType.BUP_PvpHp,
            BattleUiPlugType.BUP_CountDown,
            BattleUiPlugType.BUP_Pause,
            BattleUiPlugType.BUP_3v3Score };
    }
}
