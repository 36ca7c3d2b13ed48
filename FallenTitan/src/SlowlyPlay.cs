/*
 * Slows game time to 0.2 for a requested period, then restores normal speed and fires an optional
 * callback. update must run every frame to measure the period. destory ends an active slowdown
 * early and fires the callback the same way.
 */
using UnityEngine;

class SlowlyPlay
{
    public delegate void ScaleEndDelegate();

    private float m_KeepTime;
    private float m_CurrentKeepTime;
    private ScaleEndDelegate m_EndDelegate;
    /// <summary>
    /// Time.timeScale applied during a slowdown; it also scales the stored duration.
    /// </summary>
    private readonly float m_SlowScale = 0.2f;
    public SlowlyPlay()
    {
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void update()
    {
        // A zero m_KeepTime means no slowdown is active.
        if (m_KeepTime != 0.0f)
        {
            // Time.deltaTime is already reduced by timeScale, so this counts scaled time.
            m_CurrentKeepTime += Time.deltaTime;
            if (m_CurrentKeepTime >= m_KeepTime)
            {
                m_KeepTime = 0.0f;
                m_CurrentKeepTime = 0.0f;
                Time.timeScale = 1.0f;
                if (m_EndDelegate != null)
                {
                    m_EndDelegate();
                    m_EndDelegate = null;
                }
            }
        }
    }
    /// <summary>
    /// 销毁
    /// </summary>
    public void destory()
    {
        // Ending early still restores the time scale and invokes the callback.
        if (m_KeepTime != 0.0f)
        {
            m_KeepTime = 0.0f;
            m_CurrentKeepTime = 0.0f;
            Time.timeScale = 1.0f;
            if (m_EndDelegate != null)
            {
                m_EndDelegate();
                m_EndDelegate = null;
            }
        }
    }
    /// <summary>
    /// 慢速播放
    /// </summary>
    /// <param name="keepTime">慢速播放时间</param>
    /// <returns>成功返回true,失败返回false</returns>
    public bool slowPlay(float keepTime)
    {
        if (keepTime <= 0.0f)
            return false;
        if (m_KeepTime != 0.0f)
            return false;
        // With keepTime 2, this stores 0.4 scaled seconds, which at 0.2 speed lasts about 2 real
        // seconds.
        m_KeepTime = keepTime * m_SlowScale;
        m_CurrentKeepTime = 0.0f;
        Time.timeScale = m_SlowScale;
        m_EndDelegate = null;
        return true;
    }

    public bool slowPlay(float keepTime, ScaleEndDelegate del)
    {
        // The delegate is set after this call because the inner overload clears it.
        if (!slowPlay(keepTime))
            return false;
        m_EndDelegate = del;
        return true;
    }
}
