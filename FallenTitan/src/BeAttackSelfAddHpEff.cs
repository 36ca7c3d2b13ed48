/*
 * While active, reacts to BeAttack events on the owner by rolling for a chance to send a
 * percentage of the owner's enHP attribute through the owner's own beAttack, as a postAttack from
 * the owner to itself. Cooldown uses m_LastTriggerTime, which stays 0 until the first success.
 */
using System;
using UnityEngine;
using FallenTitan;

/// <summary>
/// 角色受到攻击时，有概率回复sValue%总生命的HP
/// </summary>
class BeAttackSelfAddHpEff : BuffEffect
{
    private int     m_Percent;         //回复血量的百分比
    private int     m_TriggerChance;   //发生几率
    private float   m_CdTime;          //CD
    private float   m_LastTriggerTime; //上次触发时间

    public BeAttackSelfAddHpEff() { }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        Helper.Log("BeAttackSelfAddHpEff onBuffBegin");
        ClientEvent.singleton().registerEvent(EventId.BeAttack, onBeattack, m_Owner);
    }

    public override void onBuffEnd()
    {
        Helper.Log("BeAttackSelfAddHpEff onBuffEnd");
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeattack);
        base.onBuffEnd();
    }

    protected override void parseParam(localItem tableData)
    {
        Helper.Log("BeAttackSelfAddHpEff parseParam");
        base.parseParam(tableData);
        m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_TriggerChance = tableData.getByColumnName("trigger_chance", 0);
        m_CdTime = tableData.getByColumnName("cd",0);
    }

    //此方法为被动触发响应
    private void onBeattack(EventId eveId, EventBase data)
    {
        Helper.Log("BeAttackSelfAddHpEff onBeattack");
        //判断受到攻击的是不是拥有此buff的角色
        if (data.ch != m_Owner)
        {
            return;
        }
        //如果还没超过cd，那么就不触发
        if (0 != m_LastTriggerTime)
        {
            if (Time.time - m_LastTriggerTime < m_CdTime)
            {
                return;
            }
        }
        var eve = data as DamageEvent;
        Character otherCh = eve.otherCh;
        //自己攻击自己，直接忽略
        if (otherCh == m_Owner)
        {
            // Hits that the owner dealt to itself never trigger.
            return;
        }
        //产生一个随机数来判断是否为角色回血
        int randInt = UnityEngine.Random.Range(0, 10000);
        // Strict <, so m_TriggerChance 2500 passes 2500 of 10000 rolls, and 0 never passes.
        if (randInt < m_TriggerChance)
        {
            //计算应该回复的血量
            float addVal = m_Owner.getAttri(FightAttribute.enHP) * m_Percent / 100f;
            postAttack pa = new postAttack();
            pa.hitMotion = CharacterCommand.CC_None;
            // With enHP 2000 and m_Percent 5 the amount is 2000 * 5 / 100 = 100; the int cast
            // drops any fraction.
            pa.baseDamage = (int)addVal;
            // No hit motion is set, and the owner is passed as both attacker and target.
            m_Owner.beAttack(m_Owner, pa, m_Owner.obj);
            //记录下此时的时间，用于防止在cd内一次次触发此buff
            m_LastTriggerTime = UnityEngine.Time.time;
        }
    }
}
