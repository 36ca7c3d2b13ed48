using UnityEngine;

/// <summary>
/// The item detail of the shop (ui/scene_NPC_Shop/detail): icon, coloured name, level, price and
/// description of one object, read from the local table; the buy button shows only for an item
/// that can be bought here.
/// </summary>
public class NPCShop_Detail : MonoBehaviour
{
    public void ReadDatabaseShowObjectInfo(uint object_id, bool canBuy)
    {
        Transform panel = transform.Find("Camera/Anchor/detail_panel");
        Type_Object obj = Local_Type_Object.getInstance().GetObj(object_id);
        if (panel == null || obj == null)
        {
            Helper.LogError("NPCShop_Detail: no object " + object_id);
            return;
        }
        Transform icon = panel.Find("icon");
        if (icon != null)
        {
            Utility.SetTexture(obj, icon.GetComponent<UITexture>());
        }
        SetLabel(panel, "label_name", obj.colorName);
        SetLabel(panel, "label_level", obj.m_usedlevel.ToString());
        SetLabel(panel, "label_price", obj.m_buygold.ToString());
        SetLabel(panel, "label_describe", obj.m_describe);
        Transform buy = panel.Find("button_buy");
        if (buy != null)
        {
            buy.gameObject.SetActive(canBuy);
        }
    }

    private void SetLabel(Transform panel, string path, string text)
    {
        Transform find = panel.Find(path);
        if (find == null)
        {
            return;
        }
        UILabel label = find.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }
}
