/*
 * Changes skill cooldowns through a callback on the owner. For the matching skill it adds
 * propertyvalue to the output's percent while the buff lasts, and the callback is removed at the
 * end.
 */
using UnityEngine;

class CdCutEff : BuffEffect
{
    float m_ChangePercent;
    int m_SkillId;
	public CdCutEff()
	{
	}
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_ChangePercent = System.Convert.ToSingle(tableData.getByColumnName("propertyvalue", "0"));
        m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addCdAdditionalFunc(SkillCdAdditionDel);
    }

    public override void onBuffEnd()
    {
        m_Owner.removeCdAdditionalFunc(SkillCdAdditionDel);
        base.onBuffEnd();
    }

    public void SkillCdAdditionDel(Character.CdAdditionOutput data)
    {
        // A skill id of 0 or below applies to every skill. With += several effects add up, so 10
        // and 5 together give +15.
        if (m_SkillId > 0 && data.skillId != m_SkillId)
        {
            return;
        }
        data.percent += m_ChangePercent;
    }
}
