using System.Xml;
using UnityEngine;

/// <summary>
/// Base of the damage a hit deals. It holds the attacker and the object that struck, and accepts a
/// hit only on a living, attackable character of another side; subclasses work out the figures.
/// </summary>
public abstract class HitDamage
{
    protected Character m_Owner = null;
    protected GameObject m_Damager = null;

    public HitDamage(Character owner, GameObject damager)
    {
        m_Owner = owner;
        m_Damager = damager;
    }

    public virtual bool loadData(XmlElement data)
    {
        return data != null;
    }

    public virtual bool loadData(Type_Skill_Attribute data, localItem impactData)
    {
        return data != null;
    }

    public virtual bool onHit(Character beHit, int skillId)
    {
        if (beHit == null || m_Owner == null)
        {
            return false;
        }
        if (beHit.pIsDie || beHit.isUnmatched())
        {
            return false;
        }
        return beHit.standPoint != m_Owner.standPoint;
    }
}
