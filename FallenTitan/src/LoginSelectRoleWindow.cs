/*
 * A window that lists the roles held by LoginAccountInfo and acts on the chosen one through
 * LoginRoleModel. m_select_index is the shared state: it is set from the last played role at start
 * and on each list reply, changed by row clicks, and checked by SelectedRole before enter or
 * delete. DrawRoleList fills the rows role_0, role_1 and so on. A delete reply hides the last row
 * and asks for the list again, and the reply to that redraws the rows.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

/// <summary>
/// The select role window (ui/scene_login_select_role/ui): the account's roles from
/// LoginAccountInfo, one row each (name and level), the last played one chosen first; enter the
/// game with the chosen role, delete it, or go to the create role window.
/// </summary>
public class LoginSelectRoleWindow : GTWindow
{
    private readonly string m_role_row_path = "Camera/Panel/role_list/role_";
    private readonly string m_enter_path = "Camera/Panel/Anchor-bottom/Button (Enter)";
    private readonly string m_delete_path = "Camera/Panel/Anchor-bottom/Button (Delete)";
    private readonly string m_create_path = "Camera/Panel/Anchor-bottom/Button (Create)";

    private LoginRoleModel m_login_role_model;
    /// <summary>
    /// -1 means no role is chosen, and enter and delete then do nothing.
    /// </summary>
    private int m_select_index = -1;

    void Start()
    {
        m_login_role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
        if (m_login_role_model != null)
        {
            m_login_role_model.RegisterViewObject("ReceiveLoginRoleList", gameObject);
            m_login_role_model.RegisterViewObject("ReceiveDeleteRoleResoult", gameObject);
        }
        Transform btn_transform = transform.Find(m_enter_path);
        if (btn_transform != null)
        {
            UIEventListener.Get(btn_transform.gameObject).onClick += OnEnterClick;
        }
        btn_transform = transform.Find(m_delete_path);
        if (btn_transform != null)
        {
            UIEventListener.Get(btn_transform.gameObject).onClick += OnDeleteClick;
        }
        btn_transform = transform.Find(m_create_path);
        if (btn_transform != null)
        {
            UIEventListener.Get(btn_transform.gameObject).onClick += OnCreateClick;
        }
        m_select_index = LoginAccountInfo.GetInstance().GetLastLoginRoleInfo();
        DrawRoleList();
    }

    void DrawRoleList()
    {
        GMRoleListEx role_list = LoginAccountInfo.GetInstance().Role_List;
        if (role_list == null)
        {
            return;
        }
        // Rows past the role count are left as they are, and a missing row is skipped.
        for (int i = 0; i < role_list.m_RoleSimpleInf.Count; i++)
        {
            GMRoleSimpleInfEx role = role_list.m_RoleSimpleInf[i];
            Transform row = transform.Find(m_role_row_path + i);
            if (row == null)
            {
                continue;
            }
            row.gameObject.SetActive(true);
            Helper.ChangeLabeText(row, "Label (name)", role.m_Name);
            Helper.ChangeLabeText(row, "Label (level)", role.m_LV.ToString());
            Helper.SetCheckBoxState(row, "Checkbox", i == m_select_index);
            // Assigned with = rather than +=, so redrawing does not stack handlers on a row.
            UIEventListener.Get(row.gameObject).onClick = OnRoleClick;
        }
    }

    GMRoleSimpleInfEx SelectedRole()
    {
        GMRoleListEx role_list = LoginAccountInfo.GetInstance().Role_List;
        // An index out of range, such as one left over from a longer list, gives null.
        if (role_list == null || m_select_index < 0 || m_select_index >= role_list.m_RoleSimpleInf.Count)
        {
            return null;
        }
        return role_list.m_RoleSimpleInf[m_select_index];
    }

    void OnRoleClick(GameObject obj)
    {
        // Takes the digits after the last underscore, so "role_2" gives 2.
        m_select_index = int.Parse(obj.name.Substring(obj.name.LastIndexOf('_') + 1));
        DrawRoleList();
    }

    void OnEnterClick(GameObject obj)
    {
        GMRoleSimpleInfEx role = SelectedRole();
        if (role != null && m_login_role_model != null)
        {
            m_login_role_model.notifyfunction("SendLoginMsg", role.m_Roleid);
        }
    }

    void OnDeleteClick(GameObject obj)
    {
        GMRoleSimpleInfEx role = SelectedRole();
        if (role != null && m_login_role_model != null)
        {
            m_login_role_model.notifyfunction("SendDeleteRoleMsg", role.m_Roleid);
        }
    }

    void OnCreateClick(GameObject obj)
    {
        GTWindowManager.OpenWindow(scene, "ui/scene_login_create_role/ui", GTWindow.WindowLayer.Window, typeof(LoginCreatetRoleWindow));
        // Opens the create window before closing this one.
        GTWindowManager.closeWindow(gameObject);
    }

    void ReceiveLoginRoleList()
    {
        m_select_index = LoginAccountInfo.GetInstance().GetLastLoginRoleInfo();
        DrawRoleList();
    }

    // The list is asked for again; its reply redraws the rows that are left, one fewer.
    void ReceiveDeleteRoleResoult(LoginDeleteRoleResult result)
    {
        GMRoleListEx role_list = LoginAccountInfo.GetInstance().Role_List;
        if (result.result == 0 && role_list != null && role_list.m_RoleSimpleInf.Count > 0)
        {
            // With 3 roles the row role_2 is hidden, and the new list then fills role_0 and
            // role_1.
            Helper.SetVisible(transform, m_role_row_path + (role_list.m_RoleSimpleInf.Count - 1), false);
        }
        if (m_login_role_model != null)
        {
            m_login_role_model.notifyfunction("SendRoleListMsg", null);
        }
    }
}
