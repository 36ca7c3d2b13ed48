using UnityEngine;

/// <summary>
/// Stops the game's time, as when the player dies and is asked whether to revive; whoever ends
/// the pause gives the time scale back, and update notices it.
/// </summary>
class PausePlay
{
    private bool m_IsPause = false;

    public PausePlay()
    {
    }

    public void update()
    {
        if (m_IsPause && Time.timeScale != 0.0f)
        {
            m_IsPause = false;
        }
    }

    /// <summary>
    /// false when the game is already paused.
    /// </summary>
    public bool Pauseplay()
    {
        if (m_IsPause)
        {
            return false;
        }
        m_IsPause = true;
        Time.timeScale = 0.0f;
        return true;
    }
}
