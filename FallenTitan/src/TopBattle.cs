/*
 * Drives the top-fight battle. TopBattle hooks the duel model's PvP result and the HP/MP events,
 * and publishes monster updates, monster buffs and player changes through static delegates that UI
 * code assigns. It installs MainTopFight on UI load and opens the result window when the battle
 * ends. On returning to the city it removes Kessen_RightRole, resets battleId and closes the
 * cross-server connection. AcrossServerConnectListener logs into the battle server on connect. The
 * BuffEffect subclasses react to deaths or completed attacks and are configured from table
 * columns.
 */
using System;
using FallenTitan;
using PBMessage;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Carries a monster's buff id and duration to the enemy_buff listener; onAddBuff builds one for
/// each buff added to a monster.
/// </summary>
public class Buff_enemy
{
    public int buffid;
    public float bufftime;

    public Buff_enemy()
    {
    }
}

class TopBattle : BattleBase
{
    //===========================================================================
    private GameObject m_uiObj = null;
    //===========================================================================
    public delegate void OnEnemyChange(Character ch);
    /// <summary>
    /// Listener for monster changes; roleEnemyTem keeps the last monster passed along, so UI that
    /// registers later can still read it.
    /// </summary>
    public static OnEnemyChange enemy_change = null;
    public static Character roleEnemyTem ;

    public delegate void OnenemyBuff(Buff_enemy buff);
    public static OnenemyBuff enemy_buff ;

    public delegate void PlayerChange(GM_BattleRoleInfo info);
    public static PlayerChange mphp_change = null;
    
    //===========================================================================

