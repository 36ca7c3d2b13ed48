using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controller of the material (goods) detail popup shown by ShowMaterialPropery; one shared
/// instance, made on first use.
/// </summary>
public class ShowMaterialProperyDialog : UtilityDialogController
{
    private static ShowMaterialProperyDialog m_Instance;
    public static Vector3 pos;
    private Type_Object m_Obj;

    private ShowMaterialProperyDialog()
    {
        PrefabPath = "ui/scene_role_info/material_details_ui";
    }

    public static ShowMaterialProperyDialog getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new ShowMaterialProperyDialog();
        }
        return m_Instance;
    }

    /// <summary>
    /// An item of the local bag.
    /// </summary>
    public void Show(int roleid, long gmid, Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        InitParameter(roleid, gmid, dicBtn, false, true);
    }

    public void Show(uint typeId, int num, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        InitParameter(typeId, num, dicBtn, if_stop);
    }

    /// <summary>
    /// An item by its table row, with no count.
    /// </summary>
    public void Show(Type_Object to, Dictionary<FunctionButton, EventHandler> dicBtn, bool if_stop)
    {
        if (to == null)
        {
            return;
        }
        dot = UtilityDialog.DisplayObjectType.typeObject;
        DicBtn = dicBtn;
        if (Dialog)
        {
            Dialog.InitParameter(to);
            Dialog.SetDisplay(dot);
            ShowActiveBtn(Dialog, true);
            Dialog.ShowProperty();
        }
        else
        {
            m_Obj = to;
            If_StopBack = if_stop;
            handler = InitTypeObject;
            OpenWindow(typeof(foropenwindow));
        }
    }

    private void InitTypeObject(UtilityDialog dialog)
    {
        dialog.InitParameter(m_Obj);
    }

    public void close()
    {
        CloseWindow();
    }
}
