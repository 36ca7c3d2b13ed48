/*
 * Runs the client side of a one-on-one arena fight. The constructor fetches the arena model and
 * subscribes to HP and MP events, which pass changes on the other player to the shared static
 * enemy_change handler. onRoleCreate records the local player and the opponent. Once the scene has
 * loaded, checkAndStartBattle makes each of the two the other's AI target and switches the
 * opponent's AI on. When the server result arrives, every character's AI is switched off and the
 * result goes to the arena model.
 */
using System.Collections;
using UnityEngine;
using FallenTitan;

class Arena_battle : BattleBase
{
    public delegate void OnEnemyChange(Character ch);
    private Arena_info_model JJC_Model;
    public static OnEnemyChange enemy_change;
    /// <summary>
    /// The HP and MP subscriptions made here are removed in destory, so the two lists must be kept
    /// in step.
    /// </summary>
    public Arena_battle(int fBId)
        : base(FBType.FBTYPE_NONE, BATTLETYPE.BATTLE_JJC)
    { 
        JJC_Model = (Arena_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena);
       ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
       ClientEvent.singleton().registerEvent(EventId.MpChange, onMpChange);
    }

    /// <summary>
    /// This assigns rather than adds, so a second registration replaces the first, and the static
    /// field is shared by every instance.
    /// </summary>
    public static void ReigisterEnemyChange(OnEnemyChange del)
    {
        enemy_change = del;
    }
    protected override void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.MpChange, onMpChange);
        base.destory();
    }
    /// <summary>
    /// Runs the append-pack loading on the scene manager's coroutine host and resumes only when it
    /// has finished.
    /// </summary>
    public override System.Collections.IEnumerator onLoadScene()
    {
        yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().loadAllAppendPack());
	}

    public override void onSceneLoadEnd()
    {
        base.onSceneLoadEnd();
        // This does nothing unless onRoleCreate has already recorded both combatants, because
        // checkAndStartBattle returns early while loadCom is false.
        checkAndStartBattle();
    }

    public override BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[]
		{
            BattleUiPlugType.BUP_PvpHp,
			BattleUiPlugType.BUP_CountDown,
			BattleUiPlugType.BUP_AutoBattle,
            BattleUiPlugType.BUP_Pause,   
			BattleUiPlugType.BUP_petshow,
		};
    }

    private void onHpChange(EventId eve, EventBase eveData)
    {
        // Only player-type characters other than the local player are passed on. Other character
        // types and the local player are ignored.
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            if (eveData.ch != FTPlayerLocal.Instance())
            {
                if (enemy_change != null)
                {
                    enemy_change(eveData.ch);
                }
            }
        }
    }

    private void onMpChange(EventId eve, EventBase eveData)
    {
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            if (eveData.ch != FTPlayerLocal.Instance())
            {
                if (enemy_change != null)
                {
                    enemy_change(eveData.ch);
                }
            }
        }
    }
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }

    private bool mLocalPlayerLoad;
    private Character temp_character;
    public override void onRoleCreate(Character ch)
    {
        // Once both sides are known, later creations are ignored. Until the local player appears,
        // each new non-local player overwrites temp_character, so the last one created becomes the
        // opponent.
        if (loadCom)
        {
            return;
        }
        if (ch == FTPlayerLocal.Instance())
        {
            mLocalPlayerLoad = true;
        }
        else if (ch.type == CharacterType.CT_Player)
        {
            temp_character = ch;
            if (enemy_change != null)
            {
                enemy_change(temp_character);
            }
        }
    }

    /// <summary>
    /// This is true only after the local player has been seen and an opponent has been stored.
    /// </summary>
    private bool loadCom
      {
        get
		{
            if (!mLocalPlayerLoad)
                return false;

            if (temp_character == null)
                return false;

            return true;
        }
    }
    /// <summary>
    /// The main scene must exist and be loaded, otherwise nothing happens. The method adds 10000
    /// hatred toward the local player, and it never enables the local player's own AI.
    /// </summary>
    private void checkAndStartBattle()
    {
        if (!loadCom)
        {
            return;
        }

        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();

        if (scene == null)
        {
            return;
        }

        if (!scene.IsLoaded)
        {
            return;
        }

        Character userPlayer = FTPlayerLocal.Instance();

        userPlayer.ai.target = temp_character;

        temp_character.ai.target = userPlayer;

        temp_character.ai.setEnable(true);
        temp_character.controling = true;
        temp_character.ai.addHatred(userPlayer, 10000);

    }

    /// <summary>
    /// After 5 seconds this reports a loss (result false) against the role id held in the
    /// ChallengerInfo singleton, sent through the arena model.
    /// </summary>
    IEnumerator TestForResult()
    {
        yield return new WaitForSeconds(5);
      
        challengeresult chall_result = new challengeresult();

        ChallengerInfo info = ChallengerInfo.getinstance();
        chall_result.targetRoleid = (uint)info.m_roleId;
        chall_result.result = false;
        JJC_Model.notifyfunction("SendChallengeResultMsg", chall_result);
    }

    void OpenJJCResultCallback(GTWindow wind)
    { 

    }

    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        // EnableCharacterAi calls setEnable(false) on every character that has an AI, so combat
        // behaviour stops once the result is in.
        FTCharacterManager.GetManager().foreachCharacter(EnableCharacterAi, null);
        Arena_info_model battleresult = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
        battleresult.notifyfunction("SaveBattleresult", result.battleResult);
    }
    void EnableCharacterAi(Character ch, object data)
    {
        if (ch.ai != null)
            ch.ai.setEnable(false);
    }
}
