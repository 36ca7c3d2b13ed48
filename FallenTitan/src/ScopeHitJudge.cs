/*
 * Skill plug that reports every character inside a configured shape to its skill. It owns a
 * ScopeJudge whose callback forwards to Skill.judgeHit. It builds the scope from the plug's own
 * XML at load, starts it in begin, runs it each Update and stops it in end.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

public class ScopeHitJudge : SkillPlug
{
    ScopeJudge m_HitJudge;

    public ScopeHitJudge()
    {
        // The judge is created in the constructor so that loadParam can configure it.
        m_HitJudge = new ScopeJudge(hitCallBack);
    }

    //是否执行中只能自己控制
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (false == base.loadParam(xmlData))
        {
            return false;
        }

        //加载hit参数
        if (xmlData.HasAttribute("hitSpace"))
        {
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

        //加载范围
        string scopeName = xmlData.GetAttribute("scopeName");
        // Shape settings come from the plug's own element. The offset is then moved up to the
        // owner's mid-height and forward by half the length, so height 2 and long 4 add (0,1,2). A
        // box scope then adds another half length on its own.
        ScopeParam param = new ScopeParam();
        param.loadXmlParam(xmlData);
        //添加一个角色中间偏移
        param.m_Offset += new Vector3(0, owner.height/2, 0);
        //从角色前方记性射线，所以偏移为等于长度的1/2
        param.m_Offset.z += (param.m_Long / 2);
        //如果长高半径没配置则自动使用默认大小
        if(param.m_Height == 0)
            param.m_Height = owner.height;
        // Zero means unset: height falls back to the owner's height and radius to half of it.
        if(param.m_Radius == 0)
            param.m_Radius = owner.height/2;

        // scopeName must name a SkillScope class; the shape is attached to the owner's object.
        m_HitJudge.setupScope(scopeName, param, owner.obj);

        return true;
    }

    void hitCallBack(Character ch)
    {
        // Forwards to the owning skill, which fires its FM_JudgeHit moment with this character.
        m_OwnerSkill.judgeHit(ch);
    }

    public override void Update()
    {
        base.Update();

        //碰撞判断并触发碰撞回调
        m_HitJudge.update();
    }

    public override void begin()
    {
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
