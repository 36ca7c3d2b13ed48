/*
 * While active, pulls each enemy near the caster toward it every frame. It skips machines,
 * obstacles, and characters in the toilet body state. It also skips enemies beyond m_Radius and
 * those closer than 0.2.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SuctionPlug : SkillPlug
{
    float m_Speed;
    float m_Radius = 1;
	public SuctionPlug():base()
	{
		
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("speed"))
        {
            m_Speed = Convert.ToSingle(xmlData.GetAttribute("speed"));
        }
        else
        {
            // Without speed, m_Speed stays 0 and Update then does nothing.
            Helper.LogError("SuctionPlug error,has not speed config.skill name=" + m_OwnerSkill.skillName);
        }

        if (xmlData.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(xmlData.GetAttribute("radius"));
        }

        return true;
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
            return;
        if (m_Speed == 0)
        {
            return;
        }

        FTCharacterManager.GetManager().foreachCharacter(suctionEveryOne, null);
    }

    void suctionEveryOne(Character ch, System.Object data)
    {
        if (ch.standPoint == owner.standPoint)
        {
            return;
        }
        if (ch.type == CharacterType.CT_Machine || ch.type == CharacterType.CT_Obstacles)
        {
            return;
        }
        //不处理蹲坑的
        if (ch.hasBodyState(BodyState.BS_Toilet))
        {
            return;
        }

        //计算方向
        Vector3 v = owner.pos - ch.pos;
        //不在范围内，返回
        if (v.magnitude > m_Radius)
        {
            return;
        }
        //太近了，不处理
        if (v.magnitude < 0.2f)
            return;

        v = v.normalized;
        // The step per frame is speed times frame time; for example, speed 5 at 0.02 s moves 0.1.
        Vector3 off = v * m_Speed * Time.deltaTime;
        // The world-space step is turned into the target's local axes before translate. Its y is
        // then zeroed, so only the local horizontal part is applied.
        off = ch.obj.transform.InverseTransformDirection(off);

        off.y = 0;
        ch.translate(off);
    }

    public override void begin()
    {
        base.begin();
    }

    protected override void end()
    {
        base.end();
    }
}
