/*
 * Adds bonus damage when the owner hits a target at or below a configured HP percent. It does this
 * by hooking onDamage into the owner's outgoing damage pipeline between onBuffBegin and onBuffEnd.
 */
using System;

/// <summary>
/// 对低血量敌人增加伤害效果，即拥有该buff的角色殴打小于比例血量的敌人时，会造成额外伤害
/// </summary>
class LowHpMoreDamageEff : BuffEffect
{
    /// <summary>
    /// 最大血量百分比
    /// </summary>
    private int m_MaxHpPercent;
    /// <summary>
    /// 额外增加的伤害比例
    /// </summary>
    private int m_AdditionalDamage;

    public LowHpMoreDamageEff() : base()
    {
    }

    /// <summary>
    /// 增益效果开始时
    /// </summary>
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

        m_MaxHpPercent = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_AdditionalDamage = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
    }

    /// <summary>
    /// 取消激活时
    /// </summary>
    public override void onBuffEnd()
    {
        m_Owner.removeDamageAdditionalFunc(new Character.DamageAdditionalDel(onDamage));

        base.onBuffEnd();
    }

    /// <summary>
    /// 当该角色进行攻击时
    /// </summary>    
    public void onDamage(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (attacker != m_Owner)
        {
            return;
        }

        // Float division avoids integer truncation. A target with 250 of 1000 HP gives 25, which
        // passes a threshold of 30.
        float hpPercent = (((float)beAttack.hp) / beAttack.getAttri(FightAttribute.enHP)) * 100;

        if (hpPercent <= m_MaxHpPercent)
        {
            // The bonus is added rather than assigned, so it stacks with other bonuses already on
            // the attack.
            attackInfo.percentAddation += m_AdditionalDamage;
        }
    }    
} //! class LowHpMoreDamageEff : BuffEffect
