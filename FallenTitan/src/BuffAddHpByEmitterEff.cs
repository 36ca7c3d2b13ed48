/*
 * Every stime seconds, takes the larger of the emitter's physical and magical attack, scales it by
 * the table's propertyvalue percent and passes it as baseDamage to the owner's beAttack with no
 * hit motion; update drives the timer and exeHpChange does the work.
 */
using System;
using FallenTitan;
using UnityEngine;

/// <summary>
/// 释放者的增益比例 * 释放者的ATK = 恢复值
/// </summary>
class BuffAddHpByEmitterEff : BuffEffect
{
    private float m_TimeInterval;        //跳数之间的间隔时间
    private int m_Percent;               //攻击力比率
    private float m_CurrentTime;         //时间累积

    public BuffAddHpByEmitterEff() 
    { 
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_TimeInterval = tableData.getByColumnName("stime",0);
        // Abs turns a negative table value into a positive percent.
        m_Percent = System.Math.Abs(System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0")));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        Helper.Log("BuffAddHpByEmitterEff onBuffBegin");
    }

    public override void update()
    {
        base.update();
        m_CurrentTime += Time.deltaTime;
        if (m_CurrentTime >= m_TimeInterval)
        {
            // Resetting to 0 drops any time past the interval; an interval of 0 fires every
            // update.
            m_CurrentTime = 0;
            exeHpChange();
        }
    }

    private void exeHpChange()
    {
        Helper.Log("exeHpChange");
        if (m_Emitter == null)
        {
            Helper.LogError("emitter is null return");
            return;
        }
        Character emitte = m_Emitter;
        int emitterPhyAtt = emitte.getAttri(FightAttribute.enPhyattack);
        int emitterMagAtt = emitte.getAttri(FightAttribute.enMagattack);

        int dAtt = emitterPhyAtt > emitterMagAtt ? emitterPhyAtt : emitterMagAtt;

        FallenTitan.postAttack pa = new FallenTitan.postAttack();
        pa.hitMotion = CharacterCommand.CC_None;
        // Multiplying before dividing keeps precision: physical 150, magical 200, percent 30 gives
        // 200 * 30 / 100 = 60, truncated as an int.
        pa.baseDamage = dAtt * m_Percent /100 ;
        m_Owner.beAttack(null, pa, null);
    }

    public override void onBuffEnd()
    {
        base.onBuffEnd();
    }
}
