/*
 * Skill step that optionally hides the owner's body, makes the owner die only while
 * owner.controling is set, and then ends within the same begin call.
 */
using System;
using UnityEngine;
using FallenTitan;
using System.Xml;

class KillSelf:SkillPlug
{
    private bool m_HideBody = false;
    public KillSelf()
    {
    }
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("hideBody"))
        {
            m_HideBody = Convert.ToBoolean(xmlData.GetAttribute("hideBody"));
        }
        return true;
    }
    public override void begin()
    {
        base.begin();
        if (m_HideBody)
        {
            this.owner.setVisible(false);
        }
        if (this.owner.controling)
        {
            this.owner.gotoDie(true);
        }
        this.end();
    }
}
