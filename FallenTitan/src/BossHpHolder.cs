/*
 * Draws a boss health bar as a stack of equal bars and animates damage. updateShow picks the HP
 * per bar when the shown character changes. It then turns HP into bar units and passes the old and
 * new positions to barToHp. barToHp redraws a bottom and a top sprite for the current HP and, when
 * HP fell, adds dimmed pooled copies (the shadow list) for the lost span and starts a timed state.
 * Update waits m_PreChangeTime seconds, then drains the shadows front to back and lowers the '×N'
 * label as each one empties. Spent sprites go back to pools parked off screen.
 */
using FallenTitan;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

//老板血条
public class BossHpHolder : MonoBehaviour
{
    /// <summary>
    /// Character whose bars are laid out; passing a different one to updateShow rebuilds the whole
    /// layout.
    /// </summary>
    private Character m_ShowRole;
    private string m_CrossProduct = "×";
    public UISprite m_TopHp;
    public UISprite m_ButtomHp;
    public UILabel m_BarNumLabel;
    /// <summary>
    /// Dimmed sprites for HP just lost, highest bar first; Update drains index 0, and the list is
    /// empty when no drain is running.
    /// </summary>
    private List<UISprite> m_BarShadowList = new List<UISprite>();

    /// <summary>
    /// HP covered by one bar; updateShow recomputes it for each new character and falls back to 200
    /// when the result is not positive.
    /// </summary>
    private float m_HpEveryBar = 200;

    private float m_CurrentPreTime;
    /// <summary>
    /// Drain rate in bar fills per second; barToHp sets it so the whole shadow span empties in
    /// m_ChangeTime seconds.
    /// </summary>
    private float m_ChangeSpeed = 5;

    private readonly float m_ChangeTime = 0.5f;
    private readonly float m_PreChangeTime = 0.43f;

    /// <summary>
    /// None means idle, PreChange waits m_PreChangeTime before draining, and Change drains the
    /// shadow list each frame.
    /// </summary>
    private ChangeStateType m_ChangeState = ChangeStateType.CST_None;
    enum ChangeStateType
    {
        CST_None,
        CST_PreChange,
        CST_Change,
    }

    /// <summary>
    /// Depth for the next shadow; each new shadow goes 2 below the last, and it resets to -1 when a
    /// drain ends or the role changes.
    /// </summary>
    private int m_CurrentLayer = -1;

    /// <summary>
    /// Bar count shown on the label; it counts down as each shadow empties.
    /// </summary>
    private int m_CurrentShowBarNum = 0;
    public UISprite m_LastHp;
    public List<Color> m_Colors;
    public Color m_LastColor;
	// Use this for initialization
	void Start () {
	    
	}

	// Update is called once per frame
	void Update () 
    {
        if (m_ChangeState == ChangeStateType.CST_PreChange)
        {
            m_CurrentPreTime += Time.deltaTime;
            if (m_CurrentPreTime >= m_PreChangeTime)
            {
                m_ChangeState = ChangeStateType.CST_Change;
            }
        }
        else if (m_ChangeState == ChangeStateType.CST_Change)
        {
            // Fill to remove this frame; emptying one shadow spills the rest into the next, so a
            // long frame can clear several bars.
            float currentChangeTime = Time.deltaTime * m_ChangeSpeed;
            while (currentChangeTime > 0 && m_BarShadowList.Count != 0)
            {
                UISprite one = m_BarShadowList[0];
                if (one.fillAmount > currentChangeTime)
                {
                    one.fillAmount -= currentChangeTime;
                    currentChangeTime = 0;
                    break;
                }
                else
                {
                    currentChangeTime -= one.fillAmount;
                    recycleBar(one);
                    m_BarShadowList.RemoveAt(0);

                    // Each emptied shadow was one whole or partial bar, so the label drops by one.
                    updateLable(--m_CurrentShowBarNum);
                    // The top sprite was hidden while more than two shadows were queued; it shows
                    // again near the end of the drain.
                    if (m_BarShadowList.Count <= 2)
                    {
                        m_TopHp.gameObject.SetActive(true);
                    }
                }
            }
            if (m_BarShadowList.Count == 0)
            {
                m_ChangeState = ChangeStateType.CST_None;
                m_CurrentLayer = -1;
            }
            else if (m_BarShadowList.Count == 1)
            {
                // With one shadow left, the drain stops once it shrinks to the top sprite's fill,
                // so the shadow never reads lower than current HP.
                UISprite one = m_BarShadowList[0];
                if (one.fillAmount <= m_TopHp.fillAmount)
                {
                    one.fillAmount = m_TopHp.fillAmount;
                    m_ChangeState = ChangeStateType.CST_None;
                    m_CurrentLayer = -1;
                }
            }
        }
	}