    Kessen_Model m_duel_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen) as Kessen_Model;

    public TopBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_TOPFIGHT)
    {
        if (m_duel_model != null)
        {            
            m_duel_model.m_dele_SendPVPFightResult = ReceivePvpFightResult;
        }

        // HP and MP handlers stay registered for the battle's lifetime and are removed again in
        // destory, before the base teardown.
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().registerEvent(EventId.MpChange, onMpChange);
    }

    public static void TopFightEnemyinfo(OnEnemyChange del)
    {
        // Passing null also clears the cached enemy.
        enemy_change = del;
        if (del == null)
        {
            roleEnemyTem = null;
        }
    }

    public static void TopFIghtPlayer(PlayerChange change)
    {
        mphp_change = change;
    }

    public static void TopFightBuffInfo(OnenemyBuff m_buff)
    {
        enemy_buff = m_buff;
    }   
    
    protected override void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.MpChange, onMpChange);
        base.destory();
    }

    //接受pvp战斗的结果
    private void ReceivePvpFightResult(PVPTopFightResult m_result)
    {
        // Shows the result as an OK/Cancel duel dialog on the current scene, with
        // DungeonVictoryCallback as its callback, which only defers to the base class.
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();

        GTWindowManager.DialogDuel(scene, m_result, GTDialog.DialogStyle.OKCancel, DungeonVictoryCallback);
    }

    public override BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[]
        {
            BattleUiPlugType.BUP_PvpHp,
            BattleUiPlugType.BUP_Pause,
            BattleUiPlugType.BUP_petshow,
        };
    }

    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        m_uiObj = obj;

        // The UI root is stored on MainManage before EnterScene because MainTopFight reads it from
        // there; each UI load replaces the state with a new MainTopFight.
        MainManage.GetInstance().MainUiObj = obj;
        MainManage.GetInstance().m_state = new MainTopFight();
        MainManage.GetInstance().m_state.EnterScene(MainManage.GetInstance());
    }

    public override void onRoleCreate(Character ch)
    {
        // Only monsters count as the enemy; other characters are ignored here and in the buff, HP
        // and MP handlers.
        if (ch.type == CharacterType.CT_Monster)
        {
            roleEnemyTem = ch;
            if (enemy_change != null)
            {
                enemy_change(ch);
            }
        }
    }
   
    public override void onAddBuff(Character ch, int buffid, float buff_time)
    {
        if (ch.type == CharacterType.CT_Monster)
        {
            Buff_enemy buff = new Buff_enemy();
            buff.buffid = buffid;
            buff.bufftime = buff_time;

            if (enemy_buff != null)
            {
                enemy_buff(buff);
            }
        }
    }
    
    /// <summary>
    /// HP and MP changes both pass the whole monster to enemy_change, not the changed value.
    /// </summary>
    void onHpChange(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if (ch.type == CharacterType.CT_Monster)
        {
            roleEnemyTem = ch;
            if (enemy_change != null)
            {
                enemy_change(ch);
            }
        }
    }

    void onMpChange(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        if (ch.type == CharacterType.CT_Monster)
        {
            roleEnemyTem = ch;
            if (enemy_change != null)
            {
                enemy_change(ch);
            }
        }
    }

    public override void onSceneStartLoad(int fbSceneId)
    {
        base.onSceneStartLoad(fbSceneId);
    }

    #region 斗剑战
    bool m_result = false;

    public override void onRecieveBattleResult(GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        // The outcome is stored before the window opens because BattleResult, the window's
        // callback, reads it to fill KessenResultUI.
        m_result = result.battleResult;
        FightSceneUI.singleton().slowPlay(5.0f);

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene
            , "ui/scene_kessen/result_ui", GTWindow.WindowLayer.SubWindow, typeof(KessenResultUI), BattleResult);
    }

    protected override void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
    {
        base.DungeonVictoryCallback(dialog, action);
    }

    #endregion

    public override void onReturnCity()
    {
        base.onReturnCity();
       

        // After the base return, the Kessen_RightRole added by MainTopFight is destroyed, battleId
        // is set back to the player's own id, and the cross-server battle connection is closed.
        Kessen_RightRole state = m_uiObj.GetComponent<Kessen_RightRole>();
        if (state != null)
        {
            state.DestroyScript();
        }
        //切换了玩家的battleID
        FallenTitan.FTPlayerLocal.Instance().battleId = FallenTitan.FTPlayerLocal.Instance().id;
        FallenTitan.FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.BattleAcross);
    }

    void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }

        Kessen_RightRole state = m_uiObj.GetComponent<Kessen_RightRole>();
        if (state != null)
        {
            state.DestroyScript();
        }

        KessenResultUI result_ui = wind.GetComponent<KessenResultUI>();
        if (result_ui != null)
        {
            result_ui.Show(m_result);
        }
    }
}

/// <summary>
/// Hooks the connect, disconnect and update events of the cross-server link. On connect it requests
/// login to the instance given at construction, using the player's current battleId as the role id;
/// both ids are cast to uint.
/// </summary>
class AcrossServerConnectListener : FTGameClient.NetStateListner
{
    int m_FbId;
    public AcrossServerConnectListener(int fbId)
    {
        m_FbId = fbId;
        OnConnect += OnConnectHandle;
        OnDisconnect += OnDisConnectHandle;
        update += updateHandle;
    }

    public void OnConnectHandle()
    {
        GM_LoginFBServer request = new GM_LoginFBServer();
        request.roleID = (uint)FTPlayerLocal.Instance().battleId;
        request.FBID = (uint)m_FbId;

        FTClientManager.GetManager().SendProtoBuf<GM_LoginFBServer>(GameMessage.GM_LOGINFB_REQUEST, request);

        Helper.LogError("TopFight request server :roleID :" +  request.roleID + "FBID :" + request.FBID);
    }

    public void OnDisConnectHandle()
    {
        Helper.Log("disconnect");
    }

    public void updateHandle()
    {
    }
}


/// <summary>
/// While active, watches for deaths. The propertyid column holds comma-separated monster type ids
/// and propertyvalue holds comma-separated buff ids. When a monster of a listed type dies, each
/// character visited by foreachCharacter is checked, and each other monster of a listed type
/// receives every listed buff with a duration of -1.
/// </summary>
class AssociationEff : BuffEffect
{
    string[] m_monstidArray;

    string[] m_bufftidArray;

