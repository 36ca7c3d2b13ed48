/*
 * Raises the owner's outgoing damage through a damage callback. A hit counts only when the owner
 * is the attacker, the skill filter in propertyid passes, the outcome matches propertytype and the
 * trigger_chance roll out of 10000 succeeds. A hit that passes adds propertyvalue to
 * percentAddation.
 */
using UnityEngine;

class DamageAdditionEff : BuffEffect
{
    int m_Percent;
    int m_SkillId;
    DamageType m_DamageType;
    /// <summary>
    /// Out of 10000. It is 0 when the column is missing, which then passes only on a roll of 0.
    /// </summary>
    int m_TriggerChance;
    public DamageAdditionEff()
    {
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_SkillId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_Percent = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_DamageType =(DamageType)(tableData.getByColumnName("propertytype", 0));
        m_TriggerChance = tableData.getByColumnName("trigger_chance", 0);
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addDamageAdditionalFunc(onDamage);
    }

    public override void onBuffEnd()
    {
        m_Owner.removeDamageAdditionalFunc(onDamage);
        base.onBuffEnd();
    }

    /// <summary>
    /// Called for every damage computation that goes through the owner's list, so checking the
    /// attacker is the first step.
    /// </summary>
    public void onDamage(Character attacker,Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (attacker != m_Owner)
        {
            return;
        }
        // The same rule as BuffEffect.isFillAttackType: 0 means any skill, a positive id means
        // that exact skill, and -1 or -2 mean normal or non-normal attacks.
        if (m_SkillId != 0)
        {
            if (m_SkillId > 0)
            {
                if (attackInfo.skillId != m_SkillId)
                {
                    return;
                }
            }
            else
            {
                // The empty branches let the hit pass, and only the last else rejects it. A skill
                // id of -3 or below therefore rejects every hit.
                if (m_SkillId == -1 && SkillManager.isSkillIdNormalAttack(attackInfo.skillId))
                {
                }
                else if (m_SkillId == -2 && !SkillManager.isSkillIdNormalAttack(attackInfo.skillId))
                {
                }
                else
                {
                    return;
                }
            }
        }

        if (!fillDamageType(attackInfo))
        {
            return;
        }

        // A chance of 10000 or more skips the roll, so the bonus always applies.
        if (m_TriggerChance < 10000)
        {
            // The roll runs from 0 to 9999, and a chance of 3000 passes for rolls up to 3000,
            // which is 3001 out of 10000.
            int roll = UnityEngine.Random.Range(0, 10000);
            if (roll > m_TriggerChance)
            {
                return;
            }
        }

        // With +=, bonuses from several effects add together.
        attackInfo.percentAddation += m_Percent;
    }

    /// <summary>
    /// Matches BuffEffect.isFillDamageType. DT_Physic and DT_Magic return false, so an effect set
    /// to them never applies.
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
