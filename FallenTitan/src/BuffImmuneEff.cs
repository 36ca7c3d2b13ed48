/*
 * Makes the owner immune to one other buff, named by propertyid, for as long as this buff lasts.
 * An id of 0 means none, and then both begin and end skip the call.
 */
using UnityEngine;

class BuffImmuneEff : BuffEffect
{
    int m_ImmuneBuffId;
    public BuffImmuneEff()
    {
    }
    public override void onBuffBegin()
    {
        base.onBuffBegin();
        if (m_ImmuneBuffId != 0)
        {
            m_Owner.addImmuneBuff(m_ImmuneBuffId);
        }
    }
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_ImmuneBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    public override void onBuffEnd()
    {
        if (m_ImmuneBuffId != 0)
        {
            m_Owner.removeImmuneBuff(m_ImmuneBuffId);
        }
        base.onBuffEnd();
    }
}
