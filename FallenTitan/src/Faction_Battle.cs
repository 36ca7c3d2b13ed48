/*
 * A battle of the faction type that resumes auto-fighting after the start countdown. The
 * constructor subscribes to the countdown-finish event and destory unsubscribes, so each instance
 * keeps receiving that event until it is destroyed. When the countdown ends and the faction battle
 * manager's auto-fight flag is set, it simulates a click on the main scene's auto-battle UI plug.
 * The other overrides only forward to the base battle.
 */
using UnityEngine;

public class Faction_Battle : BattleBase
{
    public Faction_Battle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_FACTION)
    {
        ClientEvent.singleton().registerEvent(EventId.FbWaitStartFinish, OnWaitCountDownFinish);
    }

    public override void onLoadUI(UnityEngine.GameObject obj)
    {
        base.onLoadUI(obj);
    }

    public override void onBigWaveEnd(int big_wave_num)
    {
        base.onBigWaveEnd(big_wave_num);
    }

    /// <summary>
    /// The UI plugs this battle type asks for, including the auto-battle plug that
    /// OnWaitCountDownFinish clicks.
    /// </summary>
    public override BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[]{
            BattleUiPlugType.BUP_AutoBattle,
            BattleUiPlugType.BUP_PvpHp,
            BattleUiPlugType.BUP_Pause,
            BattleUiPlugType.BUP_WaitCountDown,
            BattleUiPlugType.BUP_CountDown,
            BattleUiPlugType.BUP_petshow
        };
    }

    public override void onSmallWaveEnd(int small_wave_num)
    {
        base.onSmallWaveEnd(small_wave_num);
    }

    void OnWaitCountDownFinish(EventId eveid, EventBase data)
    {
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        // Both a main scene and the shared auto-fight flag are required; if either is missing,
        // nothing is clicked.
        if (mainScene != null && FactionBattleManager.GetInstance().AutoFightState)
        {
            mainScene.SendPlugsOnclick(BattleUiPlugType.BUP_AutoBattle, "ClickAutoFight");      
        }
    }

    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        Helper.Log("onRecieveBattleResult    Faction_battle");
    }

    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();
    }

    public override void onLocalPlayerRelive()
    {
        base.onLocalPlayerRelive();
    }

    public override void onRoleCreate(Character ch)
    {
        base.onRoleCreate(ch);
    }
    protected override void destory()
    {
        base.destory();
        ClientEvent.singleton().unregisterEvent(EventId.FbWaitStartFinish, OnWaitCountDownFinish);
    }
}
