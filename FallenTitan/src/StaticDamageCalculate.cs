/*
 * Runs a configured hit calculation at each of the skill's hit judgments while active. When the
 * calculation returns true, the target is reported to the skill. Only the client that controls the
 * owner locally may begin it.
 */
using System.Xml;
using UnityEngine;
using FallenTitan;

public class StaticDamageCalculate : SkillPlug
{
    HiteCalculater m_Damage = null;

    public StaticDamageCalculate()
        : base()
	{
		
	}

    public override bool onlySelfControl
    {
        get { return true; }
    }

    public override bool init(Skill skill, XmlElement xmlData)
	{	
        if (!base.init(skill, xmlData)) return false ;
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_JudgeHit, new Skill.delSkillPlugCallBack(onJudgeHit));
        return true;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        // Built from the param element and the owner. Without a param child it stays null, so the
        // plug needs one.
        m_Damage = new HiteCalculater(owner, owner.obj, xmlData);
        return true;
    }
	/// <summary>
	/// 
	/// 判定时刻调用
	/// 
	/// </summary>
	public void onJudgeHit(Character beHit)
	{
        if (!isActive())
            return;

        if (m_Damage.onHit(beHit))
        {
            m_OwnerSkill.hit(beHit);
        }
	}
}
