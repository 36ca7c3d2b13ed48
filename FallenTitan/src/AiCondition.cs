/*
 * Condition checks that an AI uses to decide whether something holds, each reading its limits from
 * XML attributes in init and testing them in isEstablished against the AI owner and sometimes its
 * target. Some compare the owner or target directly, by edge gap, HP or the pet's owner. Others
 * scan every character through FTCharacterManager.foreachCharacter, with a callback that sets a
 * member flag or counter which isEstablished resets first, so each call overwrites the last
 * result. Event-based checks register an event id on the owner's AI in init and later read the
 * events cached for that id. A matching standPoint marks the own side and a different one marks an
 * enemy.
 */
using System;
using System.Xml;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

/// <summary>
/// Base condition: init reads nothing and isEstablished returns false, so a subclass that does not
/// override it never passes.
/// </summary>
class AiConditionBase
{
    protected AiConditionBase()
    {

    }
    public virtual void init(XmlElement data, Character owner)
    {

    }
    public virtual bool isEstablished(Character aiOwner, Character target)
    {
        return false;
    }
}
//距离条件
class AiDistanceCondition : AiConditionBase
{
    private float m_MaxDis = 0;
    private float m_MinDis = 0;
    public AiDistanceCondition()
    {

    }
    public AiDistanceCondition(float max, float min)
    {
        m_MaxDis = max;
        m_MinDis = min;
    }
    /// <summary>
    /// Both bounds are read without HasAttribute checks, unlike most conditions below, so the XML
    /// must supply both.
    /// </summary>
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        m_MaxDis = Convert.ToSingle(data.GetAttribute("maxDis"));
        m_MinDis = Convert.ToSingle(data.GetAttribute("minDis"));
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (target == null)
        {
            return false;
        }
        // Gap between the two bodies' edges: centres 5 apart with radii 1 and 0.5 give 3.5.
        // Overlapping bodies clamp to 0, so a minDis of 0 includes touching characters.
        Vector3 vDis = aiOwner.pos - target.pos;
        float dis = vDis.magnitude - aiOwner.radius - target.radius;
        if (dis < 0)
        {
            dis = 0;
        }
        // The range is inclusive at both ends.
        if (dis >= m_MinDis && dis <= m_MaxDis)
        {
            return true;
        }
        return false;
    }
}
//最近距离条件
class AiRoundEnemyDis : AiConditionBase
{
    /// <summary>
    /// Written by isLvInScope during a scan and reset by isEstablished before each one.
    /// </summary>
    private bool m_IsFind = false;
    private float m_MaxDis = 0;
    private float m_MinDis = 0;
    public AiRoundEnemyDis()
    {

    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        // Values are parsed as floats, so a fractional distance in XML is accepted. A missing
        // attribute leaves the bound at 0.
        if (data.HasAttribute("maxDis"))
        {
            m_MaxDis = Convert.ToSingle(data.GetAttribute("maxDis"));
        }
        
        if (data.HasAttribute("minDis"))
        {
            m_MinDis = Convert.ToSingle(data.GetAttribute("minDis"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        // The callback only ever sets the flag to true, so it must be cleared before each scan.
        m_IsFind = false;
        // The owner is passed as user data so the callback can compare each visited character with
        // it.
        FTCharacterManager.GetManager().foreachCharacter(isLvInScope, aiOwner);
        return m_IsFind;
    }
    private void isLvInScope(Character ch, object userData)
    {
        // After the first match the remaining characters are still visited but ignored.
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;
        // Characters on the owner's side are skipped, and so is the owner itself, because it
        // shares its own standPoint.
        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        Vector3 vDis = me.pos - ch.pos;
        // Same edge gap as AiDistanceCondition. With neither attribute set the range is 0..0,
        // which matches only touching or overlapping enemies.
        float dis = vDis.magnitude - me.radius - ch.radius;
        if (dis < 0)
        {
            dis = 0;
        }
        if (dis >= m_MinDis && dis <= m_MaxDis)
        {
            m_IsFind = true;
        }
    }
}


//自己hp条件
class AiHpCondition : AiConditionBase
{
    private int m_MaxPercent = 0;
    private int m_MinPercent = 0;
    public AiHpCondition()
    {

    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        // These are percentages of the enHP attribute, not absolute HP, and both attributes are
        // required.
        m_MaxPercent = Convert.ToInt32(data.GetAttribute("maxHp"));
        m_MinPercent = Convert.ToInt32(data.GetAttribute("minHp"));        
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        // For example, hp 30 with enHP 120 gives 25, which passes for minHp 20 and maxHp 50. The
        // float division keeps fractions, so 24.9 fails a minHp of 25.
        float hpPercent = (float)aiOwner.hp / (float)aiOwner.getAttri(FightAttribute.enHP) * 100;
        if (hpPercent >= m_MinPercent && hpPercent <= m_MaxPercent)
        {
            return true;
        }
        return false;
    }
}
//同伴死亡
class AiTeammateDie : AiConditionBase
{
    private float m_Radius = 10f;
    public AiTeammateDie()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
        // Without this registration RoleDie events never reach the owner's cache, and getEventData
        // would find nothing.
        owner.ai.registerEvent(EventId.RoleDie);
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> events = null;
        // Fills events with the RoleDie events gathered since the cache was last cleared. It
        // returns false when none arrived in that window.
        bool isFind = aiOwner.ai.getEventData(EventId.RoleDie, ref events);
        if (!isFind)
        {
            return false;
        }
        // One qualifying event in the window is enough. The owner's own death, if reported, passes
        // both checks.
        for (int i = 0, count = events.Count; i != count; ++i)
        {
            EventBase ce = events[i];
            Character die = ce.ch;
            //必须是同伴死亡
            if (die.standPoint != aiOwner.standPoint)
            {
                continue;
            }
            if (die == null || aiOwner == null)
            {
                continue;
            }
            // Distance here runs from centre to centre, with no radii taken off as
            // AiDistanceCondition does.
            Vector3 offset = die.pos - aiOwner.pos;
            //不在范围内
            if (offset.magnitude > m_Radius)
            {
                continue;
            }
            return true;
        }
        return false;
    }
}
//敌人死亡
class AiEnemyDie : AiConditionBase
{
    private float m_Radius = 10f;
    public AiEnemyDie()
    {
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
        // AiTeammateDie registers the same id. registerEvent ignores repeats, so both conditions
        // can share one subscription.
        owner.ai.registerEvent(EventId.RoleDie);
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> events = null;
        bool isFind = aiOwner.ai.getEventData(EventId.RoleDie, ref events);
        if (!isFind)
        {
            return false;
        }
        for (int i = 0, count = events.Count; i != count; ++i)
        {
            EventBase ce = events[i];
            Character die = ce.ch;
            //必须是敌人死亡
            if (die.standPoint == aiOwner.standPoint)
            {
                continue;
            }
            Vector3 offset = die.pos - aiOwner.pos;
            //不在范围内
            if (offset.magnitude > m_Radius)
            {
                continue;
            }
            return true;
        }
        return false;
    }
}
//敌人等级范围
class AiEnemyLvCondition : AiConditionBase
{
    private int m_MaxLv = 0;
    private int m_MinLv = 0;
    private float m_Radius = 10f;

    private bool m_IsFind = false;
    public AiEnemyLvCondition()
    {
        
    }
    /// <summary>
    /// A missing maxLv or minLv stays 0, so with neither set only level-0 enemies match.
    /// </summary>
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("maxLv"))
        {
            m_MaxLv = Convert.ToInt32(data.GetAttribute("maxLv"));
        }
        if (data.HasAttribute("minLv"))
        {
            m_MinLv = Convert.ToInt32(data.GetAttribute("minLv"));
        }
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(isLvInScope, aiOwner);
        return m_IsFind;
    }
    private void isLvInScope(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;
        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        // Enemies farther than the radius from centre to centre are ignored.
        if ((ch.pos - me.pos).magnitude > m_Radius)
        {
            return;
        }
        if (ch.lv >= m_MinLv && ch.lv <= m_MaxLv)
        {
            m_IsFind = true;
        }
    }
}
//同伴复活
class AiTeammateRelive : AiConditionBase
{
    private float m_Radius = 10f;
    public AiTeammateRelive()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
        // Reads RoleRelive events in the same way AiTeammateDie reads deaths, but for characters
        // on the owner's side.
        owner.ai.registerEvent(EventId.RoleRelive);
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> events = null;
        bool isFind = aiOwner.ai.getEventData(EventId.RoleRelive, ref events);
        if (!isFind)
        {
            return false;
        }
        for (int i = 0, count = events.Count; i != count; ++i)
        {
            EventBase ce = events[i];
            Character die = ce.ch;
            //必须是同伴复活
            if (die.standPoint != aiOwner.standPoint)
            {
                continue;
            }
            Vector3 offset = die.pos - aiOwner.pos;
            //不在范围内
            if (offset.magnitude > m_Radius)
            {
                continue;
            }
            return true;
        }
        return false;
    }
}
//敌人复活
class AiEnemyRelive : AiConditionBase
{
    private float m_Radius = 10f;
    public AiEnemyRelive()
    {

    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
        // Same event source as AiTeammateRelive. Only characters whose standPoint differs from the
        // owner's count.
        owner.ai.registerEvent(EventId.RoleRelive);
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> events = null;
        bool isFind = aiOwner.ai.getEventData(EventId.RoleRelive, ref events);
        if (!isFind)
        {
            return false;
        }
        for (int i = 0, count = events.Count; i != count; ++i)
        {
            EventBase ce = events[i];
            Character die = ce.ch;
            //必须是敌人复活
            if (die.standPoint == aiOwner.standPoint)
            {
                continue;
            }
            Vector3 offset = die.pos - aiOwner.pos;
            //不在范围内
            if (offset.magnitude > m_Radius)
            {
                continue;
            }
            return true;
        }
        return false;
    }
}
//团队人数
class AiTeamCount : AiConditionBase
{
    /// <summary>
    /// With neither count attribute set, max 0 is below min 9999, so isEstablished fails at once.
    /// Setting only minCount 0 gives the range 0..0, which passes only when no teammate is near.
    /// </summary>
    private int m_MaxCount = 0;
    private int m_MinCount = 9999;
    private float m_Radius = 10f;

