/*
 * Opens or refreshes the equipment detail popup through one shared controller. Each gmid-based
 * Show rejects negative ids, sets the display type to gmid and stores the button map. If a dialog
 * is already open, the new parameters go straight into it and it redraws. Otherwise they are kept
 * in fields and the window is opened, and InitGmid or InitGmidTypeid later copies those fields
 * into the new dialog.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;
using PBMessage;

public class ShowProperyDialog : UtilityDialogController
{
    /// <summary>
    /// A single controller is shared by all callers and created on first use.
    /// </summary>
    private static ShowProperyDialog m_Instance;
    public static Vector3 pos;
    
    private ShowProperyDialog()
    {
        // The constructor is private, so getInstance is the only way to create the controller, and
        // it fixes the prefab path once.
        PrefabPath = "ui/scene_role_info/outfit_details_ui";
    }

    public GTWindow GetWindow
    {
        get
        {
            return Win;
        }
    }
    
    public static ShowProperyDialog getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new ShowProperyDialog();
        }
        return m_Instance;
    }

    /// <summary>
    /// An equipment of the local bag.
    /// </summary>
    public void Show(int roleid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        // Forwards with the stop flag false and the bag flag true.
        Show(roleid, gmid, dicBtn, false, true);
    }

    public void Show(int roleid,long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop,bool Inbag)
    {
        // A negative gmid returns before dot or DicBtn change, so the previous display settings
        // stay in place.
        if (gmid < 0)
        {
            return;
        }
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        //用于当前窗口打开时，再次进入该函数的情况。
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            // With `as`, a dialog of another type gives null here, so this path needs an open
            // ShowObjectPropery.
            ShowObjectPropery sop = Dialog as ShowObjectPropery;
            ShowActiveBtn(Dialog, true);
            sop.InitParameter(gmid,roleid, if_stop,Inbag);
            sop.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            m_roleid = roleid;
            If_StopBack = if_stop;
			m_Inbag = Inbag;
            handler = InitGmid;
            // InitGmid applies the stored gmid, role, stop flag and bag flag to the new dialog.
            OpenWindow(typeof(EquipDetailsWindow));
        }
    }
    public void Show(int roleid,uint typeid,long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool InBag)
    {
        if (gmid < 0)
        {
            return;
        }
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowObjectPropery sop = Dialog as ShowObjectPropery;
            ShowActiveBtn(Dialog, true);
            sop.InitParameter(gmid,roleid, typeid, if_stop,InBag);
            sop.ShowProperty();
        }
        else
        {
            m_gmid = gmid;
            m_typeid = typeid;
            m_roleid = roleid;
            m_Inbag = InBag;
            // Unlike InitGmid, this handler also passes m_typeid, so the new dialog gets the type
            // id along with the gmid.
            handler = InitGmidTypeid;
            If_StopBack = if_stop;
            OpenWindow(typeof(EquipDetailsWindow));
        }
    }
    public void Show(uint typeId, int num, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        // No gmid check applies here; the type, count, buttons and stop flag all go to
        // InitParameter.
        InitParameter(typeId,num,dicBtn, if_stop);
    }
    
    private void InitGmid(UtilityDialog dialog)
    {
        ShowObjectPropery sop = dialog as ShowObjectPropery;
        sop.InitParameter(m_gmid,m_roleid,If_StopBack,m_Inbag);
    }

    private void InitGmidTypeid(UtilityDialog dialog)
    {
        ShowObjectPropery sop = dialog as ShowObjectPropery;
        sop.InitParameter(m_gmid,m_roleid,m_typeid, If_StopBack,m_Inbag);
    }

    /// <summary>
    /// Restores the bag UICamera event mask to 256 before closing; CloseByNpc does not restore it.
    /// </summary>
    public void close()
    {
        //恢复UICamera的事件接收影响层
        UiEvent_Bag instance = UiEvent_Bag.getintance();
        if (instance != null)
        {
            UICamera UI = NGUITools.FindInParents<UICamera>(instance.gameObject);
            // If the bag instance or its camera is missing, the mask is left unchanged but the
            // window still closes.
            if (UI != null)
            {
                UI.eventReceiverMask = 256;
            }
        }
        CloseWindow();
    }
    public void CloseByNpc()
    {
        CloseWindow();
    }
}
