/*
 * Fades a panel in while the combined local height of a target and this object lies inside a band,
 * and hides the panel when that height is outside it.
 */
using UnityEngine;

public class GameobjectActive : MonoBehaviour {
    public GameObject Target = null;
    public float position_down = 1;
    public float position_up = 0;

    private Vector3 m_pos = Vector3.zero;
    private UIPanel m_panel = null;
    private TweenAlpha m_twAlpha = null;

    private bool flag = false;
    // Use this for initialization
    void Start()
    {
        m_panel = this.GetComponent<UIPanel>();
        m_twAlpha = this.GetComponent<TweenAlpha>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Target != null && m_twAlpha != null && m_panel != null)
        {
            m_pos = Target.transform.localPosition + this.transform.localPosition;

            // The bounds are strict, so a height exactly on a bound changes nothing. With the
            // default values, up 0 and down 1, no height can satisfy this test.
            if (m_pos.y < position_up && m_pos.y > position_down)
            {
                // The tween restarts only on entering the band, not on every frame.
                if (m_twAlpha.enabled == false)
                {
                    m_twAlpha.enabled = true;
                    m_twAlpha.Reset();
                    m_twAlpha.Play(true);
                }
            }
            else if (m_pos.y > position_up || m_pos.y < position_down)
            {
                m_twAlpha.enabled = false;
                m_panel.alpha = 0;
            }
        }
    }
}
