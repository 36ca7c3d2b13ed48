/*
 * Shows a countdown on a UILabel until a limited activity opens. A caller sets SetSeconds and
 * ActivityStart, then sets m_start. Each frame, Update subtracts the game time elapsed since
 * m_begintime and passes the remainder to SetLabelShow, which prints only the largest nonzero
 * unit. Reset works out the open state and remaining duration from the time list against server
 * time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LimitedActivityTime : MonoBehaviour
{
    private bool m_isstart = false;
    /// <summary>
    /// Gates Update; SetLabelShow clears it when the countdown reaches zero, which freezes the
    /// label.
    /// </summary>
    public bool m_start = false;
    public bool ActivityStart
    {
        set
        {
            m_isstart = value;
        }
        get
        {
            return m_isstart;
        }
    }

    long m_time = 0;

    float m_begintime = 0;

    List<PBMessage.GM_TimeLimit> m_timelist;

    public long SetSeconds
    {
        set
        {
            m_time = value;
            // Restamps the reference time, so a new count always runs from the moment it is set.
            m_begintime = UnityEngine.Time.time;
        }
    }

    public float BeginTime
    {
        set
        {
            m_begintime = value;
        }
    }

    public List<PBMessage.GM_TimeLimit> SetTimeList
    {
        set { m_timelist = value; }
    }
    void Start()
    {
        m_begintime = UnityEngine.Time.time;
        m_label = this.transform.GetComponent<UILabel>();
    }

    void Update()
    {
        if (m_start)
        {
            // Example: m_time 90 set at time 10 and now 40 gives 90 - 30 = 60 seconds left;
            // negatives are clamped to 0.
            float timepass = m_time - (UnityEngine.Time.time - m_begintime);
            if (timepass <= 0) timepass = 0;
            SetLabelShow(timepass, m_isstart);
        }

    }

    void Reset()
    {
        if (m_timelist != null)
        {
            m_isstart = false;
            DateTime currenttime = FallenTitan.FTServerTimer.Instance().getServerDataTime();
            // Epoch taken in local time so that, subtracted from the server date-time, it yields
            // seconds comparable to starttime and endtime.
            DateTime localzero = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long currentseconds = (long)(currenttime - localzero).TotalSeconds;
            for (int i = 0; i < m_timelist.Count; i++)
            {
                PBMessage.GM_TimeLimit limittime = m_timelist[i];
                // Open only when strictly between start and end of at least one window; being
                // exactly on a boundary counts as not open.
                if (currentseconds > limittime.starttime && currentseconds < limittime.endtime)
                {
                    m_isstart = true;
                }
            }
            m_time = LimitedActivityManager.GetManager().Getdurtime(m_timelist, currentseconds, m_isstart);
        }
    }

    public UILabel m_label;

    void SetLabelShow(float seconds, bool isstart)
    {
        if (m_label != null)
        {
            // Example: 90061 seconds gives 1 day, 1 hour, 1 minute, 1 second, and the label then
            // shows only the day part.
            int days = (int)(seconds) / (24 * 3600);
            int hours = (int)(seconds - days * (24 * 3600)) / 3600;
            int miniutes = (int)(seconds - days * (24 * 3600) - hours * 3600) / 60;
            int seconds1 = (int)(seconds - days * (24 * 3600) - hours * 3600 - miniutes * 60);

            string openlabel = string.Empty;
            string colorlabel = string.Empty;

            if (!isstart)
            {
                openlabel = Localization.Localize("activity_open");
                colorlabel = "[FF0000]";
            }
            else
            {
                // When the activity is open the label shows fixed text and returns, so no
                // countdown appears and m_start is not cleared here.
                m_label.text = Localization.Localize("activity_isopen");
                return;
            }

            if (days > 0)
            {
                m_label.text = colorlabel + days.ToString() + Localization.Localize("daylater") + openlabel;
            }
            else if (hours > 0)
            {
                m_label.text = colorlabel + hours.ToString() + Localization.Localize("hourlater") + openlabel;
            }
            else if (miniutes > 0)
            {
                m_label.text = colorlabel + miniutes.ToString() + Localization.Localize("minutelater") + openlabel;
            }
            else if (seconds1 >= 0)
            {
                m_label.text = colorlabel + seconds1.ToString() + Localization.Localize("secondslater") + openlabel;
            }

            // After clamping, a finished count is exactly 0: this overwrites the seconds text with
            // the tip text and stops Update.
            if (seconds == 0)
            {
                m_start = false;
                m_label.text = colorlabel + Localization.Localize("activity_tips 0") + openlabel + "...";
            }
        }
    }
}
