/*
 * Counts down from 60 to 0 on two digit sprites and then asks the parent Boxfb_result to change
 * page. Start draws the initial digits and schedules TimePassPeySecond once per second, starting
 * after one second. Each tick increments count, and UpDateSprite redraws the remaining value. When
 * the count reaches the max, the repeating call is cancelled and "ChangePage" is sent to the
 * Boxfb_result found among the parents.
 */
using System;
using UnityEngine;

public class Littletimecount : MonoBehaviour
{
    int first;
    int second;
    int count;
    int maxcount;
    string TimeString;
    private void Start()
    {
        count = 0;
        maxcount = 60;
        Transform sp1 = gameObject.transform.Find("Sprite 1");
        UISprite sp1sprite = sp1.GetComponent<UISprite>();
        Transform sp2 = gameObject.transform.Find("Sprite 2");
        UISprite sp2sprite = sp2.GetComponent<UISprite>();
        TimeString = maxcount.ToString();
        // Splits "60" into 6 for Sprite 1 and 0 for Sprite 2. This assumes maxcount has exactly
        // two digits.
        first = Convert.ToInt32(TimeString.Substring(0, 1));
        second = Convert.ToInt32(TimeString.Substring(1, 1));
        sp1sprite.spriteName = first.ToString();
        sp2sprite.spriteName = second.ToString();
        InvokeRepeating("TimePassPeySecond", 1.0f, 1.0f);
    }
    private void TimePassPeySecond()
    {
        if (count < maxcount)
        {
            ++count;
            UpDateSprite();
        }
        // This check is separate from the increment above, so the tick that draws 0 is also the
        // one that stops the timer.
        if (count >= maxcount)
        {
            CancelInvoke("TimePassPeySecond");
            Boxfb_result boxfbresult = NGUITools.FindInParents<Boxfb_result>(gameObject);
            if (boxfbresult != null)
            {
                boxfbresult.gameObject.SendMessage("ChangePage");
            }
        }
    }
    private void UpDateSprite()
    {
        string endcount = (maxcount - count).ToString();
        for (int i = 0; i < endcount.Length; i++)
        {
            int data = Convert.ToInt32(endcount.Substring(i, 1));
            // Once the remaining value drops below 10, Sprite 1 is hidden and Sprite 2 shows the
            // single digit. For example, 9 remaining shows "9" on Sprite 2.
            if (endcount.Length == 1)
            {
                Transform sp1 = gameObject.transform.Find("Sprite 1");
                sp1.gameObject.SetActive(false);
                Transform sp2 = gameObject.transform.Find("Sprite 2");
                ChangeSprirte sprite = sp2.GetComponent<ChangeSprirte>();
                // ChangeSprirte.Data holds the digit currently shown, so the sprite is renamed and
                // resized only when the digit actually changes.
                if (data != sprite.Data)
                {
                    sprite.Data = data;
                    UISprite speitsprite = sp2.GetComponent<UISprite>();
                    speitsprite.spriteName = sprite.Data.ToString();
                    speitsprite.MakePixelPerfect();
                }
            }
            else
            {
                Transform sp2 = gameObject.transform.Find("Sprite " + (i + 1));
                ChangeSprirte sprite = sp2.GetComponent<ChangeSprirte>();
                if (data != sprite.Data)
                {
                    sprite.Data = data;
                    UISprite speitsprite = sp2.GetComponent<UISprite>();
                    speitsprite.spriteName = sprite.Data.ToString();
                    speitsprite.MakePixelPerfect();
                }
            }
        }
    }
}
