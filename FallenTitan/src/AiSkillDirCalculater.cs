using UnityEngine;

/// <summary>
/// Works out which way an AI skill is cast. Subclasses are created by the name the AI config gives
/// and return a zero vector when they find no direction.
/// </summary>
abstract class AiSkillDirCalculater
{
    protected Character m_Owner = null;

    public void init(Character owner)
    {
        m_Owner = owner;
    }

    public abstract Vector3 getDir(Character target);
}
