/*
 * Lowers the damage the owner takes through a defense callback. For each hit on the owner whose
 * outcome matches propertytype, it subtracts propertyvalue from the hit's percentAddation.
 */
using UnityEngine;
class DamageBreakEff : BuffEffect
{
    int m_Percent;
    DamageType m_DamageType;

    public DamageBreakEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_DamageType = (DamageType)(tableData.getByColumnName("propertytype", 0));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        // Registers as a defense callback, not a damage callback, so it runs on the owner's
        // defense list.
        m_Owner.addDefenseAdditionalFunc(onBeattack);
    }

    public override void onBuffEnd()
    {
        m_Owner.removeDefenseAdditionalFunc(onBeattack);
        base.onBuffEnd();
    }

    /// <summary>
    /// Returns unless the owner is the one hit.
    /// </summary>
    public void onBeattack(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (beAttack != m_Owner)
        {
            return;
        }
        if (!fillDamageType(attackInfo))
        {
            return;
        }
        // This subtracts while DamageAdditionEff adds, so a +20 from the attacker and -15 from
        // here leave +5 once both have run.
        attackInfo.percentAddation -= m_Percent;
    }

    /// <summary>
    /// The same outcome filter as BuffEffect.isFillDamageType: Physic, Magic or unknown types never
    /// match.
    /// </summary>
    bool fillDamageType(FallenTitan.postAttack attackInfo)
    {
        bool trigger = true;
        switch (m_DamageType)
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
        return false;
    }
}