    public AssociationEff()
    {
    }

    public override void onBuffBegin()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleDie, CharacterDieCallback);
        base.onBuffBegin();
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        string monstidStr = tableData.getByColumnName("propertyid", string.Empty);
        // Split keeps empty entries, so an empty column gives one empty string and a,,b gives
        // three items.
        m_monstidArray = monstidStr.Split(new char[] { ',' });

        string bufftidStr = tableData.getByColumnName("propertyvalue", string.Empty);
        m_bufftidArray = bufftidStr.Split(new char[] { ',' });
    }

    void CharacterDieCallback(EventId eve, EventBase eveData)
    {
        string id = eveData.ch.typeId.ToString();

        for (int i = 0; i < m_monstidArray.Length; i++)
        {
            // The loop does not stop at a match, so a type id listed twice runs the whole pass
            // twice; AddBuff repeats buffs the same way.
            if (m_monstidArray[i] == id)
            {
                FTCharacterManager.GetManager().foreachCharacter(AddBuff, eveData);
            }
        }
    }

    void AddBuff(Character ch, object obj)
    {
        EventBase eveDate = obj as EventBase;

        // The character that died is recognised by id and left out.
        if (eveDate.ch.id == ch.id)
        {
            return;
        }

        if (ch.type != CharacterType.CT_Monster)
        {
            return;
        }

        string char_id = ch.typeId.ToString();

        for (int i = 0; i < m_monstidArray.Length; i++ )
        {
            if (char_id == m_monstidArray[i])
            {
                for (int j = 0; j < m_bufftidArray.Length; j++)
                {
                    ch.addBuff(Convert.ToInt32(m_bufftidArray[j]), -1, null);
                }
            }
        }
    }

    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, CharacterDieCallback);
        base.onBuffEnd();
    }
}

/// <summary>
/// After each attack by its owner, and subject to a cooldown, a skill filter and a chance roll,
/// applies a self-targeted attack whose size comes from a percentage of the owner's HP attribute.
/// </summary>
class AttackCompAddHpEff : BuffEffect
{
    //回复血量
    private int m_RestoreHp;

    //内功触发概率
   private int m_Percent;

    //触发cd
    private float m_Cd;

    //上次的触发时间
    private float m_LastTriggerTime;

    //技能的Id
    private int m_SkillId;

    public AttackCompAddHpEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_RestoreHp = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_Cd = tableData.getByColumnName("cd", 0);
        m_SkillId = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // Registers with the owner as an extra argument, while onAttackCom still checks the
        // event's character itself.
        ClientEvent.singleton().registerEvent(EventId.AttackComplete, onAttackCom, m_Owner);
    }

    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, onAttackCom);
        base.onBuffEnd();
    }

    void onAttackCom(EventId eveId, EventBase data)
    {
        if (data.ch != m_Owner)
        {
            return;
        }

        // A zero trigger time means it has not fired yet, so the first attempt skips the cooldown.
        // With cd 5 and a last trigger at 10.0, an attack at 13.0 is ignored and one at 15.0 may
        // fire.
        if (m_LastTriggerTime != 0)
        {
            if ((Time.time - m_LastTriggerTime) < m_Cd)
            {
                return;
            }
        }

        DamageEvent damageEvent = data as DamageEvent;
        // propertyid selects which attacks count: 0 any attack, a positive value that exact skill,
        // -1 only normal attacks, -2 only non-normal ones; any other negative value never
        // triggers.
        if (m_SkillId != 0)
        {
            if (m_SkillId > 0)
            {
                if (damageEvent.attackInfo.skillId != m_SkillId)
                {
                    return;
                }
            }
            else if (m_SkillId == -1)
            {//普通技能
                if (SkillManager.isSkillIdNormalAttack(damageEvent.attackInfo.skillId) == false)
                {
                    return;
                }
            }
            else if (m_SkillId == -2)
            {//特殊技能
                if (SkillManager.isSkillIdNormalAttack(damageEvent.attackInfo.skillId) == true)
                {
                    return;
                }
            }
            else
            {
                return;
            }
        }

        // Random.Range on ints excludes the upper bound, so the roll is 0 to 9999 and
        // trigger_chance is read in ten-thousandths: 2500 passes for rolls 0 to 2500, 2501 of
        // 10000.
        int percent = UnityEngine.Random.Range(0, 10000);
        if (percent <= m_Percent)
        {
            // propertyvalue is a percentage of the owner's HP attribute: with HP 8000 and a value
            // of 5 the base damage is 8000 * 5 / 100 = 400, truncated to int. The owner is both
            // attacker and target, with no hit motion.
            int healthValue = (int)(m_Owner.getAttri(FightAttribute.enHP) * m_RestoreHp / 100.0f);
            
            postAttack attact_info = new postAttack();
            attact_info.hitMotion = CharacterCommand.CC_None;
            attact_info.baseDamage = healthValue;
            m_Owner.beAttack(m_Owner, attact_info, m_Owner.obj);

            m_LastTriggerTime = Time.time;
        }
    }
}

