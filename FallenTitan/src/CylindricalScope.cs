/*
 * Upright cylinder scope centered on the offset point in the attached object's local space. The
 * character's judge vector, shortened by its radius, must lie within half the height vertically
 * and within m_Radius horizontally.
 */
using System;

using UnityEngine;
using FallenTitan;

public class CylindricalScope : SkillScope
{
    private float m_Radius = 0;
    private float m_Height = 0;

    public CylindricalScope()
    {
    }

    public override bool isInScope(Character ch)
    {
        //不提供scope的形状偏移
        var offsetOrigin = Vector3.zero;
        offsetOrigin += m_Offset;

        //考虑CharacterController的偏移量
        var judgeVector = getJudgeVector(offsetOrigin, ch);

        var verticalDis = Math.Abs(judgeVector.y);
        // m_Height is the full height, so height 4 accepts |y| up to 2 on either side of the
        // offset.
        if (verticalDis > (m_Height / 2))
        {
            return false;
        }

        // Horizontal distance uses only x and z, so the vertical part does not shrink the radius
        // test.
        var horizonVector = new Vector2(judgeVector.x, judgeVector.z);
        var horizonDis = horizonVector.magnitude;
        if (horizonDis > m_Radius)
        {
            return false;
        }
        return true;
    }

    public override bool loadParam(ScopeParam param, GameObject obj)
    {
        if (!base.loadParam(param, obj))
        {
            return false;
        }

        m_Radius = param.m_Radius;
        m_Height = param.m_Height;
        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj, source);
        var source_ = source as CylindricalScope;
        m_Radius = source_.m_Radius;
        m_Height = source_.m_Height;
    }
};
