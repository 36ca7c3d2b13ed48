/*
 * Describes one possible follow-up motion for a role: candidate motion types, a skill name, two
 * change values, cache settings, and buff and skill conditions. fillCondition tests the conditions
 * against a character, and motionType picks one candidate at random.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using FallenTitan;
public class RoleNextMotion
{
    private List<RoleMotionType> m_Type = new List<RoleMotionType>();
    private float m_ChangeAbelL = 0.0f;
    private float m_ChangeAbelR = 0.0f;
    private bool m_IsCacheChange = false;
    /// <summary>
    /// Stays -1 only until the constructor assigns the given cache time.
    /// </summary>
    private float m_CacheTime = -1;
    private string m_SkillName = string.Empty;
    private int m_NeedBuff = 0;
    private int m_WithoutBuff = 0;
    private int m_NeedSkill = 0;
    private int m_WithoutSkill = 0;

    /// <summary>
    /// The type list is stored by reference, so later changes the caller makes to it show up in
    /// motionType and isMotion.
    /// </summary>
    public RoleNextMotion(CharacterCommand command, List<RoleMotionType> type, string skillName, float changeAbelL, float changeAbelR, bool cacheChange, float cacheTime,int needBuff, int withouBuff,int needSkill,int withoutSkill)
    {
        m_Type = type;
        m_ChangeAbelL = changeAbelL;
        m_ChangeAbelR = changeAbelR;
        m_IsCacheChange = cacheChange;
        m_CacheTime = cacheTime;

        m_NeedBuff = needBuff;
        m_WithoutBuff = withouBuff;
        m_SkillName = skillName;
        m_NeedSkill = needSkill;
        m_WithoutSkill = withoutSkill;
    }

    public float changeAbelL()
    {
        return m_ChangeAbelL;
    }

    public float changeAbelR()
    {
        return m_ChangeAbelR;
    }

    /// <summary>
    /// Random.Range with int arguments excludes the maximum, so the index falls in 0 to Count-1;
    /// with three types, each has an equal chance. An empty list gives RMT_None.
    /// </summary>
    public RoleMotionType motionType()
    {
        if (m_Type.Count == 0)
        {
            return RoleMotionType.RMT_None;
        }

        int motionIndex = UnityEngine.Random.Range(0, m_Type.Count);

        return m_Type[motionIndex];
    }

    public String skill
    {
        get
        {
            return m_SkillName;
        }
    }

    public bool isCache
    {
        get
        {
            return m_IsCacheChange;
        }
    }

    public bool isMotion()
    {
        if (m_Type == null || m_Type.Count == 0)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// An id of 0 turns its check off, and every check that is on must pass. Example: needBuff 5
    /// and the other three 0 passes only if the character has buff 5.
    /// </summary>
    public bool fillCondition(Character ch)
    {

        if (m_NeedBuff != 0 && ch.hasBuff(m_NeedBuff) == false)
        {
            return false;
        }

        if (m_WithoutBuff != 0 && ch.hasBuff(m_WithoutBuff) == true)
        {
            return false;
        }

        if (m_NeedSkill != 0 && ch.hasSkill(m_NeedSkill) == false)
        {
            return false;
        }

        if (m_WithoutSkill != 0 && ch.hasSkill(m_WithoutSkill) == true)
        {
            return false;
        }

        return true;
    }

    public float cacheTime
    {
        get
        {
            return m_CacheTime;
        }
    }
}
