using UnityEngine;

/// <summary>
/// A one-shot timer counted in game time. Once started, each Update adds the frame's time; when the
/// interval is reached the timer stops and fires tick. Restart counts the interval again from zero.
/// </summary>
public class Timer
{
    public delegate void EventHandler();

    public event EventHandler tick;

    private float m_interval;
    private float m_elapsed = 0f;
    private bool m_running = false;

    public Timer(float interval)
    {
        m_interval = interval;
    }

    public void Start()
    {
        m_running = true;
    }

    public void Stop()
    {
        m_running = false;
    }

    public void ResetTime()
    {
        m_elapsed = 0f;
    }

    public void Restart()
    {
        ResetTime();
        Start();
    }

    public void Update()
    {
        if (!m_running)
        {
            return;
        }
        m_elapsed += Time.deltaTime;
        if (m_elapsed >= m_interval)
        {
            Stop();
            ResetTime();
            if (tick != null)
            {
                tick();
            }
        }
    }
}
