/*
 * Decides which enemy HP panel is active when an enemy monster or summon is created. A boss
 * arriving while the boss panel is inactive turns that panel on, initializes it with the role and
 * hides the monster panel. A non-boss turns on the monster panel only when it is inactive and the
 * boss panel shows no role. Roles on the local player's stand point and other character types are
 * ignored.
 */
using UnityEngine;

public class MainMonsterHpPlug : MonoBehaviour
{
    public MainBossHp m_BossHp;
    public MainMonsterHp m_MonsterHp;
    void Start()
    {

        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);

    }

    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
    }
    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
    }

    void onRoleCreate(EventId eveId, EventBase data)
    {
        if (m_BossHp == null || m_MonsterHp == null)
        {
            return;
        }
        Character ch = data.ch;
        if (ch.standPoint == FallenTitan.FTPlayerLocal.Instance().standPoint)
        {
            return;
        }
        if (ch.type != CharacterType.CT_Monster && ch.type != CharacterType.CT_Summoning)
        {
            return;
        }
        if (!m_BossHp.gameObject.activeSelf && ch.isBoss())
        {
            m_BossHp.gameObject.SetActive(true);
            m_BossHp.initByRole(ch);
            m_MonsterHp.gameObject.SetActive(false);
            return;
        }
        if (!m_MonsterHp.gameObject.activeSelf && !ch.isBoss() && m_BossHp.currentShowRole == null)
        {
            m_MonsterHp.gameObject.SetActive(true);
            m_BossHp.gameObject.SetActive(false);
            return;
        }

    }
}
