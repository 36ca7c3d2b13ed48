/*
 * Draws a dungeon countdown as mm:ss with one digit sprite per character. CreateWidget clones the
 * 'sprite' template under 'timeShow' until there are enough sprites, and updateTimeShow writes the
 * time by swapping sprite names. The time is read from BattleUiDataHolder on enable, reset by
 * FBCountDownChange events and lowered by one on each one-second clock tick, stopping at 0. At 30
 * seconds or less all sprites turn red.
 */
using FallenTitan;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;

/// <summary>
/// 副本倒计时
/// </summary>
public class MainCountdown : MonoBehaviour
{
    Transform cloneSprite = null;
    List<UISprite> spArray;
    int m_CurrentTime = 0;
    StringBuilder builder;
	// Use this for initialization
	void Start () {
        CreateWidget();
	}

    void OnEnable()
    {
        // Unity runs OnEnable before Start, so on the first enable no sprites exist and
        // updateTimeShow returns early; the first digits appear on the next tick or event.
        m_CurrentTime = BattleUiDataHolder.singleton().nowCountDown();
        updateTimeShow();
        ClientEvent.singleton().registerEvent(EventId.FBCountDownChange, onTimeChange);
        FTServerTimer.Instance().registerClockFun(1, oneSecentPast);
    }

    void oneSecentPast()
    {
        // The count stops at 0 and is not redrawn until an event sets a new time.
        if (m_CurrentTime <= 0)
        {
            return;
        }
        --m_CurrentTime;
        updateTimeShow();
    }

    void OnDisable()
    {
        FTServerTimer.Instance().unregisterClockFun(oneSecentPast);
        ClientEvent.singleton().unregisterEvent(EventId.FBCountDownChange, onTimeChange);
    }

    void OnDestroy()
    {
        FTServerTimer.Instance().unregisterClockFun(oneSecentPast);
        ClientEvent.singleton().unregisterEvent(EventId.FBCountDownChange, onTimeChange);
    }

    void onTimeChange(EventId eveId, EventBase data)
    {
        CharacterIntEvent cData = (data as CharacterIntEvent);
        m_CurrentTime = cData.i;
        // A new time may need more minute digits, so sprites are added before the redraw.
        CreateWidget();
        updateTimeShow();
    }

    void CreateWidget()
    {
        if (cloneSprite == null)
        {
            cloneSprite = transform.Find("sprite");
        }

        Transform dad = transform.Find("timeShow");
        // A negative time builds nothing, so updateTimeShow keeps returning early if no sprites
        // exist yet.
        if (m_CurrentTime < 0)
        {
            return;
        }
        if (spArray == null)
        {
            spArray = new List<UISprite>();
        }

        int otherLength = 3;
        int charSize = (m_CurrentTime / 60).ToString().Length;
        // The count is the minute digits (at least 2) plus the colon and two second digits: 90 s
        // gives minute '1' and 5 sprites, and 7500 s gives minute 125 and 6 sprites.
        charSize = Mathf.Max(charSize, 2) + otherLength;
        for (int i = 0; i < charSize; ++i)
        {
            UISprite sp = null;
            if (spArray.Count > i)
            {
                sp = spArray[i];
                if (sp != null)
                {
                    // Reused sprites go back to white, which undoes the red set by TextToRed.
                    sp.color = Color.white;
                }
            }
            else
            {
                Transform child = MathOperation.Clone(cloneSprite, dad).transform;
                // Each new sprite sits 20 units to the right of the previous one.
                child.localPosition = ((float)i * 20) * Vector3.right;
                sp = child.GetComponent<UISprite>();
                sp.color = Color.white;
                spArray.Add(sp);
            }

            //创建一个ＵＩＳｐｒｉｔｅ
        }
    }
    void updateTimeShow()
    {
        if (spArray == null || spArray.Count == 0)
        {
            return;
        }
        int minute = m_CurrentTime / 60;
        int second = m_CurrentTime % 60;
        if (builder == null)
        {
            builder = new StringBuilder();
        }
        else
        {
            builder.Remove(0, builder.Length);
        }
        if (minute < 10)
        {
            builder.Append(0);
        }
        builder.Append(minute);
        builder.Append(":");
        if (second < 10)
        {
            builder.Append(0);
        }
        builder.Append(second);

        String timeString = builder.ToString();
        for (int i = 0; i < spArray.Count; ++i)
        {
            // Sprites are never removed, so when the string gets shorter the extra ones keep their
            // old image.
            if (i >= timeString.Length)
            {
                continue;
            }
            UISprite sp = spArray[i];
            String oneChar = timeString[i].ToString();

            if (oneChar == ":")
            {
                if (sp.spriteName != "shu-maohao")
                {
                    sp.spriteName = "shu-maohao";
                    sp.MakePixelPerfect();
                }
            }
            else
            {
                // A digit maps to 'shu-' plus the digit; MakePixelPerfect runs only when the name
                // changes.
                Utility.InitStringBuilder(ref builder, "shu-", oneChar);
                String spriteName = builder.ToString();
                if (sp.spriteName != spriteName)
                {
                    sp.spriteName = spriteName;
                    sp.MakePixelPerfect();
                }
            }
        }

        // The red stays until CreateWidget resets the colors, which happens only in Start and on
        // countdown events.
        if (m_CurrentTime <= 30)
        {
            TextToRed();
        }
    }

    void TextToRed()
    {
        if (spArray == null || spArray.Count == 0)
        {
            return;
        }
        for (int i = 0; i < spArray.Count; ++i)
        {
            spArray[i].color = Color.red;
        }
    }
}