    /// <summary>
    /// Reads the 'volume' column of the type_blood_volume row for this level as HP per bar; the
    /// caller treats 0 as no usable value.
    /// </summary>
    int getHpEveryBarInTable(int lv)
    {
        StringBuilder builder = new StringBuilder();
        builder.AppendFormat("select * from type_blood_volume where level={0}", lv);
        localItem item = null;
        int volume = Helper.readLocalTableToInt(builder.ToString(), ref item, "volume");
        return volume;
    }

    public void updateShow(Character ch, int change)
    {
        bool fouceUpdateBar = false;
        if (m_ShowRole != ch)
        {
            m_ShowRole = ch;
            float hpEveryBar = getHpEveryBarInTable(ch.lv);
            if (hpEveryBar != 0)
            {
                if (ch.type == CharacterType.CT_Monster)
                {
                    FallenTitan.Monster monster = ch as Monster;
                    if (monster.monsterType == MonsterType.MT_MAGICBOSS)
                    {
                        // Magic bosses use six times the table value per bar, so they show about a
                        // sixth as many bars.
                        hpEveryBar *= 6;
                    }
                }

                // Max HP in bar units, rounded to the nearest whole bar with exact halves going
                // down: 1300 max HP at 200 per bar is 6.5, giving 6 bars.
                float barNum = ch.getAttri(FightAttribute.enHP) / hpEveryBar;
                float decimalPart = barNum - (int)barNum;
                if (decimalPart > 0.5)
                {
                    barNum = (int)barNum + 1;
                }
                else
                {
                    barNum = (int)barNum;
                }
                // barNum can be 0 when max HP is under half a bar; such a boss still gets one bar.
                if (barNum == 0)
                {
                    barNum = 1;
                }
                // Max HP is spread evenly over the rounded count, so 1300 over 6 bars makes each
                // bar about 216.7 HP.
                m_HpEveryBar = ch.getAttri(FightAttribute.enHP) / barNum;
            }
            // If the table gave 0, the value left from the previous role is kept; only a
            // non-positive value falls back to 200.
            if (m_HpEveryBar <= 0)
            {
                m_HpEveryBar = 200;
            }
            
            // A new role drops any running drain: shadows go back to the pool and the label is
            // forced to redraw below.
            m_ChangeState = ChangeStateType.CST_None;
            m_CurrentLayer = -1;
            for (int i = 0; i != m_BarShadowList.Count; ++i)
            {
                recycleBar(m_BarShadowList[i]);
            }
            m_BarShadowList.Clear();

            m_CurrentShowBarNum = 0;
            fouceUpdateBar = true;
        }

        // Current HP in bar units; 700 HP at 200 per bar is 3.5.
        float targetHpPer = (float)ch.hp / m_HpEveryBar;

        // hp minus change, in bar units and floored at 0, is the start point for barToHp; a drain
        // is queued only when it is above current HP, which means change is negative.
        float roleHpChangeAfter = ((float)ch.hp - change) / m_HpEveryBar;
        if (roleHpChangeAfter < 0)
        {
            roleHpChangeAfter = 0;
        }
        if (fouceUpdateBar)
        {
            // Rounds up so a part-filled bar counts: 2.3 bars shows ×3.
            m_CurrentShowBarNum = (int)roleHpChangeAfter;
            if (roleHpChangeAfter - m_CurrentShowBarNum > 0)
            {
                ++m_CurrentShowBarNum;
            }

            updateLable(m_CurrentShowBarNum);
        }
        barToHp(roleHpChangeAfter, targetHpPer);
    }

