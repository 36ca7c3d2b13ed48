/*
 * Finds the nearest character whose standPoint differs from the owner's and returns the direction
 * pointing from it to the owner, so the skill is aimed away. It returns zero when no such
 * character exists, which AiSkill treats as keeping the current facing.
 */
using UnityEngine;
using FallenTitan;

/// <summary>
/// 对当前最近的敌对对象使用技能
/// </summary>
class AiSkillBackNearly : AiSkillDirCalculater
{
    private Character m_ResultCh = null;
    public AiSkillBackNearly()
    {

    }
    public override Vector3 getDir( Character target )
    {
        m_ResultCh = null;
		FTCharacterManager.GetManager().foreachCharacter(getNearlyEnemy, null);
		if (m_ResultCh == null)
        {
            return Vector3.zero;
        }
        return m_Owner.pos - m_ResultCh.pos;
    }
    private void getNearlyEnemy(Character ch, object data)
    {
        if (m_Owner == ch)
        {
            return;
        }
        // Characters on the owner's side are skipped.
        if (m_Owner.standPoint == ch.standPoint)
        {
            return;
        }
        if (m_ResultCh == null)
        {
            m_ResultCh = ch;
            return;
        }
        float oldDis = (m_ResultCh.pos - m_Owner.pos).magnitude;
        float newDis = (ch.pos - m_Owner.pos).magnitude;
        if (newDis < oldDis)
        {
            m_ResultCh = ch;
        }
    }
}
