/*
 * Changes the MP cost of skills, but only for the local player. For a matching skill, or for any
 * skill when the id is 0, it sets the percent in the MP cost output while the buff lasts.
 */
using UnityEngine;
using FallenTitan;

class CostMpChangeEff: BuffEffect
{
    int m_Percent;
    int m_SkillId;

	public CostMpChangeEff()
	{
	}
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        // This test works because init sets m_Owner before it calls parseParam. For other owners
        // both fields stay 0.
        if (m_Owner != FTPlayerLocal.Instance())
        {
            return;
        }
        m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        if(m_Owner == FTPlayerLocal.Instance())
        {
            FTPlayerLocal.Instance().addCostMpAdditionalFunc(onComputeMp);
        }
    }

    public override void onBuffEnd()
    {
        if (m_Owner == FTPlayerLocal.Instance())
        {
            FTPlayerLocal.Instance().removeCostMpAdditionalFunc(onComputeMp);
        }
        base.onBuffEnd();
    }

    /// <summary>
    /// Sets data.percent instead of adding to it, so when several such effects run, the last one
    /// called decides the value.
    /// </summary>
    public void onComputeMp(FTPlayerLocal.MpCostOutput data)
    {
        if (m_SkillId != 0 && data.skillId != m_SkillId)
        {
            return;
        }
        data.percent = m_Percent;
    }
}
