/*
 * Finds the nearest other character on the owner's side and returns the direction from the owner
 * toward it. It returns zero when no teammate exists, so AiSkill keeps the current facing.
 */
using UnityEngine;
using FallenTitan;

/// <summary>
/// 对当前附近的队友使用技能
/// </summary>
class AiSkillToNearlyTeamate : AiSkillDirCalculater
{
    private Character m_ResultCh = null;
    public AiSkillToNearlyTeamate()
    {

    }
    public override Vector3 getDir(Character target)
    {
        m_ResultCh = null;
		FTCharacterManager.GetManager().foreachCharacter(getNearlyEnemy, null);
		if (m_ResultCh == null)
        {
            return Vector3.zero;
        }
        return m_ResultCh.pos - m_Owner.pos;
    }
    private void getNearlyEnemy(Character ch, object data)
    {
        if ( m_Owner == ch )
        {
            return;
        }
        // Characters on other sides are skipped.
        if ( m_Owner.standPoint != ch.standPoint )
        {
            return;
        }
        if ( m_ResultCh == null )
        {
            m_ResultCh = ch;
            return;
        }
        float oldDis = (m_ResultCh.pos - m_Owner.pos).magnitude;
        float newDis = (ch.pos - m_Owner.pos).magnitude;
        if ( newDis < oldDis )
        {
            m_ResultCh = ch;
        }
    }
}
