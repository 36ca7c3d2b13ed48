/*
 * Forces a hit outcome flag (critical, block or dodge) onto the owner's damaging attacks,
 * optionally for one skill only. It works through an outgoing damage hook registered in
 * onBuffBegin and removed in onBuffEnd.
 */
using System;

/// <summary>
/// 对技能伤害附加特殊属性的效果
/// </summary>
class SkillSpacialDamageEff : BuffEffect
{
    private int m_SkillId = 0;      /**< 特殊的技能id*/
    private DamageType m_SpacialType = DamageType.DT_All;      /**< 特殊处理的类型*/
    
    public SkillSpacialDamageEff() : base()
    {
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        m_Owner.addDamageAdditionalFunc(new Character.DamageAdditionalDel(onDamage));
    }

    /// <summary>
    /// 解析数据
    /// </summary>  
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        
        m_SkillId = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        int spacialType = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));

        // The integer is cast unchecked, so table values name DamageType members by number.
        m_SpacialType = (DamageType)spacialType;
    }

    public override void onBuffEnd()
    {
        m_Owner.removeDamageAdditionalFunc(new Character.DamageAdditionalDel(onDamage));

        base.onBuffEnd();
    }

    public void onDamage(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        // DT_All means there is no outcome to force, so the hook does nothing.
        if (m_SpacialType == DamageType.DT_All)
        {
            return;
        }

        if (attacker != m_Owner)
        {
            return;
        }

        // A skill id of 0 accepts every skill.
        if (m_SkillId != 0)
        {
            if (attackInfo.skillId != m_SkillId)
            {
                return;
            }
        } //! if(m_SkillId != 0)

        // Only negative final damage, which is harm here, gets a flag; zero and healing are left
        // alone.
        if (attackInfo.finalDamage >= 0)
        {
            return;
        }

        // Any other type value leaves the attack unchanged. The flags are only ever set here,
        // never cleared.
        switch (m_SpacialType)
        {
            case DamageType.DT_Crit:
                {
                    attackInfo.postCritical = true;
                    break;
                }
            case DamageType.DT_Block:
                {
                    attackInfo.postBlock = true;
                    break;
                }
            case DamageType.DT_Dodge:
                {
                    attackInfo.postDodge = true;
                    break;
                }
        } //! switch(m_SpacialType)        
    }
} //! class SkillSpacialDamageEff : BuffEffect
