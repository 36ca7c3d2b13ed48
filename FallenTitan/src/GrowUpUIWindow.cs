/*
 * Shows the local player's current battle point and marks each function button as locked or
 * unlocked, with a hint icon where there is work to do. Start subscribes to an event that fires
 * when a function UI opens in the main hall, then fills the labels once. OnDestroy unsubscribes
 * from that event. Each button's lock state comes from the guide model, while bHasActionNum asks
 * each system's manager whether pending work exists.
 */
using UnityEngine;

public class GrowUpUIWindow : GTWindow
{

    UILabel labelPoint;

	void Start () 
    {
        ClientEvent.singleton().registerEvent(EventId.FunUIOpenedInMailHall, this.FunUIOpened);
        string starLevelKey = Localization.Localize("Grow Up Stronger CurBattlePoint");
        Transform t = transform.Find("Camera/Anchor/Panel/Content/label_BattlePoint");
        if (t != null)
            labelPoint = t.GetComponent<UILabel>();
        if (labelPoint != null)
            labelPoint.text = string.Format(starLevelKey, FallenTitan.FTPlayerLocal.roleInfo.m_fightvalue);
        t = transform.Find("Camera/Anchor/Panel/funContent/btnTable");
        if (t != null)
        {
            UIMainButtonClick[] list = t.GetComponentsInChildren<UIMainButtonClick>();
            foreach (UIMainButtonClick c in list)
            {
                if (c != null)
                {
                    bool isUnlock = Guide_Model.SystemIsUnlock((int)c.m_ButtonType, false);
                    Transform suo = c.transform.Find("suo");
                    // The suo child is shown only while the system is still locked.
                    if (suo != null)
                        suo.gameObject.SetActive(!isUnlock);

                    Transform imgTransform = c.transform.Find("Background");
                    if (imgTransform != null)
                    {
                        UISprite img = imgTransform.GetComponent<UISprite>();
                        if (img != null)
                            img.color = (isUnlock) ? Color.white : Color.black;
                    }
                    bool hasActionNum = bHasActionNum(c.m_ButtonType);
                    Transform downApp = c.transform.Find("icon");
                    // The hint icon needs both pending work and an unlocked system.
                    if (downApp != null)
                        downApp.gameObject.SetActive(hasActionNum && isUnlock);
                }
            }
        }
	}

    /// <summary>
    /// Any button type not listed returns false. Count-based checks count as pending only when the
    /// result is above zero, for example 2 vacant slots gives true and 0 gives false.
    /// </summary>
    bool bHasActionNum(SYSTEM_UNLOCK_LIST m_ButtonType)
    {
        bool hasActionNum = false;
        if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_PET)
        {
            hasActionNum = PetInfoManager.GetInstance().IsExistCouldComposePet();
        } 
        else if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_INTENSIFY)
        {
            hasActionNum = (SmithyManager.GetInstance().BodyWillRefineEquip() > 0) ? true : false;
        }
        else if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_DAILYTASK)
        {
            hasActionNum = TaskModel.m_task_data.FindDayTask();
        }
        else if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_WISH)
        {
            hasActionNum = (ShengHenEffectHelper.GetInstance().GetVacantSlotNum() > 0) ? true : false;
        }
        else if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_SKILL)
        {
            hasActionNum = PlayerSkillManager.GetManager().IsNeedTips();
        }
        else if (m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_PROPERTYINSTENSIFY)
        {
            hasActionNum = ((SmithyManager.GetInstance().PlayerWillRefinforce()) > 0) ? true : false;
        }
        return hasActionNum;
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        ClientEvent.singleton().unregisterEvent(EventId.FunUIOpenedInMailHall, this.FunUIOpened);
    }

    void FunUIOpened(EventId id, EventBase eve)
    {
        // Whenever the event fires, every non-main window is closed through the window manager.
        ZalveFen.GTWindowManager.CloseNoMain();
    }

    void CloseWindow()
    {
        // Unsubscribes before the close request, so the handler does not run during the close.
        ClientEvent.singleton().unregisterEvent(EventId.FunUIOpenedInMailHall, this.FunUIOpened);
        GTWindow window = this;
        ZalveFen.GTWindowManager.CloseWindow(ref window);
    }

	
}
