/*
 * Toggles the local player's auto-battle flag and swaps the start and cancel backgrounds and the
 * status label to match. It switches once at start in arena battles (BATTLE_JJC). When a
 * BattleResult event arrives, it turns auto-battle off if it is on, then hides itself.
 */
using UnityEngine;
/// <summary>
/// 战地界面里，自动战斗UI
/// </summary>
public class MainAutoBattle : MonoBehaviour {

    public GameObject m_LabelShow;
    public GameObject m_SkillButtons;
    private GameObject m_JoyStick;
    public Transform m_Parent;
    public UISprite m_AutoBattleBg;
    public UISprite m_AutoBattleCancelBg;
    public GameObject m_Button;

	// Use this for initialization
	void Start () {
        // m_JoyStick is looked up as the 'Fixed' child of m_Parent's parent; any missing step
        // leaves it null.
        if (m_Parent != null)
        {
            Transform parent = m_Parent.parent;
            if (parent != null)
            {
                Transform tran = parent.Find("Fixed");
                if (tran != null)
                {
                    m_JoyStick = tran.gameObject;
                }
            }

        }
        if ( BattleBase.singleton() != null
            && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC )
        {
            // ClickAutoFight reads this flag and flips it, so the value set here decides the state
            // it switches to.
            FallenTitan.FTPlayerLocal.Instance().autoBattle = true;
            ClickAutoFight();
        }
	}

    void OnEnable()
    {
        ClientEvent.singleton().registerEvent(EventId.BattleResult, onBattleResult);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BattleResult, onBattleResult);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BattleResult, onBattleResult);
    }

    void onBattleResult(EventId eveId, EventBase data)
    {
        // Toggling while the flag is on clears it and restores the start background before the
        // panel hides.
        if ( FallenTitan.FTPlayerLocal.Instance().autoBattle)
        {
            ClickAutoFight();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Flips the flag: from off it turns on and shows the cancel background and label; from on it
    /// turns off and shows the start background. Missing widgets are skipped.
    /// </summary>
    void ClickAutoFight()
    {
        bool isCancel = false;
        if (FallenTitan.FTPlayerLocal.Instance().autoBattle)
        {
            isCancel = true;
        }
        FallenTitan.FTPlayerLocal.Instance().autoBattle = !isCancel;

        if (!isCancel)
        {
            if (m_AutoBattleBg != null)
            {
                m_AutoBattleBg.gameObject.SetActive(false);
            }
            if (m_AutoBattleCancelBg != null)
            {
                m_AutoBattleCancelBg.gameObject.SetActive(true);
            }
            if (m_LabelShow != null)
            {
                m_LabelShow.SetActive(true);
            }
        }
        else
        {
            if (m_AutoBattleBg != null)
            {
                m_AutoBattleBg.gameObject.SetActive(true);
            }
            if (m_AutoBattleCancelBg != null)
            {
                m_AutoBattleCancelBg.gameObject.SetActive(false);
            }
            if (m_LabelShow != null)
            {
                m_LabelShow.SetActive(false);
            }
        }
    }
}
