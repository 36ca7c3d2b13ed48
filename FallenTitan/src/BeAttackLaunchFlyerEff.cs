/*
 * Gives the owner a chance to launch a named flyer on each BeAttack event while the buff is
 * active. Begin prepares the flyer and subscribes onBeAttack; end unsubscribes and then
 * unprepares. Each event passes a cooldown check, then the hit-type filter in hasTrigger, then a
 * roll against m_Percent out of 10000, and only a launch restarts the cooldown.
 */
using System;
using UnityEngine;
using FallenTitan;

/// <summary>
/// 角色受到攻击时，有概率发射一个飞行器
/// </summary>
class BeAttackLaunchFlyerEff : BuffEffect
{
    /// <summary>
    /// Compared with &lt;= against a roll in 0..9999, so 2500 gives 2501 chances in 10000, and 0
    /// still fires on a roll of 0.
    /// </summary>
    private int                     m_Percent;                   //发动概率
    private string                  m_FlyerName = string.Empty;  //飞行器名字
    private float                   m_Cd;                        //冷却时间
    private float                   m_LastUseTime;               //上次使用时间
    private BuffEffect.DamageType   m_TriggerMoment;             //触发的时机：格挡，闪避，全部

    public BeAttackLaunchFlyerEff() { }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_FlyerName = tableData.getByColumnName("propertyvalue", string.Empty);
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_Cd = tableData.getByColumnName("cd", 0);
        m_TriggerMoment = (BuffEffect.DamageType)tableData.getByColumnName("propertytype", 0);
    }

    public override void onBuffBegin()
    {
        // With no flyer name, begin and end skip everything, including the base calls, so nothing
        // is prepared or subscribed.
        if (string.IsNullOrEmpty(m_FlyerName))
        {
            return;
        }
        base.onBuffBegin();
        FlyerManager.singleton().prepareFlyer(m_FlyerName, m_Owner);
        ClientEvent.singleton().registerEvent(EventId.BeAttack, onBeAttack, m_Owner);
    }

    public override void onBuffEnd()
    {
        if (string.IsNullOrEmpty(m_FlyerName))
        {
            return;
        }
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeAttack);
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, m_Owner);
        base.onBuffEnd();
    }

    private void onBeAttack(EventId eveId, EventBase data)
    {
        //如果正在冷却中，不触发
        if (0 != m_Cd)
        {
            float passTime = UnityEngine.Time.time - m_LastUseTime;
            // Equal counts as still cooling: with m_Cd 5 and a launch at 10.0, hits up to and
            // including 15.0 are ignored.
            if (passTime <= m_Cd)
            {
                return;
            }
        }
        var eve = data as DamageEvent;
        var attackInfo = eve.attackInfo as FallenTitan.postAttack;
        if (!(hasTrigger(attackInfo)))
        {
            return;
        }
        //产生一个随机数来判断是否发射飞行器
        int randInt = UnityEngine.Random.Range(0, 10000);
        if (randInt <= m_Percent)
        {
            // Launched from the owner's object with zero position and direction vectors.
            FlyerManager.singleton().launchFlyer(m_FlyerName, m_Owner, m_Owner.obj, Vector3.zero, Vector3.zero);
            //如果cd不为0
            if (0 != m_Cd)
            {
                m_LastUseTime = Time.time;
            }
        }
    }

    /// <summary>
    /// 检查是否会触发
    /// </summary>
    /// <param name="attackInfo">攻击包</param>
    /// <returns>是否会触发</returns>
    private bool hasTrigger(postAttack attackInfo)
    {
        // Only DT_All, DT_Block and DT_Dodge can pass; every other DamageType value returns false.
        switch (m_TriggerMoment)
        {
            case BuffEffect.DamageType.DT_All:
                return true;
            case BuffEffect.DamageType.DT_Block:
                if (attackInfo.postBlock)
                {
                    return true;
                }
                break;
            case BuffEffect.DamageType.DT_Dodge:
                if (attackInfo.postDodge)
                {
                    return true;
                }
                break;
        }
        return false;
    }
}
