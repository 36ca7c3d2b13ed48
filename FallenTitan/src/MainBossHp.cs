/*
 * Tracks one enemy boss for the boss HP panel and passes its HP changes to BossHpHolder. HpChange
 * events from enemy bosses that are monsters or summons either switch the panel to that character
 * or, for the one already shown, forward the event's int as the HP change. When the shown boss
 * dies, the first living enemy boss monster found among all characters takes its place. initByRole
 * sets the character directly.
 */
using FallenTitan;
using UnityEngine;
//老板血条
public class MainBossHp : MonoBehaviour
{
    public UISprite m_Hp;
    public Transform m_HpTran;
    public UILabel m_Lv;
    public UILabel m_NameLabel;
    public BossHpHolder m_HpHolder;


    private Character m_ShowRole;
	// Use this for initialization
	void Start () {
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
	}

    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, hpChangeListener);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
    }

    //角色死亡
    void onRoleDie(EventId eveId, EventBase data)
    {
        // Deaths of characters other than the shown one are ignored.
        if (data.ch != m_ShowRole)
        {
            return;
        }
        Character.Holder ch = new Character.Holder();
        // foreachToGetBoss fills the holder with the first match and skips the rest, so the pick
        // follows the manager's iteration order.
        FTCharacterManager.GetManager().foreachCharacter(foreachToGetBoss, ch);
        if (ch.ch == null)
        {
            // With no boss left the reference is cleared, but the labels and bars keep their last
            // values.
            m_ShowRole = null;
        }
        else
        {
            m_ShowRole = ch.ch;
            showRole(m_ShowRole);
        }
    }

    public Character currentShowRole
    {
        get { return m_ShowRole; }
    }

    /// <summary>
    /// Unlike hpChangeListener, this accepts monsters only, not summons, and also skips dead ones.
    /// </summary>
    void foreachToGetBoss(Character ch, object data)
    {
        Character.Holder chData = data as Character.Holder;
        if (chData.ch != null)
        {
            return;
        }

        if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
        {
            return;
        }

        if (ch.type == CharacterType.CT_Monster && !ch.hasBodyState(BodyState.BS_Die) && ch.isBoss())
        {
            chData.ch = ch;
        }
    }

    void hpChangeListener(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        if (ch.type != CharacterType.CT_Monster && ch.type != CharacterType.CT_Summoning)
        {
            return;
        }
        if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
        {
            return;
        }
        if (ch.isBoss() == false)
        {
            return;
        }
        // Switching characters goes through showRole, which passes a change of 0, so start and
        // current HP match and no drain is queued.
        if (m_ShowRole == null)
        {
            m_ShowRole = ch;
            showRole(ch);
        }
        else if (m_ShowRole != ch)
        {
            m_ShowRole = ch;
            showRole(ch);
        }
        else
        {
            // Only for the boss already shown does the event's int reach updateShow as the change
            // that BossHpHolder animates.
            CharacterIntEvent intEvent = data as CharacterIntEvent;
            if (m_HpHolder != null)
            {
                m_HpHolder.updateShow(ch, intEvent.i);
            }
        }
    }

    void showRole(Character ch)
    {
        if (m_Lv != null)
        {
            m_Lv.text = ch.lv.ToString();
        }
        if (m_NameLabel != null)
        {
            m_NameLabel.text = ch.roleName;
        }
        if (m_HpHolder != null)
        {
            m_HpHolder.updateShow(ch, 0);
        }
        
    }

    //1V1创建时
    public void initByRole(Character role)
    {
        m_ShowRole = role;
        showRole(m_ShowRole);
    }
}
