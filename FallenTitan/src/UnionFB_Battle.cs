/// <summary>
/// The union dungeon battle; the server runs it, so the common battle rules are all it needs.
/// </summary>
public class UnionFB_Battle : BattleBase
{
    public UnionFB_Battle(int fBId) :
        base(fBId, BATTLETYPE.BATTLE_GANGFB)
    {
    }
}
