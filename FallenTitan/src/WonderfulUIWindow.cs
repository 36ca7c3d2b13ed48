/*
 * Runs a window of activity tab buttons laid out in a horizontally scrolling bar. Awake reads the
 * open activity ids from WonderfulModel and registers this object for the model's named
 * notifications, whose names match methods in this class. It then shows or hides each button,
 * picks a default tab and scrolls to it. The left and right arrows move the scroll bar one button
 * at a time through a TweenNum that writes the scroll value on each update. UpdataScrollBtnShow
 * hides an arrow when the bar is within half a step of that end. Closing can clear the hero
 * activity's red point.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class WonderfulUIWindow : GTWindow
{
    UITable tabelBtns      = null;
    UIDraggablePanel dgPanel = null;
    WonderfulModel model  = null;

    Transform btnLeft = null;
    Transform btnRight = null;
   
    WonderfulActiveBtn[] activeBtnsArr            = null;
    List<int> wonderfulList                       = new List<int>();

    CommonActiveUI comActUI = null;

    /// <summary>
    /// At most four tabs fit. With N open tabs the bar scrolls through N - 4 steps, each worth
    /// oneBtnNeed = 1 / (N - 4) of the range; for example, 7 open tabs give a step of 1/3.
    /// </summary>
    int maxNumShow  = 4;
    /// <summary>
    /// Target scroll value that InitScroll moves to.
    /// </summary>
    float initNum   = 0;
    float oneBtnNeed = 0;
    /// <summary>
    /// Half a step, used as the tolerance for showing the arrows.
    /// </summary>
    float fixNum = 0;

    TweenNum tweenTabel = null;
    /// <summary>
    /// Set only when the default tab required scrolling and is the hero activity. In that case
    /// CloseWindow clears the hero red point without checking the checkbox.
    /// </summary>
    bool bInitIsHero = false;

    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
        if (model != null)
        {
            wonderfulList = model.CurOpendWonderfulList;
            model.RegisterViewObject("AddOneActiveInWonderfil", gameObject);
            model.RegisterViewObject("RemoveOneActiveInWonderfil", gameObject);
            model.RegisterViewObject("UpdateRedPoint", gameObject);
            model.RegisterViewObject("UpdateOneActiveRedPoint", gameObject);
            model.RegisterViewObject("OpenUIInMoreWeal", gameObject);
        }

        Transform tablePanel = transform.Find("Camera/Anchor/Panel/btnTitleUI/btnTablePanel");
        if (tablePanel != null)
        {
            dgPanel = tablePanel.GetComponent<UIDraggablePanel>();
        }

        Transform table = transform.Find("Camera/Anchor/Panel/btnTitleUI/btnTablePanel/btnTable");
        if (table != null)
        {
            tabelBtns = table.GetComponent<UITable>();
            tweenTabel = table.gameObject.AddComponent<TweenNum>();
        }

        if (tabelBtns != null)
        {
            // Passing true also collects inactive children, so hidden buttons stay in the array
            // and can be shown again later.
            activeBtnsArr = tabelBtns.GetComponentsInChildren<WonderfulActiveBtn>(true);
        }

        Transform CommonTrans = transform.Find("Camera/Anchor/Panel/ActiveUI/CommonActive");
        if (CommonTrans != null)
        {
            comActUI = CommonTrans.GetComponent<CommonActiveUI>();
        }

        btnLeft = transform.Find("Camera/Anchor/Panel/btnTitleUI/btnLeft");
        btnRight = transform.Find("Camera/Anchor/Panel/btnTitleUI/btnRight");

        dgPanel.onDragFinished = dragFinished;

        UpdataTabBtn(true);
        UpdateRedPoint();

    }

    void Start()
    {
        if (dgPanel != null && dgPanel.horizontalScrollBar != null)
        {
            dgPanel.horizontalScrollBar.onChange += ScrollValueChagne;
        }
    }

    void AddOneActiveInWonderfil(int activeID)
    {
        // The list is read again so the new id is included. Passing false keeps the current
        // selection and scroll position.
        wonderfulList = model.CurOpendWonderfulList;
        UpdataTabBtn(false);
        UpdateOneActiveRedPoint(activeID);
    }
    
    void RemoveOneActiveInWonderfil(int activeID)
    {
        foreach (WonderfulActiveBtn curBtn in activeBtnsArr)
        {
            if ((int)curBtn.AcitveID == activeID)
            {
                // Only bOpen and the button's own display change here; wonderfulList and the tab
                // layout are not rebuilt.
                curBtn.bOpen = false;
                curBtn.UpdataUIShow();
                bool bShow = model.CheckShowRedPoint(curBtn.AcitveID);
                curBtn.UpdateRedPoint(bShow);
                break;
            }
        }
    }

    void UpdateRedPoint()
    {
        if (activeBtnsArr != null)
        { 
            for (int curI = 0; curI < activeBtnsArr.Length; curI++)
            {
                WonderfulActiveBtn curBtn = activeBtnsArr[curI];
                bool bShow = model.CheckShowRedPoint(curBtn.AcitveID);
                curBtn.UpdateRedPoint(bShow);
            }
        }
    }

    void UpdateOneActiveRedPoint(int activeID)
    {
        foreach (WonderfulActiveBtn curBtn in activeBtnsArr)
        {
            if ((int)curBtn.AcitveID == activeID)
            {
                try
                {
                    // The int is cast to RewardType. Any exception is logged by its message, and
                    // the loop still stops at this button.
                    bool bShow = model.CheckShowRedPoint((RewardType)activeID);
                    curBtn.UpdateRedPoint(bShow);
                }
                catch (System.Exception e)
                {
                    Helper.LogError(e.Message);
                }
                break;
            }
        }
    }

    void ScrollValueChagne(UIScrollBar sb)
    {
        UpdataScrollBtnShow();
    }

    void dragFinished()
    {
        UpdataScrollBtnShow();
    }

    void UpdataTabBtn(bool bGotoFirst)
    {
        if (activeBtnsArr != null)
        {
            // Starts at 1, so only a level below 1 replaces the default. If none is lower, the
            // first open button is chosen.
            int curMaxLevel = 1;
            int curMaxLevelBtnIndex = 0;
            int curMaxLevelShowIndex = 0;
            int openCount = 0;

            for (int curI = 0; curI < activeBtnsArr.Length; curI++)
            {
                WonderfulActiveBtn curBtn = activeBtnsArr[curI];
                if (wonderfulList.IndexOf((int)curBtn.AcitveID) != -1)
                {
                    curBtn.gameObject.SetActive(true);
                    curBtn.bOpen = true;
                    
                    string btnName = curBtn.gameObject.name;

                    int nLevel = model.bOPAcitve(curBtn.AcitveID);
                    curBtn.UpdataUIShow();
                    // For example, take buttons A (not open), B at level 1, C at level 0 and D at
                    // level 0. At B, the saved index 0 points to the hidden A, so B becomes the
                    // target with show index 0. At C, 0 < 1 makes C the target with show index 1.
                    // At D, the strict comparison keeps C.
                    if (nLevel < curMaxLevel || !activeBtnsArr[curMaxLevelBtnIndex].gameObject.activeSelf)
                    {
                        if (nLevel < curMaxLevel)
                        {
                            curMaxLevel = nLevel;
                        }
                        curMaxLevelBtnIndex = curI;
                        // Counts the open buttons before this one, so it is the tab's position in
                        // the visible row.
                        curMaxLevelShowIndex = openCount;
                    }
                    openCount++;
                }
                else
                {
                    curBtn.gameObject.SetActive(false);

                    // Hiding a button also hides the object its checkbox controls.
                    UICheckboxControlledObject controlObject = curBtn.GetComponent<UICheckboxControlledObject>();
                    if (controlObject != null && controlObject.target != null)
                    {
                        controlObject.target.gameObject.SetActive(false);
                    }
                }
            }

            if (bGotoFirst && activeBtnsArr.Length > 0)
            {
                WonderfulActiveBtn firstBtn = activeBtnsArr[curMaxLevelBtnIndex];
                if (wonderfulList.Count - maxNumShow > 0)
                {
                    // A target whose position among open tabs is below maxNumShow is treated as
                    // already visible and is not scrolled.
                    if (curMaxLevelShowIndex >= maxNumShow)
                    {
                        // For example, with 7 open tabs and a target at show index 5, the step is
                        // 1/3 and the scroll value is (5 + 1 - 4) / 3 = 2/3, which makes the
                        // target the last of the four visible tabs.
                        oneBtnNeed = 1.0f / (wonderfulList.Count - maxNumShow);

                        float needValu = (curMaxLevelShowIndex + 1 - maxNumShow) * oneBtnNeed;
                        initNum = needValu;
                        // With a zero delay, InitScroll runs on a later update, after this method
                        // has set repositionNow below.
                        Invoke("InitScroll", 0.0f);

                        if(firstBtn.AcitveID == RewardType.Wonderful_Hero)
                        {
                            bInitIsHero = true;
                        }
                        
                    }
                }
              
                // Runs whether or not scrolling was needed, so the target tab opens checked. Every
                // button needs a UICheckbox, because the component is used without a null test.
                UICheckbox checkB = firstBtn.gameObject.GetComponent<UICheckbox>();
                checkB.startsChecked = true;
                checkB.isChecked = true;
            }

            // Called after every rebuild, including rebuilds triggered by AddOneActiveInWonderfil.
            comActUI.SetUIInitDone();

            tabelBtns.repositionNow = true;
            UpdataScrollBtnShow();
        }
    }

    void InitScroll()
    {
        MoveTableBtnsUIToPos(dgPanel.horizontalScrollBar.scrollValue, initNum);
    }

    protected override void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
        }
        base.OnDestroy();
    }

    void ClickBtn_LeftShow()
    {
        // Steps back one button. Subtracting a fifth of a step sends a value just above a step
        // point to the previous step. With a step of 1/3, a scroll of 0.70 gives (0.70 - 0.067) /
        // 0.333 = 1.9, which truncates to 1, so the target is 0.333. A scroll of 0.75 gives 2.05,
        // so the target is 0.667.
        float layNum = (dgPanel.horizontalScrollBar.scrollValue - oneBtnNeed / 5) / oneBtnNeed;
        float tarNum = ((int)layNum) * oneBtnNeed;
        float moveOriNum = tarNum;
        if (moveOriNum < 0)
        {
            moveOriNum = 0;
        }
        MoveTableBtnsUIToPos(dgPanel.horizontalScrollBar.scrollValue, moveOriNum);
       
    }

   
    void ClickBtn_RightShow()
    {
        // Steps forward one button, with the same fifth-of-a-step bias. With a step of 1/3, a
        // scroll of 0.333 gives (0.333 + 0.067) / 0.333 = 1.2, which truncates to 1; adding 1
        // gives step 2, a target of 0.667. Values above 1 are clamped.
        float layNum = (dgPanel.horizontalScrollBar.scrollValue + oneBtnNeed / 5) / oneBtnNeed;
        float tarNum = ((int)layNum + 1) * oneBtnNeed;
        float moveOriNum = tarNum;
        if (moveOriNum > 1)
        {
            moveOriNum = 1;
        }
        MoveTableBtnsUIToPos(dgPanel.horizontalScrollBar.scrollValue, moveOriNum);
    }

    void UpdataScrollBtnShow()
    {
       
        // With four or fewer open tabs, oneBtnNeed and fixNum keep their earlier values and both
        // arrows are hidden.
        if (wonderfulList.Count > maxNumShow)
        {
            oneBtnNeed = 1.0f / (wonderfulList.Count-maxNumShow);
            fixNum = oneBtnNeed / 2.0f;
        }

        if (dgPanel.horizontalScrollBar != null && btnLeft != null && btnRight != null)
        {
            if (wonderfulList.Count > maxNumShow)
            {
                // For example, with 7 open tabs fixNum is 1/6. A scroll of 0.1 hides the left
                // arrow and shows the right one; 0.9 does the opposite.
                if (dgPanel.horizontalScrollBar.scrollValue > fixNum)
                {
                    btnLeft.gameObject.SetActive(true);
                }
                else
                {
                    btnLeft.gameObject.SetActive(false);
                }

                if (dgPanel.horizontalScrollBar.scrollValue + fixNum < 1.0f)
                {
                    btnRight.gameObject.SetActive(true);
                }
                else
                {
                    btnRight.gameObject.SetActive(false);
                }
            }
            else
            {
                btnLeft.gameObject.SetActive(false);
                btnRight.gameObject.SetActive(false);
            }
        }
        
    }

    void MoveTableBtnsUIToPos(float curPos, float tarPos)
    {
        if (tweenTabel != null)
        {
            // The tween settings and both callbacks are set again on every move, and Reset
            // restarts the tween from the current scroll value, even if a previous move is still
            // running.
            tweenTabel.from = curPos;
            tweenTabel.dealNum = curPos;
            tweenTabel.to = tarPos;

            tweenTabel.method = UITweener.Method.EaseIn;
            // Each move eases in over 0.8 seconds.
            tweenTabel.duration = 0.8f;
            tweenTabel.Reset();
            tweenTabel.enabled = true;
            tweenTabel.onFinished = CallEndTween;
            tweenTabel.onUpdtaNum = CallOnUpdataNum;
        }
    }

    void CallEndTween(UITweener tween)
    {
        if (tween != null)
        {
            // Disabling the tween stops further scroll writes until the next move.
            tween.enabled = false;
        }
        UpdataScrollBtnShow();
    }
    
    void CallOnUpdataNum(TweenNum tween)
    {
        if (tween != null)
        {
            dgPanel.horizontalScrollBar.scrollValue = tween.dealNum;
        }
    }

    void CloseWindow()
    {
        // The hero red point is cleared if the hero tab was the scrolled-to default or is the
        // checked tab when the window closes.
        if (bInitIsHero)
        {
            model.CurHeroInvestInfo.SetNeedShowRed(false);
        }
        else
        {
            foreach (WonderfulActiveBtn curBtn in activeBtnsArr)
            {
                if (curBtn.AcitveID == RewardType.Wonderful_Hero)
                {
                    UICheckbox checkB = curBtn.gameObject.GetComponent<UICheckbox>();
                    if (checkB.isChecked)
                    {
                        model.CurHeroInvestInfo.SetNeedShowRed(false);
                    }
                    break;
                }
            }
        }
        
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }

    void OpenUIInMoreWeal()
    {
        // A model notification under this name closes the window through the same path as a normal
        // close.
        CloseWindow();
    }
}
