/*
 * When its owner completes an attack, rolls a chance to put a configured buff on the character
 * that was hit. onBuffBegin subscribes onAttackCom to AttackComplete events, and onBuffEnd
 * unsubscribes it. Each event must come from the owner, match the optional skill filter and pass
 * the hit-outcome check in fillDamageType before the roll is made.
 */
using System;

/// <summary>
/// 对敌方增加效果
/// </summary>
class DamageToEnemyBuff : BuffEffect
{
    //! 增加的buff的id，作用对象在fatherBuff中定义
    private int m_AdditionalBuff = 0;
    //! 发动攻击时，成功发动伤害的概率
    private int m_Percent = 0;
    //! 增加的buff的持续时间
    private float m_KeepTime = 0f;
    //! 触发对方buff增加的技能 ，如果为0 则是任意技能
    private int m_SkillId = 0;
    //! 特殊判断类型
    private DamageType m_DamageType = DamageType.DT_All;
    
    public DamageToEnemyBuff() : base()
    {
    }

    /// <summary>
    /// 解析参数
    /// </summary>        
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_AdditionalBuff = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        // trigger_chance is in ten-thousandths and is compared against a roll in 0..9999.
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_KeepTime = tableData.getByColumnName("keep_time", 0);
        m_SkillId = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_DamageType = (DamageType)tableData.getByColumnName("propertytype", 0);
    }

    /// <summary>
    /// 注册攻击完成,获取到是否使用技能
    /// </summary>    
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        ClientEvent.singleton().registerEvent(EventId.AttackComplete, new ClientEvent.EventDelegate(onAttackCom), m_Owner);
    }

    /// <summary>
    /// 反注册攻击完成，获取到是否使用技能
    /// </summary>   
    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, new ClientEvent.EventDelegate(onAttackCom));

        base.onBuffEnd();
    }

    private void onAttackCom(EventId eveId, EventBase data)
    {
        if (data.ch != m_Owner)
        {
            return;
        }

        DamageEvent de = data as DamageEvent;

        if (m_SkillId != 0 && de.attackInfo.skillId != m_SkillId)
        {
            return;
        }

        if (!fillDamageType(de.attackInfo))
        {
            return;
        }

        // Range with int bounds excludes 10000, so a chance of 2500 succeeds on rolls 0..2500,
        // about one time in four.
        int random = UnityEngine.Random.Range(0, 10000);

        Character targetCh = de.otherCh;

        // The base chance goes through Character.buffPercent together with the target, so the
        // value compared can differ from m_Percent.
        int buffAddPercent = Character.buffPercent(m_AdditionalBuff, m_Percent, targetCh);

        if (random <= buffAddPercent)
        {
            // The buff goes on the character that was hit, not on the owner.
            targetCh.addBuff(m_AdditionalBuff,m_KeepTime);
        }
    }


    /// <summary>
    /// 判断是否通过传过来的伤害类型
    /// </summary>    
    private bool fillDamageType(FallenTitan.postAttack attackInfo)
    {
        // ret is always true, so each case only tests that the matching outcome flag is set.
        // DT_All passes every hit, and any other type falls through to false.
        bool ret = true;

        switch (m_DamageType)
        {
            case DamageType.DT_All:
                {
                    return true;
                } //!DamageType.DT_All
            case DamageType.DT_Block:
                {
                    return attackInfo.postBlock == ret;                    
                } //! DamageType.DT_Block
            case DamageType.DT_Crit:
                {
                    return attackInfo.postCritical == ret;                   
                } //! DamageType.DT_Crit
            case DamageType.DT_Dodge:
                {
                    return attackInfo.postDodge == ret;                    
                } //! DamageType.DT_Dodge
        } //! switch (m_DamageType)

        return false;
    } //! private bool fillDamageType(FallenTitan.postAttack attackInfo)
} //! class DamageToEnemyBuff : BuffEffect
