/*
 * Sends a SkillAddCd client event when the plug begins, but only if the skill's owner is on a
 * different side from the local player and within m_scope of it. A scope of 0 removes the range
 * limit. The plug is not ended here, so it closes through the base timer or when the skill ends.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SkillAddCdAll : SkillPlug
{
	float m_scope = 0;
	
	public SkillAddCdAll():base()
	{
		
	}
	
	public override
	bool init( Skill skill ,XmlElement xmlData )
	{	
        if (!base.init(skill, xmlData))return false;
        
        return true;
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("Scope"))
            m_scope = Convert.ToInt32(xmlData.GetAttribute("Scope"));
        return true;
    }
	public override
	void begin()
	{
		base.begin();
		
		if(owner.standPoint !=FTPlayerLocal.Instance().standPoint && isInScope())
		{
			ClientEvent.singleton().sendEvent(EventId.SkillAddCd,null);
		}
	}
	
	bool isInScope()
	{
		if(m_scope == 0)return true;
		
		float distance = (FTPlayerLocal.Instance().pos - owner.pos).magnitude;
		if(distance<=m_scope)return true;
		
		return false;
	}
}
