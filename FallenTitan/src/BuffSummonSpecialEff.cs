/*
 * Passes buff propertyid on to a summoner while its summoning holds this buff and removes it at
 * the end. Owners that are not summonings are left alone, both at begin and at end.
 */
using UnityEngine;

class BuffSummonSpecialEff : BuffEffect
{
    int m_addBuffId;
	public BuffSummonSpecialEff()
	{
	}

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_addBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        // The cast to Summoning is done only after the type check, because the cast throws for
        // other owners.
        if (m_Owner.type == CharacterType.CT_Summoning)
        {
            Summoning summoning = (Summoning)m_Owner;
            summoning.summoner.addBuff(m_addBuffId, -1, null);
        }
    }

    public override void onBuffEnd()
    {
        if (m_Owner.type == CharacterType.CT_Summoning)
        {
            Summoning summoning = (Summoning)m_Owner;
            summoning.summoner.removeBuff(m_addBuffId);
        }
        base.onBuffEnd();
    }
}
