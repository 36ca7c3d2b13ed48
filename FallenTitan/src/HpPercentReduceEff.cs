/*
 * Drains a percent of the owner's maximum HP at a fixed interval while the buff lasts. It uses the
 * same armed-timer scheme as the healing variant: onBuffBegin arms m_CurrentSpace, update fires
 * exeHpChange when an interval passes, and onBuffEnd resets the timer to the -1 sentinel.
 */
using System;
using UnityEngine;

/// <summary>
/// 降低百分生命的伤害数值效果
/// </summary>
class HpPercentReduceEff : BuffEffect
{
    private uint m_Percent = 1;     /**< 每次伤害总生命值的多少 生命值的百分比，大于0*/
    private float m_SpaceTime = 0.8f;  /**< 每次掉血的间隔时间*/
    private float m_CurrentSpace = -1;        /**< 当前的时间累计*/

    public HpPercentReduceEff()
        : base()
    {
    }

    /// <summary>
    /// 当buff开始时
    /// </summary>  
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // Starting at a full interval makes the first tick land on the first update.
        m_CurrentSpace = m_SpaceTime;      
    }

    /// <summary>
    /// 当更新时
    /// </summary>    
    public override void update()
    {
        base.update();

        if (m_CurrentSpace != -1)
        {
            m_CurrentSpace += Time.deltaTime;

            if (m_CurrentSpace >= m_SpaceTime)
            {
                m_CurrentSpace = 0;

                exeHpChange();
            }
        }
    }

    /// <summary>
    /// 解析数据
    /// </summary>    
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_SpaceTime = tableData.getByColumnName("stime", 0f);     
        // The absolute value keeps the percent positive; the sign is applied when the attack is
        // built.
        m_Percent = (uint)Math.Abs(Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0")));
    }

    /// <summary>
    /// 执行掉血
    /// </summary>    
    private void exeHpChange()
    {
        if (m_Percent == 0)
        {
            return;
        }

        // For example, max HP 5000 at 2 percent gives 100, which is sent as baseDamage -100 so
        // that it harms the owner.
        uint reduceValue = (uint)(m_Owner.getAttri(FightAttribute.enHP) * m_Percent) / 100;

        FallenTitan.postAttack postevent = new FallenTitan.postAttack();
        postevent.hitMotion = CharacterCommand.CC_None;
        postevent.baseDamage = -(int)reduceValue;

        m_Owner.beAttack(null, postevent, null);
    }

    public override void onBuffEnd()
    {
        m_CurrentSpace = -1;
        base.onBuffEnd();
    }
} //! class HpPercentReduceEff : BuffEffect
