using UnityEngine;

/// <summary>
/// The panel of bag items that fit one slot of the outfit window (filled by CanEquipList). It
/// keeps the chosen row and puts it on with its equip button.
/// </summary>
public class EquipList : MonoBehaviour
{
    private long m_gmid;

    void Start()
    {
        Transform btn = transform.Find("Button equip");
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = Equip;
        }
    }

    /// <summary>
    /// Chooses the bag object of that gmid.
    /// </summary>
    public void Init(long gmid)
    {
        m_gmid = gmid;
    }

    private void Equip(GameObject go)
    {
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (bo == null || model == null)
        {
            return;
        }
        model.notifyfunction("sendEquipMsg", bo.GetGrid());
        gameObject.SetActive(false);
    }
}
