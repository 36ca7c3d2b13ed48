/// <summary>
/// 魔法伤害免疫效果
/// </summary>
class MagicDamageImmuneEff : BuffEffect
{    
    public MagicDamageImmuneEff() : base()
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
        // Registered on the defense side, so onDamage runs on hits the owner receives.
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

        // Any attack that is not flagged physical is marked invalid when it lands on the owner.
        if (!attackInfo.postPhysic)
        {
            attackInfo.damageValid = false;
        }
    }
} //! class MagicDamageImmuneEff : BuffEffect
