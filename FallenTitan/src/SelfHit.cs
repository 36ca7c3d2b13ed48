/*
 * Skill plug that reports hits from a SelfHitJudge built around the owner to Skill.judgeHit.
 * loadParam or init creates the judge, and loadParam applies hitSpace and hitCount. begin starts
 * the judge only when the owner is being controlled, Update runs it while the plug is active, and
 * end stops it.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

public class SelfHit : SkillPlug
{
    SelfHitJudge m_HitJudge = null;

    public SelfHit() { }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (false == base.init(skill, xmlData))
        {
            return false;
        }
        if (m_HitJudge == null)
        {
            // Created here when the skill has no param for loadParam, which base.init runs first.
            m_HitJudge = new SelfHitJudge(hitCallBack, owner);
        }

        return true;
    }

    /// <summary>
    /// Runs without base.loadParam, before init's own lines, so it makes the judge it configures.
    /// </summary>
    protected override bool loadParam(XmlElement xmlData)
    {
        if (m_HitJudge == null)
        {
            m_HitJudge = new SelfHitJudge(hitCallBack, owner);
        }
        //加载hit参数
        if (xmlData.HasAttribute("hitSpace"))
        {
            // The judge is changed only when the attribute exists; otherwise it keeps its own hit
            // spacing and count.
            float hitSpace = (float)0.12;
            hitSpace = Convert.ToSingle(xmlData.GetAttribute("hitSpace"));
            m_HitJudge.setHitSpace(hitSpace);
        }
        if (xmlData.HasAttribute("hitCount"))
        {
            int hitCount = 1;
            hitCount = Convert.ToInt32(xmlData.GetAttribute("hitCount"));
            m_HitJudge.setHitCount(hitCount);
        }

        return true;
    }

    void hitCallBack(Character ch)
    {
        // The owning skill turns this into its FM_JudgeHit moment.
        m_OwnerSkill.judgeHit(ch);
    }

    //是否执行中只能自己控制
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    public override void Update()
    {
        base.Update();

        //当前没有激活 直接返回
        if( !isActive() )
        {
            return ;
        }

        //碰撞判断并触发碰撞回调
        m_HitJudge.update();
    }

    public override void begin()
    {
        // For an owner not under control, neither base.begin nor the judge start happens.
        if (!owner.controling)
        {
            return;
        }

        base.begin();

        //需要开始判断一次碰撞（单步）
        m_HitJudge.start();
    }

    protected override void end()
    {
        m_HitJudge.stop();
        base.end();
    }
};
