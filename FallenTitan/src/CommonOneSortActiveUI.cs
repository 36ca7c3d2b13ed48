/*
 * Draws one reward tier row. SetData stores the tier and its activity data, then ShowData sets up
 * the claim button or state sprite, the day label or formatted description, and the capped
 * progress label. It also rebuilds one cloned reward item per entry in m_objArr inside a grid,
 * which is shifted to center when it holds fewer than five items. Awake caches the child widgets
 * by path, hides most of them, and fetches the wonderful model that the claim button reports to.
 * CommonActiveUI clones this row from a template and calls SetData on both new and reused rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonOneSortActiveUI : MonoBehaviour
{
    /// <summary>
    /// CommonActiveUI sets this to the tier index when it clones the row.
    /// </summary>
    public int uiPos=-1;
    WonderfulActiveSort oneSortData;
    WonderfulActiveData curActiveData;
    BaseModel model;
    CommonRewardItemShowUI templete;
    UIGrid gridUI;
    /// <summary>
    /// This is the grid's starting local position, captured in Awake. The centering shift is always
    /// computed from it, so repeated redraws don't add up offsets.
    /// </summary>
    Vector3 gridInitLoc;
    UISprite imgState;
    BoxCollider btn_Gain;
    UISprite imgBtn;
    Transform showDayUI;
    FTImgLabel labelDayNum;
    FTImgLabel LabelDes;
    UILabel LabelScale;
    /// <summary>
    /// Holds the item clones built by the last ShowData, so ClearOldShow can destroy them before
    /// the next build.
    /// </summary>
    List<CommonRewardItemShowUI> showedItemArr = new List<CommonRewardItemShowUI>();
    
    /// <summary>
    /// Used on both new and reused rows; the reward items are rebuilt each time.
    /// </summary>
    public void SetData(WonderfulActiveSort data, WonderfulActiveData _curActiveData)
    {
        oneSortData = data;
        curActiveData = _curActiveData;
        ShowData();
    }
    /// <summary>
    /// Redraws with the tier and activity already stored; it does nothing until SetData has
    /// supplied both.
    /// </summary>
    public void UpdataUIShow()
    {
        ShowData();
    }
    void Awake()
    {
        // The model is looked up once here; BtnClick_GainItem checks it for null before use.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful);

        Transform findTrans = transform.Find("RewardTable");
        if (findTrans != null)
        {
            gridUI = findTrans.GetComponent<UIGrid>();
            gridInitLoc = gridUI.transform.localPosition;
        }
        findTrans = transform.Find("RewardTable/RewardItem");
        if(findTrans!=null)
        {
            templete = findTrans.GetComponent<CommonRewardItemShowUI>();
            // The template is hidden so it never shows as a reward item itself; clones are
            // activated one by one below.
            findTrans.gameObject.SetActive(false);
        }
        findTrans = transform.Find("imgState");
        if(findTrans!=null)
        {
            imgState = findTrans.GetComponent<UISprite>();
            findTrans.gameObject.SetActive(false);
        }
        findTrans = transform.Find("btn_Gain");
        if (findTrans != null)
        {
            btn_Gain = findTrans.GetComponent<BoxCollider>();
            btn_Gain.gameObject.SetActive(false);
        }
        
        // This sprite is tinted white or black in ShowData to mark whether the tier can be
        // claimed.
        findTrans = transform.Find("btn_Gain/imgBtn");
        if(findTrans!=null)
        {
            imgBtn = findTrans.GetComponent<UISprite>();
        }
        
        showDayUI = transform.Find("showDayUI");
        if(showDayUI!=null)
        {
            showDayUI.gameObject.SetActive(false);
        }

        findTrans = transform.Find("showDayUI/Label_Day");
        if(findTrans!=null)
        {
            labelDayNum = findTrans.GetComponent<FTImgLabel>();
        }
        findTrans = transform.Find("Label_Des");
        if(findTrans!=null)
        {
            LabelDes = findTrans.GetComponent<FTImgLabel>();
            findTrans.gameObject.SetActive(false);
        }
        findTrans = transform.Find("Label_Scale");
        if(findTrans!=null)
        {
            LabelScale = findTrans.GetComponent<UILabel>();
            findTrans.gameObject.SetActive(false);
        }
        // oneSortData is null in Awake unless SetData was called before Awake, so this usually
        // draws nothing.
        ShowData();
    }
    void ShowData()
    {
        // Later lines also dereference btn_Gain, imgState, imgBtn, showDayUI, labelDayNum,
        // LabelDes, LabelScale and gridUI without checks, so the prefab must contain them.
        if (oneSortData != null&&templete!=null&&curActiveData!=null)
        {
            // The button shows for claimable and not-yet-reached tiers, but only claimable ones
            // are white and clickable.
            bool BShowBtn = oneSortData.m_state == (int)Wonderful_State.WonderfulState_CanAch || oneSortData.m_state == (int)Wonderful_State.WonderfulState_NotAch;
            btn_Gain.gameObject.SetActive(BShowBtn);
            // The state sprite takes the place of the button for every state that hides it, such
            // as already claimed or not open.
            imgState.gameObject.SetActive(!BShowBtn);
            switch (oneSortData.m_state)
            {
                case (int)Wonderful_State.WonderfulState_CanAch:
                    imgState.spriteName = "TTJX-30";
                    break;
                case (int)Wonderful_State.WonderfulState_HadAch:
                    imgState.spriteName = "TTJX-42";
                    break;
            }

            bool  useColor= oneSortData.m_state == (int)Wonderful_State.WonderfulState_CanAch;
            imgBtn.color = useColor ? Color.white: Color.black;
            btn_Gain.enabled = useColor;
            showDayUI.gameObject.SetActive(curActiveData.bShowDesOrDay);
            if (curActiveData.bShowDesOrDay)
            {
                // The localization key is the fixed prefix plus the gear, so gear 3 looks up
                // "Wonderful day3".
                labelDayNum.text = Localization.Localize("Wonderful day"+oneSortData.m_gear);
            }
            LabelDes.gameObject.SetActive(!curActiveData.bShowDesOrDay);
            if (!curActiveData.bShowDesOrDay)
            {
                // The localized text is used as a format string, so its placeholders must match
                // the arguments chosen by titleParamNum.
                string des = Localization.Localize(curActiveData.TitleDesKey);
                // titleParamNum selects the format arguments: 1 is the gear, 2 is time then gear,
                // 3 is time only. Any other value leaves the old text.
                if (curActiveData.titleParamNum == 1)
                {
                    LabelDes.text = string.Format(des, oneSortData.m_gear);
                }
                else if (curActiveData.titleParamNum == 2)
                {
                    LabelDes.text = string.Format(des, oneSortData.m_WonderfulTime, oneSortData.m_gear);
                }
                else if (curActiveData.titleParamNum == 3)
                {
                    LabelDes.text = string.Format(des, oneSortData.m_WonderfulTime);
                }
            }
            // The progress text below is still written when the label is hidden, so it is current
            // if bShowScale later turns on.
            LabelScale.gameObject.SetActive(curActiveData.bShowScale);

            
            // Progress is capped at the target, so 7 of 5 shows as 5/5.
            int realP1 = oneSortData.m_para1 > oneSortData.m_para2 ? oneSortData.m_para2 : oneSortData.m_para1;
            // NGUI color tags wrap the parts: with 7 of 5, the green part reads 5 and the yellow
            // part reads /5.
            LabelScale.text = "[" + ColorSet.getColorStr(TxtColor.Green) + "]" + realP1 + "[-]" + "[" + ColorSet.getColorStr(TxtColor.Yellow) + "]" + "/" + oneSortData.m_para2 + "[-]";

            // Runs after the first switch, so the sprites set here win for the states listed in
            // both.
            switch (oneSortData.m_state)
            {
                case (int)Wonderful_State.WonderfulState_HadAch:
                    imgState.spriteName = "TTJX-42";
                    break;
                case (int)Wonderful_State.WonderfulState_NotOpen:
                    imgState.spriteName = "NoOpen";
                    break;
                case (int)Wonderful_State.WonderfulState_CanAch:
                    imgState.spriteName = "TTJX-30";
                    break;
            }

            // Reused rows would stack a second set of items without this, because every call
            // clones a full new set.
            ClearOldShow();
            for (int i = 0; i < oneSortData.m_objArr.Count; i++)
            {
                RewardItemData itemData = oneSortData.m_objArr[i];
                // The template is inactive, so each clone starts inactive until it is placed and
                // activated below.
                GameObject itemObj = GameObject.Instantiate(templete.gameObject) as GameObject;
                CommonRewardItemShowUI rewardUI = itemObj.GetComponent<CommonRewardItemShowUI>();
                rewardUI.SetData(itemData);
                itemObj.transform.parent = templete.transform.parent;
                itemObj.transform.localScale = templete.transform.localScale;
                itemObj.transform.localPosition = templete.transform.localPosition;
                itemObj.SetActive(true);
                showedItemArr.Add(rewardUI);
            }

            // All clones start at the template's position; the grid spreads them out on its next
            // update.
            gridUI.repositionNow = true;

            // Centers fewer than 5 items; for example, 3 items shift right by (5-3)*cellWidth/2,
            // which is one full cell.
            if (showedItemArr.Count < 5)
            {
                // With 5 or more items the shift would be zero or negative, so the grid stays at
                // its starting position instead.
                gridUI.transform.localPosition = new Vector3(gridInitLoc.x + (5 - showedItemArr.Count) * gridUI.cellWidth / 2, gridInitLoc.y, gridInitLoc.z);
            }
            else 
            {
                gridUI.transform.localPosition = gridInitLoc;
            }
        }
    }
    void ClearOldShow()
    {
        for (int i = 0; i < showedItemArr.Count; i++)
        {
            CommonRewardItemShowUI oneUI = showedItemArr[i];
            // An item already destroyed elsewhere compares equal to null under Unity's rules, so
            // it is skipped rather than touched.
            if (oneUI != null)
            {
                oneUI.gameObject.SetActive(false);
                // Detaching first keeps the grid from laying out these items, because Destroy only
                // takes effect at the end of the frame.
                oneUI.transform.parent = null;
                GameObject.Destroy(oneUI.gameObject);
            }
        }
        showedItemArr.Clear();
    }
    void BtnClick_GainItem()
    {
        if(model != null)
        {
            // The whole tier object is passed to the model under this message name; what the claim
            // does is decided by the model.
            model.notifyfunction("GainRewardItemInActive", oneSortData);
        }
    }
}
