using FallenTitan;
using UnityEngine;

/// <summary>
/// A slot ("Image Button N") of the outfit window: the worn item's ForOutfitDragItem returns
/// here, and an item dragged onto it from the bag is put on.
/// </summary>
public class OutfitGrid : MonoBehaviour
{
    void OnDrop(GameObject go)
    {
        DragItem item = go.GetComponent<DragItem>();
        if (item == null)
        {
            return;
        }
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(item.UserData2);
        if (bo == null || !FTFunctionClass.WhetherCanEquip(bo.ObjetType))
        {
            return;
        }
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (model != null)
        {
            model.notifyfunction("sendEquipMsg", bo.GetGrid());
        }
    }
}
