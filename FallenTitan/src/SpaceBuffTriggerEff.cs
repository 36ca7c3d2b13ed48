/*
 * Every m_SpaceTime seconds, rolls a chance to give the owner another buff. onBuffBegin arms the
 * timer so the first roll happens on the first update. update adds frame time and calls
 * judgeBuffTrigger each time an interval passes.
 */
using System;
using UnityEngine;

/// <summary>
/// 每隔一段时间会触发一个概率判断，成功则触发一个Buff增益或者减益计算
/// </summary>
class SpaceBuffTriggerEff : BuffEffect
{
    private float m_SpaceTime;                  /**< 触发的间隔时间 单位秒*/
    private int m_Percent;                      /**< 触发的概率 万分比*/
    private int m_AddBuffId;                    /**< 触发后增加的buff的id*/
    private float m_BuffKeepTime;               /**< 触发后增加的buff的持续时间*/

    private float m_CurrentSpace = -1;          /**< 累计的时间*/

    public SpaceBuffTriggerEff()
        : base()
    {
    }

    /// <summary>
    /// 解析数据
    /// </summary>   
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        // stime is in seconds; a value of 0 makes a roll on every update.
        m_SpaceTime = tableData.getByColumnName("stime", 0);
        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_AddBuffId = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_BuffKeepTime = tableData.getByColumnName("keep_time", 0f);
    }

    /// <summary>
    /// 当buff开始生效时
    /// </summary>   
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        m_CurrentSpace = m_SpaceTime;
    }

    /// <summary>
    /// 当buff失效后 
    /// </summary>
    public override void onBuffEnd()
    {
        base.onBuffEnd();
    }

    /// <summary>
    /// 每帧更新时
    /// </summary>
    public override void update()
    {
        base.update();

        // -1 means the timer has not been armed yet.
        if (m_CurrentSpace != -1)
        {
            m_CurrentSpace += Time.deltaTime;

            if (m_CurrentSpace >= m_SpaceTime)
            {
                judgeBuffTrigger();

                m_CurrentSpace = 0;
            }
        }
    }

    /// <summary>
    /// 判断是否触发
    /// </summary>
    private void judgeBuffTrigger()
    {
        if (m_AddBuffId == 0)
        {
            return;
        }

        // No roll is made while the owner already has the buff.
        if (m_Owner.hasBuff(m_AddBuffId))
        {
            return;
        }

        int value = UnityEngine.Random.Range(0, 10000);

        // The chance goes through Character.buffPercent for the owner. If it is left unchanged,
        // 3000 succeeds on rolls 0..3000.
        int realPercent = Character.buffPercent(m_AddBuffId, m_Percent, m_Owner);

        if (value > realPercent)
        {
            return;
        }

        m_Owner.addBuff(m_AddBuffId, m_BuffKeepTime);
    }
} //! class SpaceBuffTriggerEff : BuffEffect
