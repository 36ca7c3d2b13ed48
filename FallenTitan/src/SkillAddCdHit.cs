/*
 * Sends a SkillAddCd client event at each hit judgment of the owning skill. It does so only while
 * the plug is active, the judged target is the local player, and that target is on a different
 * side from the caster.
 */
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SkillAddCdHit : SkillPlug
{
	
	
	public SkillAddCdHit():base()
	{
		
	}
	
	public override
	bool init( Skill skill ,XmlElement xmlData )
	{	
        if (!base.init(skill, xmlData))return false;
        // onJudgeHit is driven by the skill's hit-judgment callback, so begin keeps the base
        // behaviour.
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_JudgeHit,new Skill.delSkillPlugCallBack(onJudgeHit));        
        return true;
	}
	/// <summary>
	/// 
	/// 判定时刻调用
	/// 
	/// </summary>
	public void onJudgeHit(Character beHit)
	{
		if(!isActive())return;
		if(beHit != FTPlayerLocal.Instance())return;		
		//不是敌人不处理
		if(beHit.standPoint == owner.standPoint)return;
		ClientEvent.singleton().sendEvent(EventId.SkillAddCd,null);		
	}
}
