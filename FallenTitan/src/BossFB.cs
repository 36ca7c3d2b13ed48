/// <summary>
/// Battle of the world boss dungeon; the server runs the boss, so the common battle rules are all it
/// needs, and its end opens the boss's account: a win, or the dungeon's end.
/// </summary>
public class BossFB : BattleBase
{
    public BossFB(int fBId) :
        base(fBId, BATTLETYPE.BATTLE_BOSSFIGHT)
    {
    }

    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        BOSS_FB_Model boss = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
        boss.OpenBossCompute(result.battleResult ? 1 : 2);
    }
}