    private int m_Count = 0;

    public AiTeamCount()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToInt32(data.GetAttribute("maxCount"));
        }
        if (data.HasAttribute("minCount"))
        {
            m_MinCount = Convert.ToInt32(data.GetAttribute("minCount"));
        }
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (m_MaxCount < m_MinCount)
        {
            return false;
        }

        // For example, minCount 2 and maxCount 4 with three teammates within 10 gives m_Count 3,
        // so the check passes.
        m_Count = 0;
        FTCharacterManager.GetManager().foreachCharacter(teamCount, aiOwner);
        if (m_Count >= m_MinCount && m_Count <= m_MaxCount)
            return true;
        return false;
    }
    private void teamCount( Character ch, object userData )
    {
        Character me = userData as Character;
        // The owner shares its own standPoint, so it is excluded explicitly and only other
        // teammates are counted.
        if (me == ch)
        {
            return;
        }
        if (ch.standPoint != me.standPoint)
        {
            return;
        }
        if ((ch.pos - me.pos).magnitude > m_Radius)
        {
            return;
        }
        m_Count++;
    }
}
//敌人人数
class AiEnemyCount : AiConditionBase
{
    private int m_MaxCount = 0;
    private int m_MinCount = 9999;
    private float m_Radius = 10f;

    private int m_Count = 0;

