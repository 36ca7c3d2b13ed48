/// <summary>
/// Battle of the world boss dungeon; the server runs the boss, so the common battle rules are all it needs.
/// </summary>
public class BossFB : BattleBase
{
    public BossFB(int fBId) :
        base(fBId, BATTLETYPE.BATTLE_BOSSFIGHT)
    {
    }
}
