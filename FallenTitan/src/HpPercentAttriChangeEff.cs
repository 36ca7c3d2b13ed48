/*
 * Scales one fight attribute of the owner with the share of HP it has lost. onBuffBegin applies
 * the initial bonus and subscribes onSelfHpChange to the owner's HpChange events. Each change
 * applies only the difference from m_LastChangePercent, and onBuffEnd takes away the last applied
 * amount so the net change is zero.
 */
using System;

/// <summary>
/// 根据损失的生命百分比改变属性的效果
/// </summary>
class HpPercentAttriChangeEff : BuffEffect
{
    private float m_PercentUnit = 0;         /**< 每个百分比会改变的属性的比例*/
    private int m_LastChangePercent = 0;     /**< 上一次改变的属性的比例*/
    private FightAttribute m_AttriType;      /**< 加成属性类型*/
  
    public HpPercentAttriChangeEff()
        : base()
    { 
    }

    /// <summary>
    /// 解析数据
    /// </summary>   
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_AttriType = (FightAttribute)Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_PercentUnit = Convert.ToSingle(tableData.getByColumnName("propertyvalue", "0"));
    }

    /// <summary>
    /// 当buff开始时
    /// </summary>    
    public override void onBuffBegin()
    {
        base.onBuffBegin();
        float hpPercent = m_Owner.hp / (float)m_Owner.getAttri(FightAttribute.enHP);

        hpPercent = 1 - hpPercent;

        // Lost percent divided by the unit, truncated. With 600 of 1000 HP left, 40 percent is
        // lost, and a unit of 5 gives 8.
        m_LastChangePercent = (int)((hpPercent * 100) / m_PercentUnit);

        m_Owner.addAdiitionAttrByPercent(m_AttriType, m_LastChangePercent);

        ClientEvent.singleton().registerEvent(EventId.HpChange, new ClientEvent.EventDelegate(onSelfHpChange),m_Owner);
    }

    /// <summary>
    /// 当buff结束时
    /// </summary>
    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, new ClientEvent.EventDelegate(onSelfHpChange));

        m_Owner.addAdiitionAttrByPercent(m_AttriType, -m_LastChangePercent);

        base.onBuffEnd();
    }

    /// <summary>
    /// 当自己的血量改变时
    /// </summary>   
    private void onSelfHpChange(EventId eveId, EventBase data)
    {
        float hpPercent = m_Owner.hp / (float)m_Owner.getAttri(FightAttribute.enHP);

        hpPercent = 1 - hpPercent;

        int changePercent = (int)((hpPercent * 100) / m_PercentUnit);

        if (changePercent != m_LastChangePercent)
        {
            // Only the difference is applied. Dropping to 300 HP gives 70/5 = 14, so 6 more is
            // added and 14 is stored.
            m_Owner.addAdiitionAttrByPercent(m_AttriType, changePercent - m_LastChangePercent);

            m_LastChangePercent = changePercent;
        }
    }

} //! class HpPercentAttriChangeEff : BuffEffect