    public AiEnemyCount()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToInt32(data.GetAttribute("maxCount"));
        }
        if (data.HasAttribute("minCount"))
        {
            m_MinCount = Convert.ToInt32(data.GetAttribute("minCount"));
        }
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (m_MaxCount < m_MinCount)
        {
            return false;
        }


        m_Count = 0;
        FTCharacterManager.GetManager().foreachCharacter(teamCount, aiOwner);        
        if (m_Count >= m_MinCount && m_Count <= m_MaxCount)
            return true;
        return false;
    }
    private void teamCount(Character ch, object userData)
    {
        Character me = userData as Character;       
        // The side test alone already excludes the owner, since it has its own standPoint.
        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        if ((ch.pos - me.pos).magnitude > m_Radius)
        {
            return;
        }
        m_Count++;
    }
}
//敌人hp
class AiEnemyHp : AiConditionBase
{
    private int m_MaxHp = 0;
    private int m_MinHp = 0;
	private float m_Radius = 10f;
    
    private bool m_IsFind = false;
    public AiEnemyHp()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("maxHp"))
        {
            m_MaxHp = Convert.ToInt32(data.GetAttribute("maxHp"));
        }
        if (data.HasAttribute("minHp"))
        {
            m_MinHp = Convert.ToInt32(data.GetAttribute("minHp"));
        }
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(isHpInScope, aiOwner);
        return m_IsFind;
    }
    private void isHpInScope(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;
        
        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        Vector3 offset = ch.pos - me.pos;
        if (offset.magnitude > m_Radius)
        {
            return;
        }
        // The percentage is truncated to an int: 199 of 200 gives 99, so maxHp 99 still matches a
        // nearly full enemy. With no attributes the range 0..0 matches enemies below 1 percent.
        int hpPercent = (int)((float)ch.hp / (float)ch.getAttri(FightAttribute.enHP) * 100);
        if (hpPercent >= m_MinHp && hpPercent <= m_MaxHp)
        {
            m_IsFind = true;
        }
    }
}
//有敌人攻击
class AiEnemyAttack : AiConditionBase
{
	private float m_Radius = 10f;
    
