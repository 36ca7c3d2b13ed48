/*
 * Shows the level, profession head icon and hp bar of one opposing player, meaning a player
 * character whose standPoint differs from the local player's. When enabled, it picks the first
 * such character from the character manager, or hides the whole panel if there is none. A newly
 * created enemy player is shown only while nothing is shown yet. The panel also switches to any
 * enemy player the local player finishes an attack on. Hp-change events for the shown character
 * resize the bar and rewrite the label.
 */
using FallenTitan;
using System.Text;
using UnityEngine;

public class MainPlayerHp : MonoBehaviour
{
    public UISprite m_Hp;
    public Transform m_HpTran;
    public UILabel m_Lv;
    private Character m_ShowRole;
    public UISprite m_Head;
    public UILabel m_HpLabel;
    /// <summary>
    /// Full-hp bar width, read once from m_HpTran's x scale in Start; the bar scale is this width
    /// times the hp fraction.
    /// </summary>
    private float m_MaxLength;
    public GameObject m_TotalControl;

    // Use this for initialization
    void Start()
    {
        if (m_Hp != null)
        {
            m_MaxLength = m_HpTran.localScale.x;
        }    

        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.AttackComplete, onAttackComplete, FallenTitan.FTPlayerLocal.Instance());
    }

    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.AttackComplete, onAttackComplete, FallenTitan.FTPlayerLocal.Instance());

        // The holder carries the result out of the foreachCharacter callback, which fills it with
        // the first match only.
        Character.Holder h = new Character.Holder();
        FTCharacterManager.GetManager().foreachCharacter(getShowRole, h);
        if (h.ch == null)
         {
            if( m_TotalControl != null )
            {
                m_TotalControl.SetActive(false);
            }           
            return;
         }
         showRole(h.ch, 0);
    }

    void getShowRole(Character ch, object ob)
    {
        Character.Holder h = ob as Character.Holder;
        // Once the holder is filled, all later characters are skipped.
        if (h.ch != null)
            return;
        if (ch.type != CharacterType.CT_Player)
            return;
        if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
            return;
        h.ch = ch;
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, onAttackComplete);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, onAttackComplete);
    }

    void onAttackComplete(EventId eveId, EventBase data)
    {
        // Only an attack made by the local player on a different, opposing player character
        // changes the shown target.
        DamageEvent de = data as DamageEvent;
        Character otherChar = de.otherCh;
        if (otherChar == m_ShowRole)
            return;
        Character ch = de.ch;
        if (ch != FTPlayerLocal.Instance())
            return;

        if (otherChar.standPoint == FTPlayerLocal.Instance().standPoint)
            return;

        if (otherChar.type != CharacterType.CT_Player)
            return;

        this.showRole(otherChar, 0);
    }

    void onRoleCreate(EventId eveId, EventBase data)
    {
        // New enemies are taken only while no target is shown.
        if (m_ShowRole != null)
            return;
        Character ch = data.ch;
        if (m_ShowRole == ch)
            return;
        if (ch.type != CharacterType.CT_Player)
            return;

        if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
            return;

        showRole(ch, 0);
    }

    void hpChangeListener(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        if (m_ShowRole != ch)
            return;
        if (ch.type != CharacterType.CT_Player)
            return;
        updateHpShow(ch);
    }

    void showRole(Character ch, float changeVal)
    {
        m_TotalControl.SetActive(true);
        m_ShowRole = ch;

        if (m_Lv != null)
        {
            m_Lv.text = ch.lv.ToString();
        }

        if (m_Head != null && ch.type == CharacterType.CT_Player)
        {
            FallenTitan.Player p = ch as FallenTitan.Player;
            // Sprite names count professions from 1, so profession 0 maps to profession_1.
            m_Head.spriteName = "profession_" + (int)(p.profession + 1);
        }
        updateHpShow(ch);
    }

    void updateHpShow(Character ch)
    {
        if (m_Hp != null && m_HpTran != null)
        {
            float maxHp = ch.getAttri(FightAttribute.enHP);
            float curHp = ch.hp;
            // With a max hp of 0 the bar is left unchanged, but the label is still written.
            if (maxHp != 0)
            {
                // Example: with m_MaxLength 200 and hp 300 of 600, the fraction is 0.5 and the bar
                // scale is 100; values above max are clamped to the full width.
                float val = curHp / maxHp;
                val = val > 1 ? 1 : val;
                float barLength = (float)(m_MaxLength * val);
                if (barLength == 0)
                {
                    // Zero hp keeps a tiny positive x scale instead of zero and hides the bar
                    // object.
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
                // Whole numbers only, for example 300/600.
                sb.AppendFormat("{0}/{1}", (int)curHp, (int)maxHp);
                m_HpLabel.text = sb.ToString();
            }
        }
    }
}
