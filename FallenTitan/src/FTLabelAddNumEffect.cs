using UnityEngine;

/// <summary>
/// Counts the number shown by the label it sits on up to the amounts added to it, a step each
/// frame, so a reward is seen adding up.
/// </summary>
public class FTLabelAddNumEffect : MonoBehaviour
{
    /// <summary>
    /// Seconds the count takes to reach a newly added amount.
    /// </summary>
    private const float CountTime = 0.5f;

    private UILabel m_label;
    private float m_shown;
    private int m_target;
    private float m_step;

    void Awake()
    {
        m_label = GetComponent<UILabel>();
        int start = 0;
        if (m_label != null)
        {
            int.TryParse(m_label.text, out start);
        }
        m_shown = start;
        m_target = start;
    }

    public void AddNum(int num)
    {
        m_target += num;
        m_step = Mathf.Max(1f, Mathf.Abs(m_target - m_shown) / CountTime);
    }

    void Update()
    {
        if (m_label == null || (int)m_shown == m_target)
        {
            return;
        }
        m_shown = Mathf.MoveTowards(m_shown, m_target, m_step * Time.deltaTime);
        m_label.text = ((int)m_shown).ToString();
    }
}
