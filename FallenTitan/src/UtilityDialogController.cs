/*
 * Opens a detail popup window from PrefabPath and feeds it what to show and which function buttons
 * to offer. If a dialog is already open, each public InitParameter refreshes it in place.
 * Otherwise it stores its arguments in fields, picks a Handler that will copy them, and asks the
 * window manager to open the window. OpenDetailsWindow then takes the window's UtilityDialog
 * component, runs that handler, shows the buttons and calls ShowProperty. CloseWindow clears the
 * dialog reference, so the next InitParameter opens a fresh window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public abstract class UtilityDialogController
{


    UtilityDialog dialog;
    string prefabPath;
    GTWindow win;
    bool isOpen;
    Dictionary<FunctionButton, EventHandler> dicBtn;
    /// <summary>
    /// Stays count until an InitParameter call chooses gmid or typeIdCount.
    /// </summary>
    protected UtilityDialog.DisplayObjectType dot = UtilityDialog.DisplayObjectType.count;

    protected long m_gmid;
    protected int m_roleid;
    protected uint m_typeid;
    protected bool m_Inbag;
    protected int goodsNum;
    protected bool If_StopBack;
    /// <summary>
    /// Set before OpenWindow and run in OpenDetailsWindow, which is how the stored arguments reach
    /// the new dialog.
    /// </summary>
    protected Handler handler;

    /// <summary>
    /// ShowActiveBtn copies this into the dialog, so a change reaches the buttons only at the next
    /// refresh or window open.
    /// </summary>
    public string invalidReason;

    protected delegate void Handler(UtilityDialog dialog);

    protected UtilityDialogController()
    { }

    protected UtilityDialog Dialog
    {
        get
        {
            return dialog;
        }
        set
        {
            dialog = value;
        }
    }
    protected string PrefabPath
    {
        get
        {
            return prefabPath;
        }
        set
        {
            prefabPath = value;
        }
    }
    protected GTWindow Win
    {
        get
        {
            return win;
        }
        set
        {
            win = value;
        }
    }

    protected bool IsOpen
    {
        get
        {
            return isOpen;
        }
    }

    protected Dictionary<FunctionButton, EventHandler> DicBtn
    {
        get
        {
            return dicBtn;
        }
        set
        {
            dicBtn = value;
        }
    }

    public void InitParameter(int roleid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        // Only the opening path below stores the ids and if_stop in the controller's fields; the
        // in-place path passes them straight to the dialog.
        if (dialog)
        {
            dialog.InitParameter(gmid, roleid, if_stop, Inbag);
            dialog.SetDisplay(dot);
            ShowActiveBtn(dialog, true);
            dialog.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            If_StopBack = if_stop;
            m_roleid = roleid;
            m_Inbag = Inbag;
            handler = new Handler(InitGmid);
            OpenWindow(typeof(foropenwindow));
        }
    }

    public void InitParameter(uint typeId ,int num ,Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        dot = UtilityDialog.DisplayObjectType.typeIdCount;
        DicBtn = dicBtn;
        if (dialog)
        {
            dialog.InitParameter(typeId, num);
            dialog.SetDisplay(dot);
            ShowActiveBtn(dialog, true);
            dialog.ShowProperty();
        }
        else
        {
            m_typeid = typeId;
            goodsNum = num;
            If_StopBack = if_stop;
            handler = new Handler(InitTypeIdCount);
            OpenWindow(typeof(foropenwindow));
        }
    }

    protected void InitParameter(uint typeId, Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        // Reuses the goodsNum and If_StopBack left by the last call that stored them.
        InitParameter(typeId, goodsNum, dicBtn, If_StopBack);
    }

    protected void OpenWindow(Type winType)
    {
        // Without a prefab path nothing opens, and dialog stays null.
        if (string.IsNullOrEmpty(prefabPath))
        {
            return;
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene,
                                   prefabPath,
                                   GTWindow.WindowLayer.GrandsonWindow,
                                   winType,
                                   OpenDetailsWindow,
                                   true,
                                   If_StopBack);
    }

    public void CloseWindow()
    {
        Wait.stopWait("send");
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
        isOpen = false;
        dialog = null;
    }

    void OpenDetailsWindow(GTWindow win)
    {
        // A null window leaves isOpen and dialog unchanged.
        if (win == null)
        {
            return;
        }
        isOpen = true;
        this.win = win;
        dialog = win.gameObject.GetComponent<UtilityDialog>();

        dialog.SetDisplay(dot);
        if (handler != null)
        {
            handler(dialog);
        }
        // false skips SetAllFunctionBtnState(false), so the new dialog's buttons keep whatever
        // showState they already have.
        ShowActiveBtn(dialog, false);
        dialog.ShowProperty();
    }

    protected void ShowActiveBtn(UtilityDialog m_Dialog, bool openWindow)
    {
        if (m_Dialog == null)
        {
            return;
        }

        // Must come before ShowFunctionBtn, which reads the dialog's invalidReason to choose the
        // click handler.
        m_Dialog.invalidReason = invalidReason;
        if (dicBtn != null)
        {
            m_Dialog.ActiveBtnNum = dicBtn.Count;
            if (openWindow)
            {
                // When an already open dialog is refreshed, every showState is cleared first so
                // that HideOtherFunctionBtn hides buttons left over from the previous item.
                m_Dialog.SetAllFunctionBtnState(false);
            }
            Dictionary<FunctionButton, EventHandler>.Enumerator el = dicBtn.GetEnumerator();
            for (int i = 0; i < dicBtn.Count; i++)
            {
                el.MoveNext();
                KeyValuePair<FunctionButton, EventHandler> item = el.Current;
                // Indexes are 1-based in enumeration order: a dictionary with two entries gives
                // index 1 and index 2, and ActiveBtnNum becomes 2. A null dictionary leaves every
                // button as it was.
                m_Dialog.ShowFunctionBtn(item.Key, item.Value, i + 1);
            }
            m_Dialog.HideOtherFunctionBtn();
        }
    }
    private void InitGmid(UtilityDialog dialog)
    {
        dialog.InitParameter(m_gmid, m_roleid, If_StopBack, m_Inbag);
    }

    private void InitTypeIdCount(UtilityDialog dialog)
    {
        dialog.InitParameter(m_typeid, goodsNum);
    }

}
