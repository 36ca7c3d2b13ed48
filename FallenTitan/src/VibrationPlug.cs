/*
 * On begin, plays the named screen vibration, then ends straight away. The name is VibrationSmall
 * unless vibName sets another, and the vibration plays only when the caster is the local player.
 */
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

class VibrationPlug : SkillPlug
{
    string m_VibName = "VibrationSmall";
	public VibrationPlug():base()
	{
		
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("vibName"))
        {
            m_VibName = xmlData.GetAttribute("vibName");
        }

        return true;
    }

    public override void begin()
    {
        base.begin();

        if (owner == FTPlayerLocal.Instance())
        {
            //引导震动
            ScreenVibrotion.singleton().SceneVibration(m_VibName);
        }
        
        end();
    }
}
