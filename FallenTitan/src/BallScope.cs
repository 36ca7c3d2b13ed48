/*
 * Sphere-shaped skill scope. A character is inside when the vector from the offset point to its
 * center, measured in the attached object's local space and shortened by its radius, is no longer
 * than m_Radius.
 */
using UnityEngine;
using FallenTitan;

public class BallScope : SkillScope
{
    private float m_Radius = 0;

    public BallScope()
    {
    }

    public override bool isInScope(Character ch)
    {
        //不提供scope的形状偏移
        var offsetOrigin = Vector3.zero;
        offsetOrigin += m_Offset;

        //考虑CharacterController的偏移量
        var judgeVector = getJudgeVector(offsetOrigin, ch);


        // Example: radius 3 and a target center 4 ahead with radius 1.5 give a length of 2.5, so
        // the target is hit.
        if (judgeVector.magnitude <= m_Radius)
        {
            return true;
        }
        return false;
    }

    public override bool loadParam(ScopeParam param, GameObject obj)
    {
        if (!base.loadParam(param, obj))
        {
            return false;
        }

        m_Radius = param.m_Radius;
        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj, source);
        var source_ = source as BallScope;
        m_Radius = source_.m_Radius;
    }
};
