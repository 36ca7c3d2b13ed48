/*
 * Adds up the gold from drop items destroyed in a dungeon and shows the running total, formatted
 * by Helper.MoneyFormatInput. The total restarts at 0 on each enable, and the widget hides itself
 * in trap and relics battles.
 */
using FallenTitan;
using UnityEngine;
/// <summary>
/// 该脚本挂在副本中的金币获取显示界面上
/// </summary>
public class MainFbGetGoldShow : MonoBehaviour {

    public UILabel m_NumShow;

    int m_Num = 0;
    // Use this for initialization
    void Start() {

        if (BattleBase.singleton() != null)
        {
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_TRAP
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_RELICS)
            {
                // Hiding here fires OnDisable, which removes the listener added in OnEnable.
                gameObject.SetActive(false);
                return;
            }
        }

        m_Num = 0;

        ClientEvent.singleton().registerEvent(EventId.DropItemDestroy, onPickUpGold);

        m_NumShow.text = "0";
    }

    void OnEnable()
    {
        m_Num = 0;
        m_NumShow.text = "0";
        ClientEvent.singleton().registerEvent(EventId.DropItemDestroy, onPickUpGold);
    }

    void OnDisable()
    {
        ClientEvent.singleton().unregisterEvent(EventId.DropItemDestroy, onPickUpGold);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.DropItemDestroy, onPickUpGold);
    }

    void onPickUpGold(EventId eveId, EventBase data)
    {
        if (m_NumShow == null)
        {
            return;
        }

        DropItemEvent die = data as DropItemEvent;
        FTDropItem dIt = die.dropItem;
        // Only gold drops count; other dropped items leave the total unchanged.
        if (dIt.type == FTDropItem.Type.Gold)
        {
            m_Num += dIt.count;

            string moneyStr = Helper.MoneyFormatInput(m_Num);
            m_NumShow.text = moneyStr;
        }
    }
}
