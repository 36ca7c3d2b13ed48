/*
 * Shows the cloth details popup for one item gmid through a single controller that is made on
 * first use. When the dialog already exists, Show sets it up again and refreshes it in place.
 * Otherwise Show keeps the arguments in fields, hands InitGmidTypeid over as handler and opens a
 * ClothDetailsWindow. That callback later copies the kept fields into the dialog it is given.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controller of the fashion (cloth) detail popup, shown by ShowClothProperty in a
/// ClothDetailsWindow; one shared instance, made on first use.
/// </summary>
public class ShowClothPropertyDialog : UtilityDialogController
{
    private static ShowClothPropertyDialog m_Instance;
    public static Vector3 pos;

    /// <summary>
    /// Private, so getInstance is the only way to get a controller.
    /// </summary>
    private ShowClothPropertyDialog()
    {
        PrefabPath = "ui/scene_role_info/cloth_details_ui";
    }

    public static ShowClothPropertyDialog getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new ShowClothPropertyDialog();
        }
        return m_Instance;
    }

    /// <summary>
    /// A cloth of the local bag.
    /// </summary>
    public void Show(int roleid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        Show(roleid, 0, gmid, dicBtn, false, true);
    }

    public void Show(int roleid, uint typeid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop, bool Inbag)
    {
        // A negative gmid is ignored: no window is opened or changed.
        if (gmid < 0)
        {
            return;
        }
        dot = UtilityDialog.DisplayObjectType.gmid;
        DicBtn = dicBtn;
        // An open dialog is set up directly, so no second window is opened.
        if (Dialog)
        {
            Dialog.SetDisplay(dot);
            ShowActiveBtn(Dialog, true);
            Dialog.InitParameter(gmid, roleid, typeid, if_stop, Inbag);
            Dialog.ShowProperty();
        }
        else
        {
            // These fields hold the arguments until InitGmidTypeid passes them to the new dialog.
            m_gmid = gmid;
            m_typeid = typeid;
            m_roleid = roleid;
            m_Inbag = Inbag;
            If_StopBack = if_stop;
            handler = InitGmidTypeid;
            OpenWindow(typeof(ClothDetailsWindow));
        }
    }

    private void InitGmidTypeid(UtilityDialog dialog)
    {
        dialog.InitParameter(m_gmid, m_roleid, m_typeid, If_StopBack, m_Inbag);
    }

    public void close()
    {
        CloseWindow();
    }
}
