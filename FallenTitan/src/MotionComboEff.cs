/*
 * With a configured chance, chains a second animation right after a trigger animation on the
 * owner. onBuffBegin registers motionEnd on m_Motion and targetMotionEnd on m_TargetMotion.
 * motionEnd rolls and starts the target motion, setting m_IsComboCache, and targetMotionEnd clears
 * it. update copies the cache into m_IsCombo, so the handlers see a change from the next frame on.
 */
using System;

/// <summary>
/// 动作连接效果
/// </summary>
class MotionComboEff : BuffEffect
{
    RoleMotionType m_Motion;            // 原始动作类型
    RoleMotionType m_TargetMotion;      // 连接的目标动作类型
    bool m_IsComboCache;                // 是否进入技能中
    bool m_IsCombo;
    float m_Time;                       // 技能运行的时间
    int m_Percent = 10000;              //触发的概率

    public MotionComboEff()
        : base()
    {
    }

    /// <summary>
    /// 解析数据
    /// </summary>  
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
       
        // Enum.Parse reads the motion by name and throws on a name the enum lacks.
        m_Motion = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), tableData.getByColumnName("propertyid", "RMT_None"));
        // The default here is 10000, matching the field's initial value.
        m_Percent = Convert.ToInt32(tableData.getByColumnName("trigger_chance", 10000));
        m_TargetMotion = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), tableData.getByColumnName("propertyvalue", "RMT_None")); 
    }

    /// <summary>
    /// 当buff生效时
    /// </summary>   
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        if (m_Percent == 0)
        {
            return;
        }

        // None and Idle are excluded for both motions; in those cases no events are registered.
        if (m_Motion != RoleMotionType.RMT_None &&
            m_Motion != RoleMotionType.RMT_Idle &&
            m_TargetMotion != RoleMotionType.RMT_None &&
            m_TargetMotion != RoleMotionType.RMT_Idle)
        {
            m_Owner.getAnim().addAnimEvent(m_Motion, -2, motionEnd);
            m_Owner.getAnim().addAnimEvent(m_TargetMotion, -1, this.targetMotionEnd);
        }
    } //! public override void onBuffBegin()

    /// <summary>
    /// 每帧更新时
    /// </summary>   
    public override void update()
    {
        base.update();

        if (m_IsCombo != m_IsComboCache)
        {
            m_IsCombo = m_IsComboCache;
        }
    }    

    /// <summary>
    /// 当buff结束时
    /// </summary>
    public override void onBuffEnd()
    {
        m_Owner.getAnim().removeAnimEvent(m_Motion, -2, motionEnd);
        m_Owner.getAnim().removeAnimEvent(m_TargetMotion, -1, this.targetMotionEnd);

        base.onBuffEnd();
    }

    /// <summary>
    /// 当原始技能结束时
    /// </summary>   
    void motionEnd(RoleMotionType motion, float time)
    {
        // While a combo is running, the trigger motion does not start another one.
        if (m_IsCombo)
        {
            return;
        }

        // The roll is in 0..9999, so the default chance of 10000 always passes.
        int value = UnityEngine.Random.Range(0, 10000);

        if (value <= m_Percent)
        {
            // The owner goes back to idle before switching, and the flag is set only if gotoMotion
            // accepts the target motion.
            m_Owner.toIdle();

            if (m_Owner.getAnim().gotoMotion(m_TargetMotion))
            {
                m_IsComboCache = true;
            }
        }
    }

    /// <summary>
    /// 当目标技能结束时
    /// </summary>    
    void targetMotionEnd(RoleMotionType motion, float time)
    {
        if (!m_IsCombo)
        {
            return;
        }

        m_IsComboCache = false;
    }
} //! class MotionComboEff : BuffEffect
