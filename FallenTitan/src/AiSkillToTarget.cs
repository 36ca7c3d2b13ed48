using UnityEngine;

/// <summary>
/// 对当前目标使用技能
/// </summary>
class AiSkillToTarget : AiSkillDirCalculater
{
    public AiSkillToTarget()
    {

    }
    /// <summary>
    /// Returns the vector from the owner to its target, or zero without a target.
    /// </summary>
    public override Vector3 getDir(Character target)
    {
        if (target == null)
        {
            return Vector3.zero;
        }
        return target.pos - m_Owner.pos;
    }
}
