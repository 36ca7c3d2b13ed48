/// <summary>
/// 物理伤害免疫效果
/// </summary>
class PhysicDamageImmuneEff : BuffEffect
{
    public PhysicDamageImmuneEff() : base()
    {
    }

    /// <summary>
    /// 解析参数
    /// </summary>    
    protected override void parseParam(localItem tableData)
    {
    }

    /// <summary>
    /// 增益效果开始时
    /// </summary>
    public override void onBuffBegin()
    {
        base.onBuffBegin();
        // Defense-side hook, so onDamage sees hits the owner receives.
        m_Owner.addDefenseAdditionalFunc(new Character.DamageAdditionalDel(onDamage));
    }

    /// <summary>
    /// 取消激活时
    /// </summary>
    public override void onBuffEnd()
    {
        // An equal delegate removes the hook added at begin.
        m_Owner.removeDefenseAdditionalFunc(new Character.DamageAdditionalDel(onDamage));

        base.onBuffEnd();
    }

    /// <summary>
    /// 当该角色进行防御，受到伤害时
    /// </summary> 
    public void onDamage(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (beAttack != m_Owner)
        {
            return;
        }

        // Attacks flagged physical are marked invalid; the magic immunity effect tests the same
        // flag the other way round.
        if (attackInfo.postPhysic)
        {
            attackInfo.damageValid = false;
        }
    }
} //! class PhysicDamageImmuneEff : BuffEffect
