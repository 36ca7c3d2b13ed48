/*
 * Grows the owner's model toward a target scale and shrinks it back over the last second of the
 * configured time. onBuffBegin records the starting scale, and update steers the scale each frame
 * from the time left in m_KeepTime. onBuffEnd restores the recorded scale.
 */
using UnityEngine;

/// <summary>
/// 改变模型的体积，Buff结束时改变回原来的大小
/// </summary>
class ModelScaleEff : BuffEffect
{
    private float m_Scale;          // 原体积倍数
    private float m_PreScale;       // 之前缩放大量
    private float m_KeepTime;       // 体积放大持续的时间
    private float m_LastTime;
    private float m_ScaleTime = 1;  //每次改变的时间周期

    public ModelScaleEff()
        : base()
    {
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_PreScale = m_Owner.scale;
        m_LastTime = Time.realtimeSinceStartup;
    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_Scale = (float)System.Convert.ToDouble(tableData.getByColumnName("propertyid", string.Empty));
        m_KeepTime = (float)System.Convert.ToDouble(tableData.getByColumnName("propertyvalue", string.Empty));     
    }

    /// <summary>
    /// 每帧检测
    /// </summary>    
    public override void update()
    {
        //变大
        if (m_KeepTime > 1f)
        {
            if (m_Owner.scale < m_Scale)
            {
                // Closes a fraction of the gap each frame. A scale of 1 heading for 2 with
                // deltaTime 0.1 becomes 1.1, then 1.19.
                m_Owner.scale += (m_Scale - m_Owner.scale) * Time.deltaTime;
            }
        } //! if (m_KeepTime > 1f)
        



        //变小
        m_KeepTime -= Time.deltaTime;
        if (m_KeepTime < 1f && m_KeepTime > 0)
        {

            if (m_Owner.scale > m_PreScale)
            {
                // Shrinks at twice the total growth per second, so the way back takes about half a
                // second. The result is clamped at the starting scale.
                float nextScale = m_Owner.scale - (m_Scale - m_PreScale) * Time.deltaTime * 2;

                if (nextScale < (m_PreScale))
                {
                    m_Owner.scale = m_PreScale;
                    return;
                }

                m_Owner.scale = nextScale;
            }
        } //!  if (m_KeepTime < 1f && m_KeepTime > 0)
    } //!  public override void update()

    public override void onBuffEnd()
    {
        base.onBuffEnd();
        m_Owner.scale = m_PreScale;
    }
} //! class ModelScaleEff : BuffEffect
