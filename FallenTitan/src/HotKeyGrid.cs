using UnityEngine;

/// <summary>
/// A slot of the consumable shortcut bar: takes an item dropped from the bag, or swaps with
/// another slot, through the shortcut model. Slots are counted from 0.
/// </summary>
public class HotKeyGrid : MonoBehaviour
{
    public void addShortCut(DragItem item, int index)
    {
        HotKey key = new HotKey();
        key.typeid = item.UserData1;
        key.keyposition = index;
        SendHotKey(key);
    }

    public void ExchangeShortcuts(int newIndex, int oldIndex)
    {
        int newType = GetTypeAt(newIndex);
        int oldType = GetTypeAt(oldIndex);
        HotKey toOld = new HotKey();
        toOld.typeid = newType;
        toOld.keyposition = oldIndex;
        SendHotKey(toOld);
        HotKey toNew = new HotKey();
        toNew.typeid = oldType;
        toNew.keyposition = newIndex;
        SendHotKey(toNew);
    }

    private int GetTypeAt(int index)
    {
        ShortCutGoods good = Consumable.getinstance().consumable.Find(one => one.Id == index + 1);
        return good == null ? 0 : good.typeid;
    }

    private void SendHotKey(HotKey key)
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);
        if (model != null)
        {
            model.notifyfunction("SendHotKeyConsum", key);
        }
    }
}
