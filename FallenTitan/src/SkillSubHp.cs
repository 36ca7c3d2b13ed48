/*
 * Takes HP from an enemy target at each hit judgment of the owning skill, while the plug is active
 * and the caster is controlled locally. A dodge roll can cancel the loss; it is based on the
 * caster's hit and level and the target's dodge and level. Otherwise beAttack receives a negative
 * baseDamage: either a fixed amount or a percent of the target's enHP attribute.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SkillSubHp : SkillPlug
{
    int m_subValue = 0;
    int m_subPercent = 0;
	public SkillSubHp():base()
	{
		
	}
	
	public override
	bool init( Skill skill ,XmlElement xmlData )
	{	
        if (!base.init(skill, xmlData))return false;
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_JudgeHit,new Skill.delSkillPlugCallBack(onJudgeHit));        
        return true;
	}

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("SubValue"))
            m_subValue = Convert.ToInt32(xmlData.GetAttribute("SubValue"));
        if (xmlData.HasAttribute("SubPercent"))
            m_subPercent = Convert.ToInt32(xmlData.GetAttribute("SubPercent"));
        return true;
    }

	/// <summary>
	/// 判定时刻调用
	/// </summary>
	public void onJudgeHit(Character beHit)
	{
        if (!isActive())
            return;
		//必须是自己的引导生命缩减
		if(!owner.controling)return;

        if (beHit.isUnmatched()) return;
		//不是敌人不处理
		if(beHit.standPoint == owner.standPoint)return;

        postAttack damage = new postAttack();
        //闪避处理
        float nHit = owner.getAttri(FightAttribute.enHit);
        float nHitRate = nHit / (134.45f * owner.lv + 336.13f);
        float nDodge = beHit.getAttri(FightAttribute.enDodge);
        float mDodgeRate = 0.93f * nDodge / (nDodge + 125.41f * beHit.lv + 313.51f);
        // The chance is capped at 0.8. Example: a level 1 caster with enHit 235.29 gets nHitRate
        // 235.29 / 470.58 = 0.5, so against enDodge 0 the total is 0.5.
        float totalDodgeRate = System.Math.Min(System.Math.Max(0f, 1 - nHitRate) + mDodgeRate, 0.8f);
        if (randPercent(totalDodgeRate))
        {
            // A dodged judgment still reaches beAttack, flagged with postDodge and zero damage.
            damage.postDodge = true;
            damage.baseDamage = 0;
        }
        else
        {
            // A non-zero SubValue takes precedence over SubPercent.
            if (m_subValue != 0)
            {
                damage.baseDamage = -m_subValue;
            }
            else
            {
                // Example: enHP 2000 and SubPercent 5 give 100, which is sent as -100.
                int add = (int)((float)beHit.getAttri(FightAttribute.enHP) * m_subPercent / 100);
                damage.baseDamage = -add;
            }
        }

        beHit.beAttack(owner, damage, owner.obj);
	}

    /// <summary>
    /// 随机闪避概率
    /// </summary>
    static bool randPercent(float rate)
    {
        // Float Random.Range includes both ends, so a rate of 0 still returns true when the draw
        // is exactly 0.
        float random = UnityEngine.Random.Range(0f, 1f);
        if (random <= rate)
        {
            return true;
        }
        return false;
    }
}
