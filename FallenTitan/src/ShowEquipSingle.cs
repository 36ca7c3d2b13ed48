using UnityEngine;

/// <summary>
/// One row of the list of bag equipment that fits a slot (CanEquipList): icon, coloured name,
/// level and score; checking its box makes it the selection of the EquipList.
/// </summary>
public class ShowEquipSingle : MonoBehaviour
{
    private BagObject m_bagobject;

    public void ShowEquipDetails(BagObject bo)
    {
        m_bagobject = bo;
        if (bo == null)
        {
            return;
        }
        Type_Object type_obj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);
        if (type_obj != null)
        {
            Transform icon = transform.Find("Texture");
            if (icon != null)
            {
                Utility.SetTexture(type_obj, icon.GetComponent<UITexture>());
            }
            Helper.ChangeLabeText(transform, "Label name", type_obj.colorName);
            Helper.ChangeLabeText(transform, "Label level", type_obj.m_usedlevel.ToString());
        }
        Helper.ChangeLabeText(transform, "Label score", bo.BattleScore.ToString());
        Transform checkbox = transform.Find("Checkbox");
        if (checkbox != null)
        {
            UIEventListener.Get(checkbox.gameObject).onClick = Choose;
        }
    }

    private void Choose(GameObject go)
    {
        EquipList equiplist = NGUITools.FindInParents<EquipList>(gameObject);
        if (equiplist != null && m_bagobject != null)
        {
            equiplist.Init(m_bagobject.GMID);
        }
    }
}
