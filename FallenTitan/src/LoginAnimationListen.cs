using UnityEngine;

/// <summary>
/// Plays the animation of the effect it sits on when started, and tells its owner when it has
/// played to its end.
/// </summary>
public class LoginAnimationListen : MonoBehaviour
{
    public delegate void OnFinished(GameObject obj);

    public OnFinished m_finished;

    private bool m_is_start = false;

    /// <summary>
    /// Setting it true plays the animation from its start.
    /// </summary>
    public bool IsStart
    {
        get { return m_is_start; }
        set
        {
            m_is_start = value;
            Animation anim = GetComponent<Animation>();
            if (value && anim != null)
            {
                anim.Play();
            }
        }
    }

    void Update()
    {
        if (!m_is_start)
        {
            return;
        }
        Animation anim = GetComponent<Animation>();
        if (anim == null || !anim.isPlaying)
        {
            m_is_start = false;
            if (m_finished != null)
            {
                m_finished(gameObject);
            }
        }
    }
}
