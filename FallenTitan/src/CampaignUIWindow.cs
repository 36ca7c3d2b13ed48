/*
 * Window that puts guide markers on the Arena, Duel and Relics buttons when each guide flag is
 * set, and closes itself when FunUIOpenedInMailHall fires. Start registers the event handler;
 * CloseWindow and OnDestroy both unregister it.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class CampaignUIWindow : GTWindow
{
    UICenterOnChild dragPanel;

    Transform btnLeft;
    Transform btnRight;

    // Use this for initialization
	void Start()
	{		
        ClientEvent.singleton().registerEvent(EventId.FunUIOpenedInMailHall, new ClientEvent.EventDelegate(FunUIOpened));

        // Each flag is read from guide_num by its NewGuidelines index. The markers anchor to the
        // GuidePoint child of btn_3, btn_5 and btn_4 respectively, so renaming those children
        // breaks the lookup.
        bool isGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Arena];
        if (isGuide)
        {
            Transform btn = base.transform.Find("Camera/Panel/Table/btn_3/GuidePoint");
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Arena, btn, Vector3.zero);
        }

        isGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Duel];
        if (isGuide)
        {
            Transform btn = base.transform.Find("Camera/Panel/Table/btn_5/GuidePoint");
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Duel, btn, Vector3.zero);
        }

        isGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Relics];
        if (isGuide)
        {
            Transform btn = base.transform.Find("Camera/Panel/Table/btn_4/GuidePoint");
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Relics, btn, Vector3.zero);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ClientEvent.singleton().unregisterEvent(EventId.FunUIOpenedInMailHall, new ClientEvent.EventDelegate(FunUIOpened));
    }

    void FunUIOpened(EventId id, EventBase eve)
    {
        CloseWindow();
    }

    void CloseWindow()
    {
        ClientEvent.singleton().unregisterEvent(EventId.FunUIOpenedInMailHall, new ClientEvent.EventDelegate(FunUIOpened));
        GTWindow window = (GTWindow)this;
        // The window is passed by reference so that the manager can act on this window's reference
        // directly.
        ZalveFen.GTWindowManager.CloseWindow(ref window);
    }
}
