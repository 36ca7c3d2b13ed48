using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// The repair confirmation window (ui/scene_role_info/Durable): the durability and cost of the
/// equipment to repair, and a sure button that sends the repair, of all worn equipment or of the
/// items chosen in the repair list (UI_EquipFixEvent).
/// </summary>
public class Ui_Event_Durable : MonoBehaviour
{
    private static Ui_Event_Durable m_Instance;
    private RepaireType m_type;

    public static Ui_Event_Durable getinstance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
        Transform sure = transform.Find("Button sure");
        if (sure != null)
        {
            UIEventListener.Get(sure.gameObject).onClick = OnSure;
        }
        Transform close = transform.Find("Button close");
        if (close != null)
        {
            UIEventListener.Get(close.gameObject).onClick = OnClose;
        }
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    /// <summary>
    /// Shows the pieces to repair, their durability now and at most, and the silver it costs.
    /// </summary>
    public void ShowDurableValue(List<uint> equipIds, int current, int max, int spend, RepaireType type)
    {
        m_type = type;
        Helper.ChangeLabeText(transform, "Label count", equipIds == null ? "0" : equipIds.Count.ToString());
        Helper.ChangeLabeText(transform, "Label durable", current + "/" + max);
        Helper.ChangeLabeText(transform, "Label money", spend.ToString());
    }

    private void OnSure(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (model != null)
        {
            if (m_type == RepaireType.AllEquipRepaire)
            {
                model.notifyfunction("RequestRepairAllObject", null);
            }
            else
            {
                model.notifyfunction("RequestRepairEnsureSingleEquip", UI_EquipFixEvent.GetSingleList);
            }
        }
        CloseWindow();
    }

    private void OnClose(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseWindow();
    }

    private void CloseWindow()
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
}
