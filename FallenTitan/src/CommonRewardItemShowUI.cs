/*
 * Shows one reward item: its name and icon are looked up by object id, and a count label appears
 * only for counts above 1. Clicking it opens a goods detail dialog for that item.
 */
using UnityEngine;
public class CommonRewardItemShowUI : MonoBehaviour
{
    RewardItemData itemData;

    UITexture itemIcon;
    UILabel labelName;
    UILabel Label_Count;
    
    public void SetData(RewardItemData data)
    {
        itemData = data;
        ShowData();
    }
    public void UpdataUIShow()
    {
        ShowData();
    }
    void Awake()
    {
        Transform findTrans = transform.Find("itemIcon");
        if (findTrans != null)
        {
            itemIcon = findTrans.GetComponent<UITexture>();
        }
        findTrans = transform.Find("Label_Name");
        if (findTrans != null)
        {
            labelName = findTrans.GetComponent<UILabel>();
        }
        findTrans = transform.Find("Label_Count");
        if (findTrans != null)
        {
            Label_Count = findTrans.GetComponent<UILabel>();
        }

        // Data set before Awake is skipped by ShowData because the widgets are still null, so
        // Awake draws it once the widgets are found.
        ShowData();
    }
    void ShowData()
    {
        if (itemData != null && itemIcon != null)
        {
            int tempobjID = itemData.m_objID;
            Type_Object findObj = Local_Type_Object.getInstance().GetObj((uint)tempobjID);
            if (findObj != null)
            {
                labelName.text = findObj.colorName;
                UI_Smithy_Common.SetTexture(findObj, itemIcon);
            }
            else
            {
                // When the object table has no entry, the raw id is shown as the name.
                labelName.text = itemData.m_objID + "";
            }

            Label_Count.text = itemData.m_objCount + "";
            Label_Count.gameObject.SetActive(itemData.m_objCount > 1 ? true : false);
        }
    }
    void BtnClick_CheckItem()
    {
        UtilityDialogFactory.ShowGoodsDialog((uint)itemData.m_objID, itemData.m_objCount, null, false);
    }
}
