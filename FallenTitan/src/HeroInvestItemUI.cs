/*
 * Displays one hero-investment reward: item name and icon, count, the required level, a marker
 * when the reward has been claimed and a highlight when it can be claimed. The name and icon are
 * filled by a callback from the object lookup, while the other fields are set right away. Awake
 * repeats the draw so data set before the widgets were found still appears.
 */
using UnityEngine;

public class HeroInvestItemUI : MonoBehaviour
{
    HeroInvestItem itemData;
    UITexture itemIcon;
    UILabel labelName;
    UILabel Label_Count;
    UILabel Label_LevelDes;
    UISprite imgState;
    UISprite imgLight;
    public void SetData(HeroInvestItem _itemData)
    {
        itemData = _itemData;
       
        ShowItemInfo();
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
        findTrans = transform.Find("Label_LevelDes");
        if (findTrans != null)
        {
            Label_LevelDes = findTrans.GetComponent<UILabel>();
        }
        findTrans = transform.Find("imgState");
        if (findTrans != null)
        {
            imgState = findTrans.GetComponent<UISprite>();
        }
        findTrans = transform.Find("imgLight");
        if (findTrans != null)
        {
            imgLight = findTrans.GetComponent<UISprite>();
        }
        ShowItemInfo();
    }
    void ShowItemInfo()
    {
        if (itemIcon != null && itemData != null)
        {
            // The returned object is unused; name and icon are set in ShowItemInfoCallback, which
            // may run after this method returns.
            Type_Object findObj = Local_Type_Object.getInstance().GetObj((uint)itemData.m_objid, ShowItemInfoCallback);
            // Formats the localized level requirement with m_NeedLevel as its argument.
            Label_LevelDes.text=string.Format(Localization.Localize("Wonderful InvestNeedLevel"), itemData.m_NeedLevel);
            Label_Count.text = itemData.m_objcount.ToString();
            Label_Count.gameObject.SetActive(itemData.m_objcount > 1 ? true : false);
            // imgState marks a claimed reward (HadAch) and imgLight marks a claimable one
            // (CanAch); at most one of them is shown.
            imgState.gameObject.SetActive(itemData.m_state == Wonderful_State.WonderfulState_HadAch ? true : false);
            imgLight.gameObject.SetActive(itemData.m_state == Wonderful_State.WonderfulState_CanAch ? true : false);
        }
    }

    void ShowItemInfoCallback(Type_Object curObj)
    {
        if (curObj != null)
        {
            labelName.text = curObj.colorName;
            Utility.SetTexture(curObj, itemIcon);
        }
        else
        {
            // When the object cannot be resolved, the numeric id is shown as the name.
            labelName.text = itemData.m_objid.ToString();
        }
    }

    void BtnClick_CheckItem()
    {
        UtilityDialogFactory.ShowGoodsDialog((uint)itemData.m_objid, itemData.m_objcount, null, false);
    }
}
