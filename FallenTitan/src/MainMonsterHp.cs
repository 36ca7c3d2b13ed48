/*
 * Shows the HP bar, level and name of the last non-boss enemy monster or summon whose HP changed,
 * with a shadow bar trailing the real bar after damage. hpChangeListener picks the role and calls
 * showRole or updateHpShow. updateHpShow scales m_HpTran at once and, on a loss, starts a state
 * machine run by Update: CST_PreChange waits 0.3 s, then CST_Change shrinks m_HpShadowTran at 80
 * units per second until it meets the HP bar. onRoleDie clears the role and hides the widgets, or
 * leaves hiding to Update while the shadow still moves.
 */
using UnityEngine;

public class MainMonsterHp : MonoBehaviour
{
    public UISprite m_FrameBg;
    public UISprite m_Hp;
    public Transform m_HpTran;
    public UILabel m_Lv;
    public UILabel m_NameLabel;
    public GameObject m_HpBg;

    Character m_ShowRole;
    public Transform m_HpShadowTran;
    /// <summary>
    /// CST_None: shadow idle; CST_PreChange: pause before shrinking; CST_Change: shadow shrinking
    /// toward the HP bar.
    /// </summary>
    private enum ChangeStateType
    {
        CST_None,
        CST_PreChange,
        CST_Change,
    }
    readonly float m_ChangeSpeed = 80;
    readonly float m_PreChangeTime = 0.3f;
    private float m_MaxLength;
    private float m_CurrentPreTime;
    private ChangeStateType m_ChangeState;
    void Start()
    {
        if (m_Hp != null)
        {
            // Widths are set through x scale, so the starting scale of m_HpTran is taken as the
            // full-HP width.
            m_MaxLength = m_HpTran.localScale.x;
        }
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
    }
    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
    }
    void OnEnable()
    {
        setVisible(false);
        m_ChangeState = ChangeStateType.CST_None;
        // Registered here as well as in Start so a re-enabled panel hears events again after
        // OnDisable removed the listeners.
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
    }
    void onRoleDie(EventId eveId, EventBase data)
    {
        if (data.ch != m_ShowRole)
        {
            return;
        }
        // If the shadow is still animating, the widgets stay visible and Update hides them when it
        // catches up.
        if (m_ChangeState == ChangeStateType.CST_None)
        {
            setVisible(false);
        }
        m_ShowRole = null;
    }


    void hpChangeListener(EventId eveId, EventBase data)
    {
        CharacterIntEvent intEvent = data as CharacterIntEvent;

        Character ch = data.ch;

       

        // Only enemy monsters and summons are shown; bosses are skipped here.
        if (ch.type != CharacterType.CT_Monster && ch.type != CharacterType.CT_Summoning)
        {
            return;
        }
        if (ch.standPoint == FallenTitan.FTPlayerLocal.Instance().standPoint)
        {
            return;
        }
        if (ch.isBoss())
        {
            return;
        }
        // A different role replaces the shown one and resets the shadow; the same role only
        // updates the bars.
        if (m_ShowRole == null)
        {
            setVisible(true);
            m_ShowRole = ch;
            showRole(ch, intEvent.i);
        }
        else if (m_ShowRole != ch)
        {
            m_ShowRole = ch;
            showRole(ch, intEvent.i);
        }
        else
        {
            updateHpShow(ch, false,intEvent.i);
        }
    }


    void setVisible(bool b)
    {
       
        m_FrameBg.gameObject.SetActive(b);
        m_Hp.gameObject.SetActive(b);
        m_Lv.gameObject.SetActive(b);
        m_NameLabel.gameObject.SetActive(b);
        m_HpShadowTran.gameObject.SetActive(b);
        if (m_HpBg != null)
        {
            m_HpBg.SetActive(b);
        }
    }
    void showRole(Character ch, float changeVal)
    {
        if (m_Lv != null)
        {
            m_Lv.text = ch.lv.ToString();
        }
        if (m_NameLabel != null)
        {
            m_NameLabel.text = ch.roleName;
        }
        if (ch.monsterType == MonsterType.MT_ELITE)
        {
            m_FrameBg.spriteName = "EliteMoinsterHpFrame";
        }
        else
        {
            m_FrameBg.spriteName = "MoinsterHpFrame";
        }
        updateHpShow(ch, true,changeVal);
    }

    void updateHpShow(Character ch, bool roleChange, float changeVal)
    {
        if (m_Hp != null && m_HpTran != null)
        {
            float attriHp = ch.getAttri(FightAttribute.enHP);
            if (attriHp != 0)
            {
                float currentHp = ch.hp;
                if (roleChange)
                {
                    // Either branch gives current HP plus the size of the change, capped at 1;
                    // e.g. 700 HP after -300 on a 1000 maximum puts the shadow at full width.
                    float srcRate = 0;
                    if (changeVal >= 0)
                    {
                        srcRate = (currentHp + changeVal) / attriHp;
                    }
                    else
                    {
                        srcRate = (currentHp - changeVal) / attriHp;
                    }

                    srcRate = (srcRate>1)?1:srcRate;
                    Vector3 loc = new Vector3(m_MaxLength * srcRate, m_HpShadowTran.localScale.y, m_HpShadowTran.localScale.z);
                    if (loc.x <= 0)
                    {
                        loc.x = 0.00001f;
                    }
                    m_HpShadowTran.localScale = loc;
                    m_ChangeState = ChangeStateType.CST_None;
                }
                float rate = currentHp / attriHp;
                rate = (rate > 1) ? 1 : rate;
                float ml = m_MaxLength * rate;
                // Zero HP hides the bar object while keeping a tiny positive scale, as zero scales
                // are avoided throughout.
                if (ml == 0)
                {
                    ml = 0.00001f;
                    m_HpTran.gameObject.SetActive(false);
                }
                else
                {
                    m_HpTran.gameObject.SetActive(true);
                }
                Vector3 tarLoc = new Vector3(ml, m_HpTran.localScale.y, m_HpTran.localScale.z);
                if (tarLoc.x <= 0) 
                {
                    tarLoc.x = 0.00001f;
                }
                m_HpTran.localScale = tarLoc;
                // Only a loss while the shadow is idle starts the delay; a loss during a running
                // animation lets it continue toward the new width.
                if (m_ChangeState == ChangeStateType.CST_None && changeVal < 0)
                {
                    m_ChangeState = ChangeStateType.CST_PreChange;
                    m_CurrentPreTime = 0;
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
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
            // E.g. shadow at 200 and HP bar at 120: after 0.5 s of frames it sits at 160, and once
            // a step would reach 120 it snaps to the HP bar's scale.
            float curX = m_HpShadowTran.localScale.x - Time.deltaTime * m_ChangeSpeed;
            if (curX <= m_HpTran.localScale.x)
            {
                Vector3 loc = m_HpTran.localScale;
                if (loc.x <= 0)
                {
                    loc.x = 0.00001f;
                }
                m_HpShadowTran.localScale = loc;
                m_ChangeState = ChangeStateType.CST_None;

                // The role died during the animation, so hiding happens now that the shadow has
                // caught up.
                if (m_ShowRole == null)
                {
                    setVisible(false);

                }

            }
            else
            {

                Vector3 loc = new Vector3(curX, m_HpShadowTran.localScale.y, m_HpShadowTran.localScale.z);
                if (loc.x <= 0)
                {
                    loc.x = 0.00001f;
                }
                m_HpShadowTran.localScale = loc;
            }
        }
    }
}
