/*
 * Adds propertyvalue to the fixed part of a skill's cooldown output while the buff lasts. It
 * applies to every skill when propertyid is 0 or below, or else to that one skill.
 */
using UnityEngine;
class SkillCdCutEff : BuffEffect
{
    float m_ChangeVal;
    int m_SkillId;
    public SkillCdCutEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_ChangeVal = System.Convert.ToSingle(tableData.getByColumnName("propertyvalue", "0"));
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
        // A skill id of 0 or below means every skill. With +=, several effects add up, so 1.5 and
        // 0.5 give +2.
        if (m_SkillId > 0 && data.skillId != m_SkillId)
        {
            return;
        }
        data.fix += m_ChangeVal;
    }
}
