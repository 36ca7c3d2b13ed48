/*
 * Gives a chance to refresh one skill. When a cooldown is computed for exactly skill propertyid,
 * it rolls out of 10000 against trigger_chance and on success sets isFresh.
 */
using UnityEngine;

class SkillCdRefreshEff : BuffEffect
{
    int m_Percent;
    int m_SkillId;
    public SkillCdRefreshEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_Percent = System.Convert.ToInt32(tableData.getByColumnName("trigger_chance", 0));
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
        // There is no wildcard here: an id of 0 matches only a skill whose id is 0.
        if (data.skillId != m_SkillId)
        {
            return;
        }
        // When an earlier callback has already set the refresh, no further roll is made.
        if (data.isFresh)
        {
            return;
        }
        // The roll runs from 0 to 9999, and a chance of 500 passes for rolls up to 500, which is
        // 501 out of 10000.
        int rnd = UnityEngine.Random.Range(0, 10000);
        if (rnd <= m_Percent)
        {
            data.isFresh = true;
        }
    }
}
