using UnityEngine;
using ZalveFen;

/// <summary>
/// The unsealing window (ui/scene_role_info/relieve_seal_ui). A sealed equipment dropped on its
/// XSeal slot sets m_typeid and m_gmid and shows the cost; the sure
/// button asks the server to unseal it and the bag model's reply is shown by ShowDesealResult.
/// </summary>
public class UiEvent_Seal : MonoBehaviour
{
    public int m_typeid;
    public long m_gmid;

    private BaseModel localmodel;

    void Start()
    {
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (localmodel != null)
        {
            localmodel.RegisterViewObject("ShowDesealResult", gameObject);
        }
        Transform sure = transform.Find("Camera/Anchor/Panel/Button sure");
        if (sure != null)
        {
            UIEventListener.Get(sure.gameObject).onClick = OnSure;
        }
        Transform close = transform.Find("Camera/Anchor/Panel/Button close");
        if (close != null)
        {
            UIEventListener.Get(close.gameObject).onClick = OnClose;
        }
    }

    private void OnSure(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
        BagObject bo = bag == null ? null : bag.getObjectByGMID(m_gmid);
        if (bo == null || localmodel == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("seal choose"));
            return;
        }
        localmodel.notifyfunction("SendRelieveSeal", bo.GetGrid());
    }

    /// <summary>
    /// 0 is done: the slot is emptied. Any other result is shown by its key "deseal result N".
    /// </summary>
    private void ShowDesealResult(int result)
    {
        if (result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("deseal result " + result));
            return;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("deseal result 0"));
        m_typeid = 0;
        m_gmid = 0;
        Transform icon = transform.Find("Camera/Anchor/Panel/seal/icon");
        if (icon != null)
        {
            Utility.EmptyTexture(icon.GetComponent<UITexture>());
        }
    }

    private void OnClose(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        if (localmodel != null)
        {
            localmodel.notifyfunction("SetIfSealOpen", false);
        }
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }

    void OnDestroy()
    {
        if (localmodel != null)
        {
            localmodel.UngisterViewObject(gameObject);
        }
    }
}
