/*
 * Shows a timed sequence of localized subtitles: entry i appears once elapsed time reaches
 * m_StartTime[i] and clears at m_EndTime[i], one entry at a time, with text looked up by the key
 * piantou_ plus i+1. At start it also scales the label's dynamic font, once per font name, and
 * sets the camera's orthographic size from a screen scale factor.
 */
using UnityEngine;
using ZalveFen;

public class MovieSubtitle : MonoBehaviour
{
    float m_Time = 0;
    public float[] m_StartTime;
    public float[] m_EndTime;
    int m_Length = 0;

    int m_CurrentShow = 0;
    bool m_IsShow = false;
    public UILabel m_Label;

    public Camera m_Camera;

    // Use this for initialization
    void Start()
    {
        // Last usable index of the shorter array; with 3 start times and 5 end times it is 2.
        m_Length = ((m_StartTime.Length < m_EndTime.Length) ? m_StartTime.Length : m_EndTime.Length) - 1;

        float RatioFlt = getScreenScale();

        // GTWindowManager.m_ScaleFont records fonts already scaled, so a shared font is enlarged
        // only once.
        if (null != m_Label && null != m_Label.font && !GTWindowManager.m_ScaleFont.Contains(m_Label.font.ToString()))
        {
            if (RatioFlt > 1f)                
               m_Label.font.dynamicFontSize = (int)(m_Label.font.dynamicFontSize * RatioFlt);

            GTWindowManager.m_ScaleFont.Add(m_Label.font.ToString());
        }

        if (null != m_Camera && RatioFlt != 1f)
        {
            m_Camera.orthographicSize = 1f / RatioFlt;
        }
    }

    float getScreenScale()
    {
        Vector2 curSize = new Vector2(Screen.width, Screen.height);
        Vector2 defaultHorSize = new Vector2(960, 640); 
        Vector2 defaultVerSize = new Vector2(1280, 800);

        // Scale stays 1 inside 960–1280 by 640–800; 1920x1080 gives width ratios 1.5 and 2, height
        // ratios 1.35 and 1.6875, so it returns 1.5.
        if(curSize.x<defaultHorSize.x || curSize.x>defaultVerSize.x || curSize.y<defaultHorSize.y || curSize.y>defaultVerSize.y) 
        { 
            Vector2 ratioHorMini = new Vector2(curSize.x / defaultVerSize.x, curSize.x / defaultHorSize.x); 
            Vector2 ratioVerMini = new Vector2(curSize.y / defaultVerSize.y, curSize.y / defaultHorSize.y); 
            if (ratioHorMini.x < ratioVerMini.y && ratioVerMini.x < ratioHorMini.y)
                return Mathf.Max(ratioHorMini.x, ratioVerMini.x);
        } 

        return 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // Once the last entry has been cleared, Update does nothing.
        if (m_CurrentShow > m_Length)
        {
            return;
        }

        m_Time += Time.deltaTime;

        if (!m_IsShow)
        {
            if (m_Time >= m_StartTime[m_CurrentShow])
            {
                m_IsShow = true;
                m_Label.text = Localization.Localize("piantou_" + (m_CurrentShow + 1));
            }
        }
        else
        {
            if (m_Time >= m_EndTime[m_CurrentShow])
            {
                m_IsShow = false;
                m_Label.text = "";
                m_CurrentShow++;
            }
        }
    }
}
