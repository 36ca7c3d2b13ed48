/*
 * Switches the owner to a configured motion when the step begins, subject to a percent roll, then
 * ends immediately.
 */
using System;
using UnityEngine;
using FallenTitan;
using System.Xml;
class MotionChange : SkillPlug
{
    private RoleMotionType m_Motion;
    private int m_Percent = 100;
    public MotionChange()
    {

    }
    public override void begin()
    {
        base.begin();
        if (m_Motion != RoleMotionType.RMT_None)
        {
            int r = UnityEngine.Random.Range(0, 100);
            // Range gives 0 to 99, so percent 100 always applies; the owner is sent to idle before
            // the new motion starts.
            if (r <= m_Percent)
            {
                this.owner.toIdle();
                this.owner.getAnim().gotoMotion(m_Motion);
            }
        }
        end();
    }
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_Motion = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), xmlData.GetAttribute("motion"));
        m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        return true;
    }
}
