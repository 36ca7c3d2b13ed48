using UnityEngine;

/// <summary>
/// Tells its owner when the animation of the effect it sits on has played to its end.
/// </summary>
public class LoginAnimationListen : MonoBehaviour
{
    public delegate void OnFinished(GameObject obj);

    public OnFinished m_finished;

    private Animation m_animation;
    private bool m_playing = false;

    void OnEnable()
    {
        m_animation = GetComponent<Animation>();
        m_playing = false;
    }

    void Update()
    {
        if (m_animation == null)
        {
            return;
        }
        if (m_animation.isPlaying)
        {
            m_playing = true;
        }
        else if (m_playing)
        {
            m_playing = false;
            if (m_finished != null)
            {
                m_finished(gameObject);
            }
        }
    }
}
