using System.Xml;
using UnityEngine;

/// <summary>
/// Damage whose figures stand in the skill file itself: the param element is read as a
/// NormalHitDamage and each hit is passed on to it.
/// </summary>
public class HiteCalculater
{
    private NormalHitDamage m_Damage = null;

    public HiteCalculater(Character owner, GameObject damager, XmlElement xmlData)
    {
        m_Damage = new NormalHitDamage(owner, damager);
        if (!m_Damage.loadData(xmlData))
        {
            m_Damage = null;
        }
    }

    public bool onHit(Character beHit)
    {
        if (m_Damage == null)
        {
            return false;
        }
        return m_Damage.onHit(beHit, 0);
    }
}
