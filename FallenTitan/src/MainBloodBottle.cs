/*
 * Shows the potion count and uses a potion on click, greying the icon at zero and hiding the whole
 * widget for a negative count. The count comes from BattleUiDataHolder and from BloodBottleChange
 * events. While the near-death guide is unseen and potions remain, the local player's HP changes
 * decide whether guideObj shows. The first time it shows, the seen flag is saved to the local
 * config, and later Starts skip the HP listeners.
 */
using FallenTitan;
using UnityEngine;
/// <summary>
/// 血瓶
/// </summary>
public class MainBloodBottle : MonoBehaviour {
    
    public UISprite m_BottleImage;
    public UILabel m_BottleCountLabel;

    private int m_BottleCount = 0;
	// Use this for initialization
	void Start () {
        int bottleNum = BattleUiDataHolder.singleton().bloodBottleCount;
	    updateShow(bottleNum);

        // HP listeners exist only for the guide and are filtered to the local player.
        if (!LocalConfig.singleton().GetConfig().firstWillDie && bottleNum > 0)
        {
            ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, FTPlayerLocal.Instance());
            ClientEvent.singleton().registerEvent(EventId.MaxHpChange, onHpChange, FTPlayerLocal.Instance());
        }
    }

    void onClick()
    {
        // The click is ignored when the shown count is zero.
        if (m_BottleCount > 0)
        {
            BattleUiDataHolder.singleton().useBloodBottle();
        }
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BloodBottleChange, onBottleChange);
        UnRegistBloodChange();
    }

    void OnEnable()
    {
        // Unregistering first keeps repeated enables from adding the listener twice.
        ClientEvent.singleton().unregisterEvent(EventId.BloodBottleChange, onBottleChange);
        ClientEvent.singleton().registerEvent(EventId.BloodBottleChange, onBottleChange, FTPlayerLocal.Instance());
        updateShow(BattleUiDataHolder.singleton().bloodBottleCount);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BloodBottleChange, onBottleChange);
    }

    void onBottleChange(EventId eveId, EventBase data)
    {
        CharacterIntEvent ie = data as CharacterIntEvent;
        int bottleCount = ie.i;

        updateShow(bottleCount);
    }

    void updateShow(int bottleCount)
    {
        m_BottleCount = bottleCount;
        // A negative count hides the whole widget; 0 hides the number and dims the icon to 20%
        // grey.
        if (m_BottleCount < 0)
        {
            gameObject.SetActive(false);
            return;
        }
        if (m_BottleCountLabel != null)
        {
            if (m_BottleCount > 0)
            {
                m_BottleCountLabel.gameObject.SetActive(true);
                m_BottleCountLabel.text = m_BottleCount.ToString();
            }
            else
            {
                m_BottleCountLabel.gameObject.SetActive(false);
            }
        }
        if (m_BottleImage != null)
        {
            if (m_BottleCount == 0)
            {
                m_BottleImage.color = new Color(0.2F, 0.2F, 0.2F);
            }
            else
            {
                m_BottleImage.color = Color.white;
            }
        }
    }

    public GameObject guideObj;
    void onHpChange(EventId eveId, EventBase data)
    {
        if (guideObj == null)
        {
            return;
        }
       // CalculateBloodRate decides from the event whether HP is low enough to count as about to
       // die.
       bool willDie = DieWarningUI.CalculateBloodRate(data);
        int bloodBottleCount = BattleUiDataHolder.singleton().bloodBottleCount;

        if (willDie && bloodBottleCount > 0)
        {
            LocalConfig.Config config = LocalConfig.singleton().GetConfig();
            // The seen flag is written to file only once; the guide still shows on later low-HP
            // events in this session.
            if (!config.firstWillDie)
            {
                config.firstWillDie = true;
                LocalConfig.singleton().writeFile();
            }
            guideObj.SetActive(true);
        }
        else
        {
            guideObj.SetActive(false);
        }

        // With no potions left the guide stays hidden and the HP listeners are removed.
        if (bloodBottleCount == 0)
        {
            UnRegistBloodChange();
        }
    }

    void UnRegistBloodChange()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.MaxHpChange, onHpChange);
    }
}