    private bool m_IsFind = false;
    public AiEnemyAttack()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(isInAttack, aiOwner);
        return m_IsFind;
    }
    void isInAttack(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;

        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        Vector3 offset = ch.pos - me.pos;
        //不在范围内
        if (offset.magnitude > m_Radius)
        {
            return;
        }
        // Only enemies within the radius have their current motion checked.
        RoleMotionType mt = ch.currentMotion();
        // Attack motions are the enum values strictly between RMT_AttackStart and RMT_AttackEnd, so
        // both markers are left out.
        if (mt > RoleMotionType.RMT_AttackStart && mt < RoleMotionType.RMT_AttackEnd)
        {
            m_IsFind = true;
        }
    }
}
//有敌人使用技能
class AiEnemyUseSkill : AiConditionBase
{
	private float m_Radius = 10f;
    
    private bool m_IsFind = false;
    public AiEnemyUseSkill()
    {
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(isInSkill, aiOwner);
        return m_IsFind;
    }
    void isInSkill(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;
        if (ch.standPoint == me.standPoint)
        {
            return;
        }
        Vector3 offset = ch.pos - me.pos;
        //不在范围内
        if (offset.magnitude > m_Radius)
        {
            return;
        }
        RoleMotionType mt = ch.currentMotion();
        // Skill motions are the values strictly between RMT_SkillStart and RMT_SkillEnd.
        if (mt > RoleMotionType.RMT_SkillStart && mt < RoleMotionType.RMT_SkillEnd)
        {
            m_IsFind = true;
        }
    }
}
//同伴使用技能
class AiTeamUseSkill : AiConditionBase
{
    private float m_Radius = 10f;
    
