using UnityEngine;

/// <summary>
/// A countdown shown on the label of its object, in whole seconds. OnReset starts it from the
/// given seconds, stop ends it; at zero m_OnFiished is called once with the timer's object.
/// </summary>
public class GTTimer : MonoBehaviour
{
    public delegate void OnFinished(GameObject obj);

    public OnFinished m_OnFiished;

    private float m_remain = 0f;
    private bool m_running = false;

    public void OnReset(float seconds)
    {
        m_remain = seconds;
        m_running = true;
        Show();
    }

    public void stop()
    {
        m_running = false;
    }

    void Update()
    {
        if (!m_running)
        {
            return;
        }
        m_remain -= Time.deltaTime;
        if (m_remain <= 0f)
        {
            m_remain = 0f;
            m_running = false;
        }
        Show();
        if (!m_running && m_OnFiished != null)
        {
            m_OnFiished(gameObject);
        }
    }

    private void Show()
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = Mathf.CeilToInt(m_remain).ToString();
        }
    }
}
