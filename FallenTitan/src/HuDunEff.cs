/*
 * Gives the owner a damage-absorbing shield sized from the table, either as a flat amount or as a
 * percent of maximum HP. When the blocker reports it is used up, onBlockerEnd removes this buff.
 * onBuffEnd unregisters the blocker in every case.
 */
using System;

/// <summary>
/// 护盾效果
/// </summary>
class HuDunEff : BuffEffect
{
    private int m_HuDunHp = 0;      /**< 护盾的血量*/

    public HuDunEff() : base()
    {
    }

    /// <summary>
    /// 解析参数
    /// </summary>
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        bool isPercent = false;
        int percentValue = tableData.getByColumnName("propertytype", 0);
        if (percentValue == 0)
        {
            isPercent = false;
        }
        else
        {
            isPercent = true;
        }

        int value = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));

        if (isPercent)
        {
            // m_Owner must be set before parsing. For example, a value of 20 with 3000 max HP
            // gives a 600 shield.
            m_HuDunHp = (int)((value / 100f) * m_Owner.getAttri(FightAttribute.enHP));                      
        }
        else
        {
            m_HuDunHp = value;
        }
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // A zero shield registers no blocker, so the buff stays until it ends some other way.
        if (0 == m_HuDunHp)
            return;

        m_Owner.addDamageBlocker(m_HuDunHp,onBlockerEnd);       
    }

    /// <summary>
    /// 当护盾的效果失效时调用
    /// </summary>
    public void onBlockerEnd()
    {
        m_Owner.removeBuff(m_BuffId);
    }

    public override void onBuffEnd()
    {	
        //! 强行移除
        m_Owner.removeDamageBlocker(onBlockerEnd);      

        base.onBuffEnd();
    }

    /// <summary>
    /// 当护盾失效时
    /// </summary>
    private void onBlockEnd()
    {
        m_Owner.removeBuff(m_BuffId);
    }    
}//! class HuDunEff
