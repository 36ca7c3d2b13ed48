/*
 * Applies one stat modifier to the buff's owner while the buff is active. parseParam reads the
 * attribute id, amount and value type from the table row. onBuffBegin adds the modifier through
 * the owner's matching additive method, and onBuffEnd calls the same method with the negated
 * amount so the two cancel. Begin must run before end for the owner's totals to return to where
 * they started.
 */
using UnityEngine;
using FallenTitan;

/// <summary>
/// 将该BUFF作用中的角色增加若干属性值
/// </summary>
class AttributeChangeEff : BuffEffect
{
    private float                        m_ChangeValue;
    private ChangeType                   m_ChangeType;
    /// <summary>
    /// Cast to FightAttribute for value, percent and level-multiple changes, but to
    /// ProbabilityAttriType for probability changes.
    /// </summary>
    private int                          m_AttriType;
    private enum ChangeType
    {
        CT_None = -1,
        CT_Value = 0,
        CT_Percent = 1,
        CT_Probability = 2,
        CT_LvMultiple = 3
    }

    public AttributeChangeEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_AttriType = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_ChangeValue = System.Convert.ToSingle(tableData.getByColumnName("propertyvalue", "0"));
        // The default is CT_Value; CT_None or any other number makes both begin and end do
        // nothing.
        m_ChangeType = (ChangeType)tableData.getByColumnName("valuetype",(int)ChangeType.CT_Value);
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        if (m_ChangeType == ChangeType.CT_Percent)
        {
            m_Owner.addAdiitionAttrByPercent((FightAttribute)m_AttriType, m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_Value)
        {
            // The amount is truncated to int here and in onBuffEnd, so a table value of 12.7 adds
            // 12 and later removes 12.
            m_Owner.addAdiitionAttrByValue((FightAttribute)m_AttriType, (int)m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_LvMultiple)
        {
            m_Owner.addAdiitionAttrByLvMultiple((FightAttribute)m_AttriType, (int)m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_Probability)
        {
            // Probability amounts are stored as whole percents: a table value of 15 adds 0.15 and
            // end subtracts the same 0.15.
            m_Owner.addProbabilityAdditionAttri((ProbabilityAttriType)m_AttriType, m_ChangeValue / 100f);
        }
    }

    public override void onBuffEnd()
    {
        if (m_ChangeType == ChangeType.CT_Percent)
        {
            m_Owner.addAdiitionAttrByPercent((FightAttribute)m_AttriType, -m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_Value)
        {
            m_Owner.addAdiitionAttrByValue((FightAttribute)m_AttriType, -(int)m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_LvMultiple)
        {
            m_Owner.addAdiitionAttrByLvMultiple((FightAttribute)m_AttriType, -(int)m_ChangeValue);
        }
        else if (m_ChangeType == ChangeType.CT_Probability)
        {
            m_Owner.addProbabilityAdditionAttri((ProbabilityAttriType)m_AttriType, -m_ChangeValue / 100f);
        }
        base.onBuffEnd();
    }
}
