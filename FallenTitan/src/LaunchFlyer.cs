/*
 * Fires a single untargeted flyer from the owner when the step begins, subject to a percent
 * chance, and finishes in the same call. The flyer is prepared while loading and unprepared on
 * destroy.
 */
using System;
using UnityEngine;
using FallenTitan;
using System.Xml;

class LaunchFlyer : SkillPlug
{
    private string m_FlyerName;
    private Vector3 m_LaunchOffset = Vector3.zero;
    private Vector3 m_Rorate = Vector3.zero;
    private int m_Percent = 100;
    public LaunchFlyer()
    {

    }
    public override void begin()
    {
        base.begin();
        // No roll is made at 100 or more; below that, Range gives 0 to 99 and a roll above percent
        // skips the launch, so percent 30 passes on rolls 0 to 30.
        if (m_Percent < 100)
        {
            int r = UnityEngine.Random.Range(0, 100);
            if (r > m_Percent)
            {
                end();
                return;
            }
        }
        FlyerManager.singleton().launchFlyer(m_FlyerName, this.owner, this.owner.obj, m_LaunchOffset, m_Rorate);
        end();
    }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        // Lifts the launch point by half the owner's height, added to whatever offset is held when
        // init runs rather than stored separately.
        m_LaunchOffset.y += this.owner.height * 0.5f;
        return true;
    }
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_FlyerName = xmlData.GetAttribute("flyerName");
        FlyerManager.singleton().prepareFlyer(m_FlyerName, this.owner);
        if (xmlData.HasAttribute("offset"))
        {
            m_LaunchOffset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }
    public override void onDestory(bool immediate)
    {
        FlyerManager.singleton().unprepareFlyer(m_FlyerName, this.owner, immediate);
        base.onDestory(immediate);
    }
}
