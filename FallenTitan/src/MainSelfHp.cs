/*
 * Shows the local player's level, profession head icon and health bar with a "current/max" label.
 * Start records the full bar length, registers for HpChange and RoleCreate, and draws once.
 * OnEnable registers the same handlers, and OnDisable and OnDestroy remove them. RoleCreate
 * redraws everything, while HpChange redraws only the bar and label.
 */
using FallenTitan;
using System.Text;
using UnityEngine;

public class MainSelfHp : MonoBehaviour
{
    public UISprite m_Hp;
    public Transform m_HpTran;
    public UILabel m_Lv;
    public UISprite m_Head;
    public UILabel m_HpLabel;
    private float m_MaxLength;

    // Use this for initialization
    void Start()
    {
        if (m_Hp != null)
        {
            // The starting x scale of m_HpTran is the bar length at full health.
            m_MaxLength = m_HpTran.localScale.x;
        }        

        // Events are registered with the local player as an extra argument, and the handlers also
        // check the character.
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener, FTPlayerLocal.Instance());
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate, FTPlayerLocal.Instance());

        updateShow();
    }

    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener, FTPlayerLocal.Instance());
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate, FTPlayerLocal.Instance());
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
    }

    void onSelfCreate(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        // RoleCreate for any other character is ignored, so only a recreated local player triggers
        // a full redraw.
        if (ch != FallenTitan.FTPlayerLocal.Instance())
            return;

        updateShow();
    }

    void hpChangeListener(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        if (ch != FTPlayerLocal.Instance())
            return;

        updateHpShow(ch);
    }

    void updateShow()
    {
        // Always shows the local player; it is treated as created by Start time.
        Character ch = FTPlayerLocal.Instance();
        if (m_Lv != null)
        {
            m_Lv.text = ch.lv.ToString();
        }

        if (m_Head != null && ch.type == CharacterType.CT_Player)
        {
            FallenTitan.Player p = ch as FallenTitan.Player;
            // Profession counts from 0 and sprite names from 1, so profession 0 uses
            // "profession_1".
            m_Head.spriteName = "profession_" + (int)(p.profession + 1);
        }
        updateHpShow(ch);
    }

    void updateHpShow(Character ch)
    {
        if (m_Hp != null && m_HpTran != null)
        {
            // Max HP is the enHP fight attribute and current HP is ch.hp; a max of 0 skips
            // resizing the bar but still writes the label.
            float maxHp = ch.getAttri(FightAttribute.enHP);
            float curHp = ch.hp;
            if (maxHp != 0)
            {
                float val = curHp / maxHp;
                // Example: 1200 of 1000 clamps to 1, and 250 of 1000 with a full length of 200
                // gives a bar of 50.
                val = val > 1 ? 1 : val;
                float barLength = (float)(m_MaxLength * val);
                // Empty health hides the bar and keeps the scale slightly above zero.
                if (barLength == 0)
                {
                    barLength = (float)0.00001;
                    m_HpTran.gameObject.SetActive(false);
                }
                else
                {
                    m_HpTran.gameObject.SetActive(true);
                }
                Vector3 vec = new Vector3(barLength, m_HpTran.localScale.y, m_HpTran.localScale.z);
                if (vec.x <= 0)
                    vec.x = 0.00001f;
                m_HpTran.localScale = vec;
            }

            if (m_HpLabel != null)
            {
                StringBuilder sb = new StringBuilder();
                // Both values are cut to whole numbers, so 99.7 of 100.0 shows "99/100".
                sb.AppendFormat("{0}/{1}", (int)curHp, (int)maxHp);
                m_HpLabel.text = sb.ToString();
            }
        }
    }
}
