/*
 * When the step begins, fires one flyer at every character on another standPoint within scope that
 * carries the configured buff, optionally removing that buff, and ends in the same call.
 * Characters are visited through the character manager's foreachCharacter callback, with no data
 * passed.
 */
using System.Xml;
using UnityEngine;
using FallenTitan;
using System;

class LaunchFlyerToBuffOwner : SkillPlug
{
    private string m_FlyerName;
    private int m_BuffId;
    private bool m_RemoveBuff = false;
    private Vector3 m_LaunchOffset = Vector3.zero;
    private Vector3 m_Rorate = Vector3.zero;
    /// <summary>
    /// Radius around the owner, 5 by default, within which buff carriers are targeted.
    /// </summary>
    private float m_Scope = 5f;
    public LaunchFlyerToBuffOwner()
    {

    }
    public override void begin()
    {
        base.begin();
        FTCharacterManager.GetManager().foreachCharacter(launchToTarget,null);
        end();
    }
    private void launchToTarget(Character ch, object data)
    {
        if (ch.standPoint == this.owner.standPoint)
        {
            return;
        }
        if ((ch.pos - this.owner.pos).magnitude > m_Scope)
        {
            return;
        }
        // Only characters carrying m_BuffId are fired at, so when removeBuff is set each carried
        // buff is consumed by one launch.
        if (!ch.hasBuff(m_BuffId))
        {
            return;
        }
        Vector3 of = m_LaunchOffset;
        // A local copy raised by half the target's own height, leaving m_LaunchOffset unchanged
        // for the next target.
        of.y += ch.height * 0.5f;
        FlyerManager.singleton().launchFlyer(m_FlyerName, this.owner, this.owner.obj, ch.obj, of, m_Rorate);
        if (m_RemoveBuff)
        {
            ch.removeBuff(m_BuffId);
        }
    }
    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        return true;
    }
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_FlyerName = xmlData.GetAttribute("flyerName");
        // Prepared here and unprepared in onDestory under the same name.
        FlyerManager.singleton().prepareFlyer(m_FlyerName, this.owner);
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope= Convert.ToSingle(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("offset"))
        {
            m_LaunchOffset= Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }

        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate= Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        if (xmlData.HasAttribute("removeBuff"))
        {
            m_RemoveBuff = Convert.ToBoolean(xmlData.GetAttribute("removeBuff"));
        }
        return true;
    }
    public override void onDestory(bool immediate)
    {
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, this.owner, immediate);
        base.onDestory(immediate);
    }
}
