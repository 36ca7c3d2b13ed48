/*
 * Strikes back at attackers. Each time the owner is hit, a chance roll may put buff propertyid on
 * the attacker for keep_time. The chance in trigger_chance is out of 10000 and is adjusted through
 * Character.buffPercent for that attacker.
 */
using UnityEngine;

class BuffReturnEff : BuffEffect
{
    int m_Percent;
    int m_TriggerBuffId;
    float m_KeepTime;
    public BuffReturnEff()
    {

    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        // The owner is passed along with the registration, so the handler is tied to this owner's
        // BeAttack events.
        ClientEvent.singleton().registerEvent(EventId.BeAttack,onBeattack, m_Owner);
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
    }

    void onBeattack(EventId eveId, EventBase data)
    {
        // Expects a DamageEvent, whose otherCh is the attacker.
        DamageEvent dataEv = data as DamageEvent;
        Character other = dataEv.otherCh;
        // Random.Range with ints excludes the max, so rnd runs from 0 to 9999. A chance of 2500
        // passes for rnd 0 to 2500, which is 2501 out of 10000. A chance of 0 still passes on rnd
        // 0.
        int rnd = UnityEngine.Random.Range(0, 10000);
        int finalPercent = Character.buffPercent(m_TriggerBuffId, m_Percent, other);
        if (rnd <= finalPercent)
        {
            other.addBuff(m_TriggerBuffId, m_KeepTime, null);
        }
        
    }

}
