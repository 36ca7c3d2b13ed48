/*
 * Drives one shared reward-activity panel that several activity types feed (daily charge, total
 * charge, total cost, login, seven-day gift). Each feeder stores its data per type with SetData or
 * UpdataUIShow and sets its lock flag with SetLockState. CheckShowBShow then picks the one type to
 * display and hides the panel when no flag is set. ShowData redraws the tier rows for that type
 * from a template and may scroll to the first claimable tier. Nothing is chosen or drawn until
 * SetUIInitDone has been called once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//通用活动界面，包含任务的特殊显示，每日充值，七日礼包
public class CommonActiveUI : MonoBehaviour
{
    /// <summary>
    /// Caches child widgets. It also records the scroll panel's starting position and clip range,
    /// which PanelInit restores to scroll back to the top.
    /// </summary>
    void Awake()
    {
        Transform findTrans = transform.Find("titleUI/Label_TitleDes");
        if(findTrans!=null)
        {
            labelDes = findTrans.GetComponent<UILabel>();
        }
       
        findTrans = transform.Find("RewardUI");
        if(findTrans!=null)
        {
            tabelUI = findTrans.GetComponent<UIGrid>();

            dgPanelUI = findTrans.GetComponent<UIPanel>();
            dgPanelSPPanel = findTrans.GetComponent<SpringPanel>();

            dgPanelUILoc = dgPanelUI.transform.localPosition;
            dgPanelUIClipR = dgPanelUI.clipRange;
        }
        findTrans = transform.Find("RewardUI/oneTemplete");
        if(findTrans!=null)
        {
            templete = findTrans.GetComponent<CommonOneSortActiveUI>();
            // Half the height of the template's background, used as the scroll offset so a
            // targeted row is not flush with the edge.
            offsetY = findTrans.Find("bk").localScale.y / 2 ;
        }

        findTrans = transform.Find("titleUI/title");
        if(findTrans!=null)
        {
            imgTitle = findTrans.GetComponent<UISprite>();
        }

        Btn_Charge = transform.Find("Btn_Charge");
    }
    WonderfulActiveData curActiveData;
    Dictionary<RewardType, WonderfulActiveData> dataList = new Dictionary<RewardType, WonderfulActiveData>();
    List<CommonOneSortActiveUI> showedSortList = new List<CommonOneSortActiveUI>();
    Transform Btn_Charge;

    UILabel labelDes;//活动描述
    UIGrid tabelUI;
    CommonOneSortActiveUI templete;
    UISprite imgTitle;

    Vector3 dgPanelUILoc;
    Vector4 dgPanelUIClipR;

    UIPanel dgPanelUI;
    SpringPanel dgPanelSPPanel;
    float offsetY;
    /// <summary>
    /// Stores or replaces the data for this type and redraws with scroll positioning. The data is
    /// only drawn if this type is the one currently chosen for display.
    /// </summary>
    public void SetData(WonderfulActiveData data, RewardType type)
    {
        if (dataList.ContainsKey(type))
        {
            dataList[type] = data;
        }
        else 
        {
            dataList.Add(type, data);
        }
        ShowData(true);
    }
    /// <summary>
    /// Same as SetData, but it redraws without moving the scroll panel, so a data refresh keeps the
    /// user's place.
    /// </summary>
    public void UpdataUIShow(WonderfulActiveData data, RewardType type)
    {
        if (dataList.ContainsKey(type))
        {
            dataList[type] = data;
        }
        else 
        {
            dataList.Add(type, data);
        }
        ShowData(false);
    }
    //当前被显示的
    RewardType curShowType = RewardType.Reward_SevenSurprise;
    /// <summary>
    /// Redraws the tiers of the type picked by CheckShowBShow. dataList must already hold
    /// curShowType, or nothing is redrawn. Rows are reused: excess rows are
    /// destroyed and missing ones are cloned from the template, so row count always ends equal to
    /// sortArr.Count.
    /// </summary>
    void ShowData(bool bInitPanel)
    {
        // If curShowType has no entry yet, curActiveData becomes null and the whole redraw is
        // skipped.
        dataList.TryGetValue(curShowType, out curActiveData);
        if (templete != null && curActiveData != null)
        {
            // Index of the first tier whose state is CanAch. It stays 0 when no tier is claimable,
            // which is treated the same as "scroll to top".
            int needShowPage = 0;//需要打开界面的页数
            bool bAlean = false;
            ShowTitleInfo();
            //调整图片资源数量
            List<CommonOneSortActiveUI> lessNeedList = new List<CommonOneSortActiveUI>();
            for (int i = 0; i < showedSortList.Count; i++)
            {
                CommonOneSortActiveUI oneUI = showedSortList[i];
                // Existing rows are refilled in place; rows past the new tier count are collected
                // and removed after the loop, so the list is not modified while indexing it.
                if (i < curActiveData.sortArr.Count)
                {
                    WonderfulActiveSort oneSortData = curActiveData.sortArr[i];
                    oneUI.SetData(oneSortData,curActiveData);
                    if(!bAlean&&oneSortData.m_state==(int)Wonderful_State.WonderfulState_CanAch)
                    {
                        bAlean = true;
                        needShowPage = i;
                    }
                }
                else
                {
                    lessNeedList.Add(oneUI);
                    
                }
            }
            for (int i = 0; i < lessNeedList.Count; i++)
            {
                CommonOneSortActiveUI oneUI = lessNeedList[i];
                oneUI.gameObject.SetActive(false);
                // Destroy only takes effect at the end of the frame. Detaching and deactivating
                // first keeps the dying row out of the grid layout requested below.
                oneUI.transform.parent = null;
                showedSortList.Remove(oneUI);
                GameObject.Destroy(oneUI.gameObject);
            }

            // Starts at the current row count, so only missing tiers are cloned. For example, 3
            // rows and 5 tiers clones rows 3 and 4.
            for (int i = showedSortList.Count; i < curActiveData.sortArr.Count; i++)
            {
                WonderfulActiveSort oneSortData = curActiveData.sortArr[i];
                GameObject itemObj = GameObject.Instantiate(templete.gameObject) as GameObject;
                CommonOneSortActiveUI oneUI = itemObj.GetComponent<CommonOneSortActiveUI>();
                oneUI.uiPos = i;
                itemObj.name = "sortUI" + i;
                oneUI.SetData(oneSortData,curActiveData);
                // The clone takes the template's parent, position and scale; the grid then lays it
                // out in place.
                itemObj.transform.parent = templete.transform.parent;
                itemObj.transform.localPosition = templete.transform.localPosition;
                itemObj.transform.localScale = templete.transform.localScale;
                itemObj.SetActive(true);
                showedSortList.Add(oneUI);
                if (!bAlean && oneSortData.m_state == (int)Wonderful_State.WonderfulState_CanAch)
                {
                    bAlean = true;
                    needShowPage = i;
                }

            }
            // Asks the UIGrid to re-lay out all rows on its next update, because rows were added
            // or removed.
            tabelUI.repositionNow = true;
            if(bInitPanel)
            {
                if (needShowPage == 0)
                {
                    PanelInit();
                }
                else if (needShowPage + 1 == showedSortList.Count)
                {

                    UIDraggablePanel dgPaenl = dgPanelUI.cachedTransform.GetComponent<UIDraggablePanel>();
                    // Subtracting the current local position turns the relative move into a move
                    // to an absolute offset from the panel's origin.
                    dgPaenl.MoveRelative(-dgPanelUI.cachedTransform.localPosition + ( tabelUI.cellHeight * (needShowPage - 1) - 35.5f )* Vector3.up);
                }
                else
                {
                    UIDraggablePanel dgPaenl = dgPanelUI.cachedTransform.GetComponent<UIDraggablePanel>();
                    // For a middle row with a cellHeight of 100, an offsetY of 20 and index 2, the
                    // target is 200 − 20 = 180 upward.
                    dgPaenl.MoveRelative(-dgPanelUI.cachedTransform.localPosition + (tabelUI.cellHeight * needShowPage - offsetY)* Vector3.up);
                }
            }
           

        }
    }
    void ShowTitleInfo()
    {
        // Shows the charge button only if the active data asks for it. The title sprite is chosen
        // by activity id, and ids outside these five keep whatever sprite was set before.
        Btn_Charge.gameObject.SetActive(curActiveData.bShowCharge);
        labelDes.text = curActiveData.m_WonderfulDes;
        switch (curActiveData.m_WonderfulId)
        {
            case RewardType.Reward_TotalCharge:
                imgTitle.spriteName = "TTJX-10";
                break;
            case RewardType.Wonderful_TotalCost:
                imgTitle.spriteName = "TTJX-11";
                break;
            case RewardType.Wonderful_DayCharge:
                imgTitle.spriteName = "TTJX-12";
                break;
            case RewardType.Wonderful_Login:
                imgTitle.spriteName = "TTJX-16";
                break;
            case RewardType.Reward_SevenSurprise:
                imgTitle.spriteName = "TTJX-39";
                break;
        }
        // Resizes the title sprite to the chosen sprite's native size.
        imgTitle.MakePixelPerfect();
    }
    /// <summary>
    /// Resets scrolling to the top. The SpringPanel is disabled first so a running spring animation
    /// cannot pull the panel back after the reset.
    /// </summary>
    void PanelInit()
    {
        if (dgPanelSPPanel == null)
        {
            Transform findTrans = transform.Find("RewardUI");
            if (findTrans != null)
            {
                dgPanelSPPanel = findTrans.GetComponent<SpringPanel>();
            }
        }
        if (dgPanelSPPanel != null)
        {
            dgPanelSPPanel.enabled = false;
        }
        dgPanelUI.transform.localPosition = dgPanelUILoc;
        dgPanelUI.clipRange = dgPanelUIClipR;
    }
    void ClearOldSortUI()
    {
        // Destroys every shown row, skipping destroyed or null entries, then empties the list.
        for (int i = 0; i < showedSortList.Count; i++)
        {
            CommonOneSortActiveUI oneUI = showedSortList[i];
            if (oneUI != null)
            {
                oneUI.gameObject.SetActive(false);
                oneUI.transform.parent = null;
                GameObject.Destroy(oneUI.gameObject);
            }
        }
        showedSortList.Clear();
    }
    /// <summary>
    /// 点击充值按钮 直接去往商城充值界面
    /// </summary>
    void BtnClick_GoToCharge()
    {
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY); //通知进入充值界面
    }

    /// <summary>
    ///  ui是否被锁，根据界面显示状态排列优先级
    /// </summary>
    Dictionary<RewardType, bool> lockStateList = new Dictionary<RewardType, bool>();
    /// <summary>
    /// Records whether a type wants to be shown. After initialization it re-picks the displayed
    /// type and fully redraws only when the choice changed.
    /// </summary>
    public void SetLockState(RewardType type, bool BShow)
    {
        if (lockStateList.ContainsKey(type))
        {
            lockStateList[type] = BShow;
        }
        else 
        {
            lockStateList.Add(type, BShow);
        }
        if (bInitDone)
        {
            RewardType oldShowType = curShowType;
            CheckShowBShow();
            if (oldShowType != curShowType)
            {
                ShowData(true);
            }
        }
    }
    /// <summary>
    /// 检查当前要显示的大类型
    /// </summary>
    void CheckShowBShow()
    {
        // Picks the first entry the dictionary enumeration yields with a true flag. If none is
        // true, the panel is hidden and curShowType keeps its old value.
        bool bshow = false;
        foreach (KeyValuePair<RewardType, bool> value in lockStateList)
        {
            if (value.Value)
            {
                bshow = true;
                curShowType = value.Key;
                break;
            }
        }
        this.transform.gameObject.SetActive(bshow);

    }

    //UI布局结束
    bool bInitDone = false;
    /// <summary>
    /// Marks layout as finished so later SetLockState calls take effect, then performs the first
    /// choice and redraw.
    /// </summary>
    public void SetUIInitDone()
    {
        bInitDone = true;
        CheckShowBShow();
        ShowData(true);
    }
    void OnEnable()
    {
    }
    void OnDisable()
    {
    }
}
