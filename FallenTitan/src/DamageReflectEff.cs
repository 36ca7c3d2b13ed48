/*
 * Reflects part of the harm its owner takes back onto the attacker. onBuffBegin hooks onDamage
 * into the owner's defense pipeline, and onBuffEnd unhooks it. Each hit on the owner passes its
 * final damage to onattackReflect, which sends a scaled copy to the attacker as a new attack with
 * no source.
 */
using System;

/// <summary>
/// 受到伤害反击效果
/// </summary>
class DamageReflectEff : BuffEffect
{
    private int m_ReflectPercent = 0;       /**< 反射的最大伤害的百分比*/

    public DamageReflectEff() : base()
    {       
    }

    /// <summary>
    /// 注册监听受到攻击的伤害
    /// </summary>
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        m_Owner.addDefenseAdditionalFunc(new Character.DamageAdditionalDel(onDamage));
    }

    /// <summary>
    /// 受到攻击的伤害时
    /// </summary>    
    public void onDamage(Character attacker, Character beattacker, ref FallenTitan.postAttack attackinfo)
    {
        if (beattacker != m_Owner)
        {
            return;
        }

        onattackReflect(attacker, attackinfo.finalDamage);
    }

    /// <summary>
    /// 反击给另外一个角色
    /// </summary>    
    private void onattackReflect(Character attacker, int damage)
    {
        // Positive values are healing and are not reflected. With finalDamage -205 and 30 percent,
        // baseDamage is -205*30/100 = -61, because integer division truncates toward zero.
        if (damage > 0)
        {
            return;          
        }

        FallenTitan.postAttack attackinfo = new FallenTitan.postAttack();
        attackinfo.hitMotion = CharacterCommand.CC_None;
        attackinfo.baseDamage = damage * m_ReflectPercent / 100;        

        attacker.beAttack(null, attackinfo, null);
    }

    /// <summary>
    /// 解析参数
    /// </summary>   
    protected override void parseParam(localItem data)
    {
        base.parseParam(data);

        string strvalue = data.getByColumnName("propertyvalue", string.Empty);
        // A negative percent is clamped to 0, which turns every reflection into zero damage.
        m_ReflectPercent = Convert.ToInt32(strvalue);
        
        if (m_ReflectPercent < 0)
        {
            m_ReflectPercent = 0;
        }
    }

    public override void onBuffEnd()
    {
        base.onBuffEnd();

        // A new delegate over the same method and target compares equal, so this removes the one
        // added in onBuffBegin.
        m_Owner.removeDefenseAdditionalFunc(new Character.DamageAdditionalDel(onDamage));
    }
} //! class DamageReflectEff : BuffEffect
