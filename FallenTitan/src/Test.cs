/*
 * Counts down on six digit sprites, one step every m_change_time seconds. SetTimeString draws the
 * starting digits from a string and sets the step limit. Update then advances count and redraws
 * the remaining maxcount - count through ChangeTime, which splits it into two-digit hours, minutes
 * and remainder. It calls the registered ShowFaildLimited delegate once count reaches maxcount.
 */
using UnityEngine;
using System;

public class Test : MonoBehaviour 
{
    public delegate void ShowFaildLimited();

    int first;
    int second;
    int third;
    int four;
    int five;
    int six;
    /// <summary>
    /// now_start gates Update; setstart can pause or resume the count without resetting it.
    /// </summary>
    bool now_start;
    int count;
    int maxcount;                           //最长的时间
    float m_current_time;
    float m_change_time = 1f;               //多少时间改变数字
    public bool setstart
    {
        set { now_start = value; }
    }

    string TimeString;
    ShowFaildLimited m_limit;
    public void RegisterLimited(ShowFaildLimited del)
    {
        // Only one delegate is kept, so a later call replaces the earlier one.
        m_limit = del;
    }

    /// <summary>
    /// 设置时间的字符串，让界面显示字符
    /// </summary>
    /// <param name="nowtime">当前经过多少毫秒，要求改变的时间</param>
    /// <param name="max">最大值</param>
    public void SetTimeString(string nowtime,int max)
    {
        TimeString = nowtime;
        maxcount = max;
        // Resetting the count and the timer makes a new call restart the countdown.
        count = 0;
        m_current_time = 0;
        now_start = true;
        Transform sprite_obj1 = this.gameObject.transform.Find("Sprite 1");
        UISprite sprite1 = sprite_obj1.GetComponent<UISprite>();
        Transform sprite_obj2 = this.gameObject.transform.Find("Sprite 2");
        UISprite sprite2 = sprite_obj2.GetComponent<UISprite>();
        Transform sprite_obj3 = this.gameObject.transform.Find("Sprite 3");
        UISprite sprite3 = sprite_obj3.GetComponent<UISprite>();
        Transform sprite_obj4 = this.gameObject.transform.Find("Sprite 4");
        UISprite sprite4 = sprite_obj4.GetComponent<UISprite>();
        Transform sprite_obj5 = this.gameObject.transform.Find("Sprite 5");
        UISprite sprite5 = sprite_obj5.GetComponent<UISprite>();
        Transform sprite_obj6 = this.gameObject.transform.Find("Sprite 6");
        UISprite sprite6 = sprite_obj6.GetComponent<UISprite>();
        // The string must hold at least six characters, each a digit, or Substring or Convert
        // throws. Later ticks redraw from maxcount, not from this string.
        first = Convert.ToInt32(TimeString.Substring(0, 1));
        second = Convert.ToInt32(TimeString.Substring(1, 1));
        third = Convert.ToInt32(TimeString.Substring(2, 1));
        four = Convert.ToInt32(TimeString.Substring(3, 1));
        five = Convert.ToInt32(TimeString.Substring(4, 1));
        six = Convert.ToInt32(TimeString.Substring(5, 1));
        sprite1.spriteName = first.ToString();
        sprite2.spriteName = second.ToString();
        sprite3.spriteName = third.ToString();
        sprite4.spriteName = four.ToString();
        sprite5.spriteName = five.ToString();
        sprite6.spriteName = six.ToString();
    }
    void Awake()
    {   
    }
    void Start()
    {
    }
    void Update()
    {
        // With maxcount 0 or less the block never runs, so the delegate is never called.
        if (now_start && count<maxcount)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                // The timer restarts at 0 instead of carrying over the extra time, so no tick is
                // shorter than m_change_time.
                m_current_time = 0;
                count++;
                UpDateSprite();
            }
            // Once count equals maxcount the outer check fails on later frames, so the delegate
            // fires on that one frame only.
            if (count == maxcount)
            {
                if(m_limit!=null)
                    m_limit();
            }
        }
    }
    /// <summary>
    /// 更新图片
    /// </summary>
    private void UpDateSprite()
    {
        // Only sprites whose digit differs from ChangeSprirte.Data are reassigned; Data holds the
        // digit drawn last.
        int now_count = maxcount - count;
        string tiemstring = ChangeTime(now_count);
        // The loop follows the string's length, which is six for values under 100 hours.
        for (int i = 0; i < tiemstring.Length; i++)
        {
            int digit=Convert.ToInt32(tiemstring.Substring(i, 1));
            Transform sprite_ = gameObject.transform.Find("Sprite " + (i+1));
            ChangeSprirte sprite_data = sprite_.GetComponent<ChangeSprirte>();
            if(digit!=sprite_data.Data)
            {                
                sprite_data.Data = digit;
                UISprite sprite = sprite_.GetComponent<UISprite>();
                sprite.spriteName = sprite_data.Data.ToString();
            }
               
        }     
    }

    /// <summary>
    /// 把整形时间转化为对于的string
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static  string ChangeTime(int time)
    {
        string finaltime = string.Empty;
        int divide = 0;
        // Example: 3725 gives 62 here, which is above 59. So hour 1 becomes "01", the 2 minutes
        // give "0102", and 3725 % 60 = 5 appends "05", returning "010205". 125 gives "000205".
        divide = time / 60;
        
        if (divide > 59)        //大于一小时
        {
           int hour = divide / 60;
            if (hour.ToString().Length > 1)
            {
                finaltime = hour.ToString();
            }
            else
                finaltime = "0" + hour.ToString();
            //再算分钟
            divide = divide % 60;
            if (divide.ToString().Length > 1)
            {
                finaltime = finaltime + divide.ToString();
            }
            else
                finaltime = finaltime + "0" + divide.ToString();
        }
        else
        {
            finaltime = "00";
            if (divide.ToString().Length > 1)
            {
                finaltime = finaltime + divide.ToString();
            }
            else
                finaltime = finaltime + "0" + divide.ToString();
        }
        // The remainder after whole minutes is padded to two digits, like the other fields.
        int mill_second = time % 60;
        if (mill_second.ToString().Length > 1)
        {
            finaltime =finaltime + mill_second.ToString();
        }
        else
            finaltime = finaltime + "0" + mill_second.ToString();       
        return finaltime;

    }
}
