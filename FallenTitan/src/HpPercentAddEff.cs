/*
 * Heals its owner by a fixed percent of maximum HP at a fixed interval while the buff lasts.
 * onBuffBegin arms the timer, update adds frame time and calls exeHpChange whenever an interval
 * elapses, and onBuffEnd disarms the timer.
 */
using System;
using UnityEngine;

/// <summary>
/// 按总生命百分比周期性恢复生命的效果
/// </summary>
class HpPercentAddEff : BuffEffect
{
    private uint m_Percent = 1;     /**< 每次恢复总生命值的多少 生命值的百分比，大于0*/
    private float m_SpaceTime = 0.8f;  /**< 每次加血的间隔时间*/
    private float m_CurrentSpace = -1;        /**< 当前的时间累计*/

    public HpPercentAddEff()
        : base()
    { 
    }

    /// <summary>
    /// 解析数据
    /// </summary>  
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_SpaceTime = tableData.getByColumnName("stime", 0f);    
        // Math.Abs turns a negative table value into a positive percent, so this effect only ever
        // heals.
        m_Percent = (uint)Math.Abs(Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0")));
    }

    /// <summary>
    /// 当buff开始时
    /// </summary>   
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // Starting at a full interval makes the first heal fire on the first update.
        m_CurrentSpace = m_SpaceTime;
    }

    /// <summary>
    /// 当更新时
    /// </summary>   
    public override void update()
    {
        base.update();

        // -1 marks the timer as disarmed, both before begin and after end.
        if (m_CurrentSpace != -1)
        {
            m_CurrentSpace += Time.deltaTime;

            if (m_CurrentSpace >= m_SpaceTime)
            {
                m_CurrentSpace = 0;

                exeHpChange();
            }
        } //! if (m_CurrentSpace != -1)
    }

    /// <summary>
    /// 执行加血
    /// </summary>  
    private void exeHpChange()
    {
        if (m_Percent == 0)
        {
            return;
        }

        // Widened to long before multiplying. For example, max HP 5000 at 3 percent gives
        // 5000*3/100 = 150.
        uint addValue = (uint)((long)m_Owner.getAttri(FightAttribute.enHP) * m_Percent / 100);
        
        FallenTitan.postAttack postevent = new FallenTitan.postAttack();
        postevent.hitMotion = CharacterCommand.CC_None;
        // A positive baseDamage passed through beAttack with no attacker restores HP.
        postevent.baseDamage = (int)addValue;

        m_Owner.beAttack(null, postevent, null);
    }

    public override void onBuffEnd()
    {
        m_CurrentSpace = -1;
        base.onBuffEnd();
    }
} //! class HpPercentAddEff : BuffEffect