    private bool m_IsFind = false;
    public AiTeamUseSkill()
    {        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(data.GetAttribute("radius"));
        }
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        m_IsFind = false;
        FTCharacterManager.GetManager().foreachCharacter(isInSkill, aiOwner);
        return m_IsFind;
    }
    void isInSkill(Character ch, object userData)
    {
        if (m_IsFind)
        {
            return;
        }
        Character me = userData as Character;
        
        // The owner is on its own side, so its own skill motion also satisfies this check.
        if (ch.standPoint != me.standPoint)
        {
            return;
        }
        Vector3 offset = ch.pos - me.pos;
        //不在范围内
        if (offset.magnitude > m_Radius)
        {
            return;
        }
        RoleMotionType mt = ch.currentMotion();
        if (mt > RoleMotionType.RMT_SkillStart && mt < RoleMotionType.RMT_SkillEnd)
        {
            m_IsFind = true;
        }
    }
}
//自己受伤
class AiSelfHurt : AiConditionBase
{
    /// <summary>
    /// The defaults 0..100 let any loss pass when the XML gives no bounds.
    /// </summary>
    private int m_MinPercent = 0;
    private int m_MaxPercent = 100;
    public AiSelfHurt()
    {        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        if (data.HasAttribute("maxHp"))
        {
            m_MaxPercent = Convert.ToInt32(data.GetAttribute("maxHp"));
        }
        if (data.HasAttribute("minHp"))
        {
            m_MinPercent = Convert.ToInt32(data.GetAttribute("minHp"));
        }
        // HP changes reach the owner's AI event cache only after this registration.
        owner.ai.registerEvent(EventId.HpChange);
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        List<EventBase> events = null;
        bool find = aiOwner.ai.getEventData(EventId.HpChange, ref events);
        if (!find)
        {
            return false;
        }

        for (int i = 0, count = events.Count; i != count; ++i)
        {
            CharacterIntEvent ci = events[i] as CharacterIntEvent;

            // Events for other characters are skipped. Field i is read as the signed HP change,
            // with a negative value meaning a loss.
            if (ci.ch != aiOwner)
            {
                continue;
            }
            // Only the first event for the owner in the window decides the result: a gain or a
            // zero change returns false even if a later event was a loss.
            if (ci.i >= 0) //不是损失血
            {
                return false;
            }
            // The loss is measured against max HP: a change of -250 with enHP 1000 gives 25. A
            // loss greater than max HP is capped at 100.
            int hpPercent = (int)((float)Math.Abs(ci.i) / (float)ci.ch.getAttri(FightAttribute.enHP) * 100);
            if (hpPercent > 100)
            {
                hpPercent = 100;
            }
            if (hpPercent >= m_MinPercent && hpPercent <= m_MaxPercent)
            {
                return true;
            }
            return false;
        }
        return false;
    }
    
}
/// <summary>
/// Passes for any non-null target, unless the owner is a player whose looked-up skill id is not
/// among its skills.
/// </summary>
class AiUseSkillCondition : AiConditionBase
{
    private AiStateType     m_AiState;
    private int             m_SkillId = 0;
    public AiUseSkillCondition()
    {
        
    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        // The state attribute is required, and Enum.Parse throws on a name that is not in
        // AiStateType.
        m_AiState = (AiStateType)Enum.Parse(typeof(AiStateType), data.GetAttribute("state"));
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (target == null)
        {
            return false;
        }
        // The skill id is looked up on the first evaluation and retried while it stays 0.
        // Non-player owners never set it, so they pass whenever a target exists.
        if (m_SkillId == 0)
        {
            setupSkillId(aiOwner);
        }
        if (m_SkillId != 0 && aiOwner.type == CharacterType.CT_Player && !aiOwner.hasSkill(m_SkillId))
        {
            return false;
        }
        return true;
    }
    void setupSkillId(Character ch)
    {
        if (ch.type == CharacterType.CT_Player)
        {
            Player py = ch as Player;
            StringBuilder skillSql = new StringBuilder();
            // The state value is cast to CharacterCommand, and that command's name is matched
            // against skillaction together with the player's profession.
            skillSql.AppendFormat("select id from type_skill where skillaction='{0}' and profession={1}", ((CharacterCommand)m_AiState).ToString(), (int)py.profession);
            localItem skillItem = null;
            m_SkillId = Helper.readLocalTableToInt(skillSql.ToString(), ref skillItem, "id");
        }
    }
}
//宝宝和主人的距离是否在指定的范围
class AiPetAndOwerScope : AiConditionBase
{
	private float m_minDis;		//距离下限
	private float m_maxDis;		//距离上限

	public AiPetAndOwerScope()
	{

	}
	public override void init(XmlElement data, Character owner)
	{
		base.init(data, owner);		
		m_minDis = System.Convert.ToSingle(data.GetAttribute("minDis"));
		m_maxDis = System.Convert.ToSingle(data.GetAttribute("maxDis"));
	}
	public override bool isEstablished( Character aiOwner, Character target )
	{
		if( aiOwner == null )
		{
			return false;
		}
		// Only pets with a known owner can pass. Every other character type returns false.
		if( aiOwner.type != CharacterType.CT_Pet )
		{
			return false;
		}
		Pet pet = aiOwner as Pet;
		if( pet.owner == null )
		{
			return false;
		}
		Vector3 offset = pet.owner.pos - pet.pos;
		// Distance runs from centre to centre and the range is inclusive at both ends.
		if( offset.magnitude > m_maxDis || offset.magnitude < m_minDis )
		{
			return false;
		}
		return true;
	}
}

//宝宝在主人血量范围内
class AiPetOwerBlood : AiConditionBase
{
    private int m_minHp;
    private int m_maxHp;

    public AiPetOwerBlood()
    {

    }
    public override void init(XmlElement data, Character owner)
    {
        base.init(data, owner);
        m_minHp = System.Convert.ToInt32(data.GetAttribute("minHp"));
        m_maxHp = System.Convert.ToInt32(data.GetAttribute("maxHp"));        
    }
    public override bool isEstablished(Character aiOwner, Character target)
    {
        if (aiOwner == null)
        {
            return false;
        }
        if (aiOwner.type != CharacterType.CT_Pet)
        {
            return false;
        }
        Pet pet = aiOwner as Pet;
        if (pet.owner == null)
        {
            return false;
        }
        // Compares the owner's absolute hp, not a percentage as AiHpCondition does.
        if (pet.owner.hp > m_maxHp || pet.owner.hp < m_minHp)
        {
            return false;
        }
        
        return true;
    }
}