    private void updateLable(int barCount)
    {
        if (m_BarNumLabel == null)
        {
            return;
        }
        if (barCount > 1)
        {
            m_BarNumLabel.gameObject.SetActive(true);
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}{1}", m_CrossProduct, barCount);
            m_BarNumLabel.text = builder.ToString();
        }
        else
        {
            m_BarNumLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Takes HP in bar units before (sourceHpPer) and now (targetHpPer), redraws the current bars
    /// and, on a drop, queues shadows for Update to drain.
    /// </summary>
    private void barToHp(float sourceHpPer, float targetHpPer)
    {
        //update target
        int targetHpBarNum = (int)targetHpPer;
        // Whole bars sit under the partial top bar: at 3.4 the bottom sprite is full in bar 3's
        // color and the top shows 0.4 in bar 4's color; under one bar left hides the bottom.
        if (targetHpBarNum == 0)
        {
            m_ButtomHp.gameObject.SetActive(false);
        }
        else
        {
            m_ButtomHp.gameObject.SetActive(true);
            m_ButtomHp.color = getHpBarColor(targetHpBarNum);
            m_ButtomHp.fillAmount = 1;
        }
        m_TopHp.color = getHpBarColor(targetHpBarNum + 1);
        m_TopHp.fillAmount = targetHpPer - targetHpBarNum;

        //for next data
        int preHightLightLayer = -490;

        // Index of the previous last shadow; it is used below to place the highlight just above
        // it.
        int preSourceBarCount = 0;
        if (m_BarShadowList.Count != 0)
        {
            preSourceBarCount = m_BarShadowList.Count - 1;
        }

        //damage
        float hpChange = sourceHpPer - targetHpPer;
        if (hpChange > 0)
        {
            // Shadows cover bars from the one holding the old HP down to the bar holding the new
            // HP.
            int startBarNum = (int)sourceHpPer;
            int endBarNum = (int)targetHpPer + 1;

            //if target half to next hp bar
            if (sourceHpPer - (int)sourceHpPer != 0 && m_BarShadowList.Count == 0)
            {
                // A part-filled old bar gets its own shadow: source 5.6 and target 3.4 give bars
                // 6, 5 and 4, with bar 6 at 0.6 fill.
                ++startBarNum;
            }
            //else if have half hp, add a down layer
            else if (m_BarShadowList.Count != 0)
            {
                //pre is new hp bar , so add a down layer, let shadow layer() to be the source layer
                m_BarShadowList[m_BarShadowList.Count - 1].depth = m_CurrentLayer -= 2;
            }

            if (startBarNum >= endBarNum)
            {
                for (int barNumIndex = startBarNum; barNumIndex >= endBarNum; --barNumIndex)
                {
                    UISprite one = getHpBar(barNumIndex);
                    one.depth = m_CurrentLayer -= 2;
                    // Shadows are dimmed to 80% of the bar color.
                    one.color *= 0.8f;

                    //the fisrt buttom hp bar
                    if (m_BarShadowList.Count == 0 && sourceHpPer - (int)sourceHpPer != 0)
                    {
                        one.fillAmount = sourceHpPer - (int)sourceHpPer;
                    }

                    m_BarShadowList.Add(one);
                }
            }

            //shadow bar
            if (m_BarShadowList.Count != 0)
            {
                m_BarShadowList[m_BarShadowList.Count - 1].depth = -510;

                // Total fill to drain is the first shadow's fill, plus one per further shadow,
                // minus what the top keeps: 0.6 + 2 - 0.4 = 2.2, so the speed is 2.2 / 0.5 = 4.4
                // fills per second.
                float allBarFillAmount = m_BarShadowList[0].fillAmount;
                allBarFillAmount += m_BarShadowList.Count - 1;
                allBarFillAmount -= m_TopHp.fillAmount;
                m_ChangeSpeed = allBarFillAmount / m_ChangeTime;
            }

            // With more than two shadows the top sprite is hidden; Update shows it again once two
            // or fewer remain.
            if (m_BarShadowList.Count > 2)
            {
                m_TopHp.gameObject.SetActive(false);
            }

            // A drop during a running drain only adds shadows and a new speed; the delay does not
            // restart.
            if (m_ChangeState == ChangeStateType.CST_None)
            {
                m_ChangeState = ChangeStateType.CST_PreChange;
                m_CurrentPreTime = 0;
            }

            // The highlight sits one above a shadow: the one at the old last index (the first one
            // if the list was empty) when it exists, else the second to last, else depth -490.
            if (m_BarShadowList.Count >= 2)
            {
                preHightLightLayer = m_BarShadowList[m_BarShadowList.Count - 2].depth + 1;
            }
            if (m_BarShadowList.Count > preSourceBarCount)
            {
                preHightLightLayer = m_BarShadowList[preSourceBarCount].depth + 1;
            }
            MainHighLightHp.createHightLight(this, sourceHpPer, targetHpPer, preHightLightLayer);
        }
    }

    //缓存列表
    private List<UISprite> m_BarCache = new List<UISprite>();
    /// <summary>
    /// Takes a sprite from the pool or clones the top sprite under this object, then colors it for
    /// the given bar at full fill.
    /// </summary>
    UISprite getHpBar(int hpBarNum)
    {
        UISprite retBar = null;
        if (m_BarCache.Count != 0)
        {
            retBar = m_BarCache[0];
            retBar.transform.localPosition = Vector3.zero;
            m_BarCache.RemoveAt(0);
        }
        else
        {
            GameObject bar = Instantiate(m_TopHp.gameObject) as GameObject;
            Transform xform = bar.transform;
            xform.parent = transform;
            xform.localPosition = Vector3.zero;
            retBar = bar.GetComponent<UISprite>();
            retBar.MakePixelPerfect();
        }
        retBar.color = getHpBarColor(hpBarNum);
        retBar.fillAmount = 1;
        return retBar;
    }

    /// <summary>
    /// Parks the sprite at y 3000, out of view, instead of destroying it; the Contains check keeps
    /// a sprite from being pooled twice.
    /// </summary>
    void recycleBar(UISprite bar)
    {
        if (m_BarCache.Contains(bar) == false)
        {
            bar.transform.localPosition = new Vector3(0, 3000, 0);
            m_BarCache.Add(bar);
        }
    }

    /// <summary>
    /// Bars 0 and 1 use m_LastColor; from bar 2 up the colors cycle through m_Colors, so with three
    /// colors bars 2 and 5 match. m_Colors must not be empty once bar 2 is reached.
    /// </summary>
    Color getHpBarColor(int hpBarNum)
    {
        if (hpBarNum <= 0)
        {
            return m_LastColor;
        }
        if (hpBarNum == 1)
        {
            return m_LastColor;
        }
        int startIndex = (hpBarNum - 2) % m_Colors.Count;
        return m_Colors[startIndex];
    }

    private List<MainHighLightHp> m_HightLightCache = new List<MainHighLightHp>();
    public List<UISprite> m_HpCollect = new List<UISprite>();
    public GameObject m_SourceHightLight;
    /// <summary>
    /// Uses the same pooling as getHpBar, but for highlight objects: reused ones are reset, and new
    /// ones are cloned from m_SourceHightLight, shown and scaled to 347 by 18.
    /// </summary>
    public MainHighLightHp getHightLightBar()
    {
        MainHighLightHp retBar = null;
        if (m_HightLightCache.Count != 0)
        {
            retBar = m_HightLightCache[0];
            retBar.transform.localPosition = Vector3.zero;
            m_HightLightCache.RemoveAt(0);
            retBar.reset();
        }
        else
        {
            GameObject bar = Instantiate(m_SourceHightLight) as GameObject;
            bar.SetActive(true);
            Transform xform = bar.transform;
            xform.parent = transform;
            xform.localPosition = Vector3.zero;
            retBar = bar.GetComponent<MainHighLightHp>();

            xform.localScale = new Vector3(347, 18, 0);
        }
        return retBar;
    }

    /// <summary>
    /// Uses the same off-screen parking and duplicate guard as recycleBar.
    /// </summary>
    public void recycleHightLightBar(MainHighLightHp bar)
    {
        if (m_HightLightCache.Contains(bar) == false)
        {
            bar.transform.localPosition = new Vector3(0, 3000, 0);
            m_HightLightCache.Add(bar);
        }
    }
}
