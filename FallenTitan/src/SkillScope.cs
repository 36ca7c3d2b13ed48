/*
 * Base shape for skill hit scopes. loadParam records the attached object and the local offset,
 * clone copies the offset onto a new attached object, and isInScope answers false unless a
 * subclass overrides it. getJudgeVector gives subclasses the vector from the offset point to a
 * character.
 */
using UnityEngine;
using FallenTitan;

/************************************************************************/
/* 技能的范围描述，
 * 支持任意形状的范围，
 * 范围的初始化依附于某物，默认不加参数是Owner的攻击面范围，
 * 提供范围开启后判断一个对象是否在攻击范围内，
 * 提供范围停止方法
 */
/************************************************************************/
public class SkillScope
{
    //依附的物体
    protected GameObject m_AttachObj = null;

    //相对于依附物体的偏移
    protected Vector3 m_Offset = Vector3.zero;

    public SkillScope()
    {
    }

    //判断某对象是否在范围内
    public virtual bool isInScope(Character ch)
    {
        return false;
    }

    //加载相关参数
    public virtual bool loadParam(ScopeParam param, GameObject obj)
    {
        m_AttachObj = obj;
        m_Offset = param.m_Offset;
        return true;
    }

    //获得对象的偏移向量
    protected Vector3 getJudgeVector(Vector3 offsetOrigin, Character toCh)
    {
        //转换后用偏移点直接进行计算，这样MonsterIDX表的偏移设置就可以统一了
        var toLocalPos = m_AttachObj.transform.InverseTransformPoint(toCh.center);

        // The local space includes the attached object's rotation and scale. The vector is then
        // shortened by the character's radius, so a center 5 ahead with radius 1 gives length 4 in
        // the same direction.
        var judgeVector = toLocalPos - offsetOrigin; //在本地坐标系的向量
        //在判断小怪受击时需要扣除小怪本身的碰撞半径
        toLocalPos = judgeVector.normalized * (judgeVector.magnitude - toCh.radius);

        return toLocalPos;
    }

    //停止使用
    public virtual void stop()
    {
    }

    //克隆自身
    public virtual void clone(GameObject attachObj, SkillScope source)
    {
        m_AttachObj = attachObj;
        m_Offset = source.m_Offset;
    }
};
