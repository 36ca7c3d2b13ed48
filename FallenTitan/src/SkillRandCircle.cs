/*
 * While active, launches batches of flyers aimed at the local player every m_LaunchSpace seconds,
 * from random points around the caster. A random roll against m_Percent gates each batch, and each
 * batch holds m_SameTimeLaunch flyers. Every flyer is shifted from the configured offset by random
 * x and z values within m_Scope.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;


class SkillRandCircle : SkillPlug
{    
    int m_SameTimeLaunch = 1;
    int m_Scope = 30;
    int m_Percent = 10000;
    float m_LaunchSpace;
    float m_CurrentKeepTime;
    float m_TargetTime;
    Vector3 offset = Vector3.zero;
    Vector3 rorate = Vector3.zero;
    string flyerName;

    public SkillRandCircle()
        : base()
	{
		
	}

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;

        // space has no presence check and must be configured. A space of 0 keeps the target time
        // at 0, so a batch can go out every frame.
        m_LaunchSpace = Convert.ToSingle(xmlData.GetAttribute("space"));
        if (xmlData.HasAttribute("launchCount"))
            m_SameTimeLaunch = Convert.ToInt32(xmlData.GetAttribute("launchCount"));
        if (xmlData.HasAttribute("offset"))
            offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));

        if (xmlData.HasAttribute("rorate"))
            rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        flyerName = xmlData.GetAttribute("flyerName");
        if (xmlData.HasAttribute("scope"))
            m_Scope = Convert.ToInt32(xmlData.GetAttribute("scope"));
        if (xmlData.HasAttribute("percent"))
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        return true;
    }

    public override void Update()
    {        
        // base.Update may end the plug this frame; the isActive check then stops the launch.
        base.Update();
        if (!isActive())
            return;
        // Counts unscaled time, unlike the base timer, which follows motion speed.
        m_CurrentKeepTime += Time.deltaTime;
        // At most one batch goes out per frame. If several intervals passed at once, the rest
        // follow on later frames.
        if (m_CurrentKeepTime >= m_TargetTime)
        {
            int i = UnityEngine.Random.Range(0, 100);
            // i runs from 0 to 99. The default 10000 always passes, and a percent of 10 passes for
            // 11 of the 100 values.
            if (i <= m_Percent)
            {
                for (int count = m_SameTimeLaunch; count > 0; --count)
                {
                    int x = 0;
                    int z = 0;
                    int m = UnityEngine.Random.Range(0, 100);
                    // A coin flip picks the sign, and the magnitude runs from 0 to m_Scope - 1.
                    // With scope 30, x falls between -29 and 29, and 0 can come from either
                    // branch.
                    if (m < 50)
                    {
                        x = UnityEngine.Random.Range(0, m_Scope);
                    }
                    else
                    {
                        x = 0 - UnityEngine.Random.Range(0, m_Scope);
                    }
                    int n = UnityEngine.Random.Range(0, 100);
                    if (n < 50)
                    {
                        z = UnityEngine.Random.Range(0, m_Scope);
                    }
                    else
                    {
                        z = 0 - UnityEngine.Random.Range(0, m_Scope);
                    }
                    Vector3 offsetPos = new Vector3(offset.x + x, offset.y, offset.z + z);
                    FlyerManager.singleton().launchFlyer(flyerName, owner, owner.obj, FTPlayerLocal.Instance().obj, offsetPos, rorate);
                }
            }
            m_TargetTime += m_LaunchSpace;
        }
    }

    public override void begin()
    {
        base.begin();
        m_CurrentKeepTime = 0;
        m_TargetTime = m_LaunchSpace;
    }
}
