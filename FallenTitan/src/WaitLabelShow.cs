/*
 * Animates a label by revealing its text one character every 0.15 seconds, then going back to
 * empty and repeating. setShowStr sets the text, appends "...", and widens the background sprite
 * to fit the full text before the animation restarts.
 */
using UnityEngine;

public class WaitLabelShow : MonoBehaviour
{
    private string m_ShowString = "重连中...";
    private int m_ShowLength;
    private UILabel m_Label;
    private float m_ShowTime;
    private readonly float m_ShowSpace = 0.15f;

    void Start()
    {
        m_Label = gameObject.GetComponentInChildren<UILabel>();
    }

    void Update()
    {
        if (string.IsNullOrEmpty(m_ShowString))
        {
            return;
        }

        if(m_Label==null)
        {
            return;
        }

        // Time.deltaTime is scaled time, so the animation stops while timeScale is 0.
        m_ShowTime += Time.deltaTime;
        if (m_ShowTime < m_ShowSpace)
        {
            return;
        }
        m_ShowTime = 0f;

        // Example: "Loading..." has 10 characters, so lengths run from 1 to 10, then 11 wraps to 0
        // and one step shows empty text.
        m_ShowLength++;
        if (m_ShowLength > m_ShowString.Length)
        {
            m_ShowLength = 0;
        }
        string tempStr = m_ShowString.Substring(0, m_ShowLength);
        m_Label.text = tempStr;
    }

    public void setShowStr(string str)
    {
        m_ShowString = str + "...";
        m_ShowLength = 0;
        m_ShowTime = 0f;

        // The label is looked up here rather than taken from m_Label, so this works before Start
        // has run.
        UILabel label = gameObject.GetComponentInChildren<UILabel>();
        label.text = m_ShowString;
        // The text is measured in full so the background fits the final string; the extra 90 adds
        // padding.
        Vector2 labelSize = Helper.ComputeLabelSize(label.gameObject);
        label.text = string.Empty;

        UISprite bgspr = gameObject.GetComponentInChildren<UISprite>();
        bgspr.transform.localScale = new Vector3(labelSize.x + 90f, bgspr.transform.localScale.y, bgspr.transform.localScale.z);
    }
}