/// <summary>
/// Reads only the base table parameters and adds no behaviour of its own.
/// </summary>
class AttackLaunchFlyerEff : BuffEffect
{
    public AttackLaunchFlyerEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
    }
}

/// <summary>
/// Adds a buff to its owner after the owner's attacks, gated by cooldown, skill filter, damage type
/// and a chance roll, with the same cooldown rule as AttackCompAddHpEff.
/// </summary>
class AttackToBuffEff : BuffEffect
{
    private int m_AdditionalBuff;
    private int m_Percent;
    private float m_KeepTime;
    private int m_SkillId;
    private DamageType m_DamageType;
    private float m_Cd;
    private float m_LastTriggerTime;

    public AttackToBuffEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_AdditionalBuff = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_KeepTime = tableData.getByColumnName("keep_time", 0);
        m_SkillId = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        // propertytype is cast to DamageType and checked against each attack in fillDamageType.
        m_DamageType = (DamageType)tableData.getByColumnName("propertytype", 0);
        m_Cd = tableData.getByColumnName("cd", 0);
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        ClientEvent.singleton().registerEvent(EventId.AttackComplete, onAttackCom, m_Owner);
    }

    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, onAttackCom);
        base.onBuffEnd();
    }

    void onAttackCom(EventId eveId, EventBase data)
    {
        if (data.ch != m_Owner)
        {
            return;
        }

        if (m_LastTriggerTime != 0)
        {
            if ((Time.time - m_LastTriggerTime) < m_Cd)
            {
                return;
            }
        }

        DamageEvent damageEvent = data as DamageEvent;
        if (!isFillAttackType(m_SkillId, damageEvent.attackInfo.skillId))
        {
            return;
        }

        if (!fillDamageType(damageEvent.attackInfo))
        {
            return;
        }

        int percent = UnityEngine.Random.Range(0, 10000);
        // The base chance goes through Character.buffPercent with the buff id and owner before it
        // is compared with the same 0 to 9999 roll.
        int newPercent = Character.buffPercent(m_AdditionalBuff, m_Percent, m_Owner);
        if (percent <= newPercent)
        {
            // keep_time is the added buff's duration; the cooldown restarts only when a buff is
            // actually added.
            m_Owner.addBuff(m_AdditionalBuff, m_KeepTime, null);
            m_LastTriggerTime = Time.time;
        }
    }

    /// <summary>
    /// DT_All accepts any attack; block, crit and dodge need the matching flag on the attack, and
    /// any other damage type rejects every attack.
    /// </summary>
    private bool fillDamageType(postAttack attackInfo)
    {
        switch (m_DamageType)
        {
            case DamageType.DT_All:
                return true;
            case DamageType.DT_Block:
                return attackInfo.postBlock == true;
            case DamageType.DT_Crit:
                return attackInfo.postCritical == true;
            case DamageType.DT_Dodge:
                return attackInfo.postDodge == true;
        }
        return false;
    }


}
