/*
 * Base class for all buff effects. The owner of the buff calls init once to store the owner, the
 * emitter and the ids, and init then lets the subclass read its own table row through parseParam.
 * After that the lifecycle runs through onBuffBegin, update and onBuffEnd, which do nothing here
 * and are overridden by each effect. The static helpers filter attacks by skill and by hit
 * outcome, and enable gates effects that are meant only for a character under control.
 */
using UnityEngine;
using FallenTitan;

internal class BuffEffect
{
    protected int m_BuffId;
    int m_EffId;
    protected Character m_Owner;
    protected Character m_Emitter;
    /// <summary>
    /// When true, enable reports the effect as active only while the owner is controlling.
    /// </summary>
    public bool m_ControlOnly = true;

    protected BuffEffect()
    {
    }

    /// <summary>
    /// DT_Dodge is 2 and DT_Crit is 3, following DT_Block. DT_Magic is 12, following DT_Physic.
    /// </summary>
    public enum DamageType
    {
        DT_All = 0,
        DT_Block = 1,
        DT_Dodge,
        DT_Crit,
        DT_Physic = 11,
        DT_Magic,
    }

#region Public

    /// <summary>
    /// Tells whether a hit matches the outcome type: DT_All always matches, and Block, Crit and
    /// Dodge match their post flag.
    /// </summary>
    public static bool isFillDamageType(postAttack attackInfo, DamageType damageType)
    {
        bool trigger = true;
        switch (damageType)
        {
            case DamageType.DT_All:
                return true;
            case DamageType.DT_Block:
                return attackInfo.postBlock == trigger;
            case DamageType.DT_Crit:
                return attackInfo.postCritical == trigger;
            case DamageType.DT_Dodge:
                return attackInfo.postDodge == trigger;
        }
        // DT_Physic, DT_Magic and any other value match nothing.
        return false;
    }

    /// <summary>
    /// Filter on skill id. 0 accepts any skill and a positive id accepts only that skill. -1
    /// accepts only normal attacks and -2 only skills that are not normal attacks. Any other
    /// negative value accepts nothing, so (-1, a normal attack id) gives true and (-3, any id)
    /// gives false.
    /// </summary>
    public static bool isFillAttackType(int paramId,int attackSkillId)
    {
        if(paramId == 0)
        {
            return true;
        }
        if(paramId > 0)
        {
            if(attackSkillId != paramId)
            {
                return false;
            }
            return true;
        }
        if (paramId == -1 && SkillManager.isSkillIdNormalAttack(attackSkillId))
        {
            return true;
        }
        if (paramId == -2 && !SkillManager.isSkillIdNormalAttack(attackSkillId))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// parseParam is called last, so subclass parsing can already read m_Owner, m_Emitter and
    /// m_BuffId.
    /// </summary>
    public void init(int id, int buffId, Character owner, localItem data, bool controlOnly, Character emitter)
    {
        m_EffId = id;
        m_Owner = owner;
        m_Emitter = emitter;
        m_BuffId = buffId;
        m_ControlOnly = controlOnly;
        parseParam(data);
    }

    public int id { get { return m_EffId; } }

    protected virtual void parseParam(localItem tableData)
    {
    }

    public virtual void onBuffBegin()
    {

    }
    public virtual void update()
    {
    }

    public virtual void onBuffEnd()
    {
    }

    #endregion


    /// <summary>
    /// True when the effect is not limited to controlling, or when the owner is controlling now.
    /// </summary>
    public bool enable
    {
        get
        {
            if (!m_ControlOnly)
            {
                return true;
            }
            if (m_Owner.controling)
            {
                return true;
            }
            return false;
        }
    }
}
