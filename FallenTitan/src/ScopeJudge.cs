/*
 * HitJudge variant whose hits are the characters a SkillScope reports as inside. setupScope
 * creates the scope by type name and loads its parameters. The copy constructor builds a new scope
 * of the source's runtime type and clones it onto another object. getHitRole tests all characters
 * while the judge is active, and stop stops the scope before the base judge.
 */
using System.Collections.Generic;

using UnityEngine;

using FallenTitan;

/************************************************************************/
/* 范围判断                                                             */
/************************************************************************/
class ScopeJudge : HitJudge
{
    //攻击范围
    SkillScope m_Scope = null;

    public ScopeJudge(HitDelegate hitDelegate)
        : base(hitDelegate)
    {
    }

    public ScopeJudge(HitDelegate hitDelegate, GameObject attachObj, ScopeJudge source)
        : base(hitDelegate, source)
    {
        // The source scope's runtime type name recreates the same shape class; clone then copies
        // its parameters onto attachObj.
        m_Scope = Helper.createObjectByString(source.m_Scope.GetType().ToString()) as SkillScope;
        m_Scope.clone(attachObj, source.m_Scope);
    }

    public bool setupScope(string scopeName, ScopeParam scopeParam, GameObject attachObj)
    {
        // Returns false when the name does not produce a SkillScope.
        m_Scope = Helper.createObjectByString(scopeName) as SkillScope;
        if (m_Scope == null)
        {
            return false;
        }

        m_Scope.loadParam(scopeParam, attachObj);

        return true;
    }

    //表现为射线碰撞检测，其实内部是对目标和范围形状数据进行自己计算的
    protected override void getHitRole(List<Character> chs)
    {
        //没开启范围判断，不需要判断
        if (!m_IsActive)
        {
            return;
        }

        FTCharacterManager.GetManager().foreachCharacter(
            delegate(Character ch, object userData)
            {
                //判断对象是否在范围判断中
                if (m_Scope.isInScope(ch))
                {
                    //判断结果返回
                    var resChs = userData as List<Character>;
                    // userData is the chs list passed below, so hits are appended to the caller's
                    // list.
                    resChs.Add(ch);
                }
            },
            chs
        );
    }

    //关闭射线判断
    public override void stop()
    {
        if (m_Scope != null)
        {
            m_Scope.stop();
        }

        base.stop();
    }
};
