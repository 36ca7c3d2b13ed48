/*
 * Adds a damage bonus to the owner's hits on targets that carry any buff from a listed set.
 * parseParam builds m_StructList from a comma-separated id column. onDamage is hooked into
 * outgoing damage between onBuffBegin and onBuffEnd and checks the target against that list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 对拥有特定buff的敌人造成伤害时 造成伤害变化的效果
/// </summary>
class SpecialBuffDamageEff : BuffEffect
{
    /// <summary>
    /// 伤害变化百分比
    /// </summary>
    private int m_DamageChangePer;
    /// <summary>
    /// 特殊状态的列表
    /// </summary>
    private List<int> m_StructList = new List<int>();
    public SpecialBuffDamageEff() : base()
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

        string strIdList = tableData.getByColumnName("propertyid", "0");

        // For example, "11,0,11,12" yields [11, 12], because zeros and repeats are skipped. The
        // default "0" gives an empty list.
        string[] tempIdList = strIdList.Split(new string[] { ","}, StringSplitOptions.None);

        foreach (string tempId in tempIdList)
        {
            int buffId = Convert.ToInt32(tempId);
            if (0 == buffId)
            {
                continue;
            }

            if (m_StructList.Contains(buffId))
            {
                continue;
            }

            m_StructList.Add(buffId);
        }

        m_DamageChangePer = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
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

        // Each listed buff found on the target adds the bonus once. With [11, 12] both present and
        // 20 per match, percentAddation grows by 40.
        foreach (int buffId in m_StructList)
        {
            if (beAttack.hasBuffEff(buffId))
            {
                attackInfo.percentAddation += m_DamageChangePer;
            }
        }
    }
} //! class SpecialBuffDamageEff : BuffEffect
