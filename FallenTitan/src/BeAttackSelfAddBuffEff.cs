/*
 * While active, listens for BeAttack events on the owner and, after a cooldown check and a
 * hit-type condition, rolls for a chance to add another buff to the owner. The table row supplies
 * the buff id, its keep time, the chance out of 10000, the condition and the cooldown.
 * m_LastTriggerTime carries the cooldown from one event to the next.
 */
using UnityEngine;

/// <summary>
/// 受到攻击后，触发一个buff(这个buff是给自己的)
/// </summary>
/// 
class BeAttackSelfAddBuffEff : BuffEffect
{
    private int                          m_Percent;            //本技能发生的概率。page:attribute1
    private int                          m_TriggerBuffId;      //将要创建buff的ID, page:PropertyID
    private float                        m_KeepTime;           //创建的buff持续时间  page:Stime
    private DamageType                   m_Condition;          //收到的伤害是什么类型（格挡，暴击，闪避，bool数据，成功失败状态） page:PropertyValue
    private float                        m_Cd;                 //冷却时间
    private float                        m_LastTriggerTime;    //上一次触发的时间
    public BeAttackSelfAddBuffEff() { }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        ClientEvent.singleton().registerEvent(EventId.BeAttack, onBeattack, m_Owner);
    }

    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeattack);
        base.onBuffEnd();
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_TriggerBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_KeepTime = tableData.getByColumnName("keep_time", 0);
        // propertyvalue holds a DamageType number; a value that matches no case in fillCondition
        // means the effect never fires.
        m_Condition = (DamageType)System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_Cd = tableData.getByColumnName("cd", 0);
    }

    private void onBeattack(EventId eveId, EventBase data)
    {
        //判断受到攻击的是不是拥有此buff的角色
        if (data.ch != m_Owner)
        {
            return;
        }
        
        //如果还没超过cd，那么就不触发
        if (0 != m_LastTriggerTime)
        {
            // A zero last time means it has never fired, so the first qualifying hit ignores the
            // cooldown; after that, hits less than m_Cd seconds later are dropped.
            if (Time.time - m_LastTriggerTime < m_Cd)
            {
                return;
            }
        }
        var eve = data as DamageEvent;
        //填充伤害包信息，并检查是否满足创建buff的条件
        if (!fillCondition(eve.attackInfo))
        {
            return;
        }

        //产生一个随机数来判断是否给拥有此buff的角色添加BUFF
        int randInt = Random.Range(0, 10000);
        // The roll is 0..9999 with <=, so 500 passes 501 times in 10000, and 9999 or more always
        // passes.
        if (randInt <= m_Percent)
        {
            // m_KeepTime is passed on unchanged; only a successful add restarts the cooldown.
            m_Owner.addBuff(m_TriggerBuffId, m_KeepTime, null);
            m_LastTriggerTime = Time.time;
        }
    }

    //src中传入的是伤害包，根据事件类型把事件信息注入eff中
    private bool fillCondition(FallenTitan.postAttack attackInfo)
    {
        // Always true, so each case simply returns the matching flag of the attack package.
        bool hasFill = true;
        switch (m_Condition)
        {
            case DamageType.DT_All:
                return true;

            case DamageType.DT_Block:
                return (attackInfo.postBlock == hasFill);

            case DamageType.DT_Crit:
                return (attackInfo.postCritical == hasFill);

            case DamageType.DT_Dodge:
                return (attackInfo.postDodge == hasFill);

            default:
                return false;
        }
    }
}
