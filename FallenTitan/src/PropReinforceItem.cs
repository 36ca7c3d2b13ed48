/*
 * Counts down a property reinforcement's cooldown on a label, one second per tick.
 */
using UnityEngine;
using FallenTitan;

public class PropReinforceItem : MonoBehaviour {

    public PropertyReinforce PR { get; set; }
    public UILabel timeLabel;

    //是否倒数计时

    private bool nowTimeDown = false;

    public bool NowTimeDown
    {
        get { return nowTimeDown; }
    }

    //启动倒数计时

    public void StartTimer()
    {
        if (timeLabel == null || PR == null)
        {
            nowTimeDown = false;
            return;
        }
        System.TimeSpan tp = MathOperation.SecondToTime(PR.cdTime);
        // Whole days fold into hours, e.g. 90061 seconds is 1 day 1:01:01, so hours is 25.
        int hours = tp.Days * 24 + tp.Hours;

        timeLabel.text = string.Join(":", new string[] { MathOperation.CalculateTime(hours), MathOperation.CalculateTime(tp.Minutes), MathOperation.CalculateTime(tp.Seconds) });
        // The value is decremented after it is shown, and Invoke reschedules the method every
        // second while the result stays at or above zero.
        PR.cdTime--;
        nowTimeDown = PR.cdTime >= 0;
        if (nowTimeDown)
            Invoke("StartTimer", 1);
    }
}
