/*
 * A window that collects a profession and a name and asks LoginRoleModel, by function name, for a
 * random name or to create the role. Start registers this object under the two Receive method
 * names, hooks up the profession checkboxes and the buttons, and clears the name field. Replies
 * come back through ReceiveRoleName, which fills the name field, and ReceiveCreateRoleResoult,
 * which on success sends the login for the stored role id.
 */
using UnityEngine;
using PBMessage;

/// <summary>
/// The create role window (ui/scene_login_create_role/ui): pick a profession (its checkboxes call
/// ClickBoxClick), type or draw a name from the server, create; a created role enters the game
/// at once.
/// </summary>
public class LoginCreatetRoleWindow : GTWindow
{
    private readonly string m_name_input_path = "Camera/Panel/Anchor-bottom/Input (Name)";
    private readonly string m_random_name_path = "Camera/Panel/Anchor-bottom/Button (Random)";
    private readonly string m_create_path = "Camera/Panel/Anchor-bottom/Button (Create)";
    /// <summary>
    /// The checkbox index is appended, giving Checkbox_0 up to one below PROFESSION.Count.
    /// </summary>
    private readonly string m_profession_check_path = "Camera/select_role/select_role_check/Checkbox_";

    private LoginRoleModel m_login_role_model;
    /// <summary>
    /// Used until a checkbox is clicked.
    /// </summary>
    private PROFESSION m_profession = PROFESSION.ZHANSHI;

    void Start()
    {
        m_login_role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
        if (m_login_role_model != null)
        {
            m_login_role_model.RegisterViewObject("ReceiveRoleName", gameObject);
            m_login_role_model.RegisterViewObject("ReceiveCreateRoleResoult", gameObject);
        }

        for (int i = 0; i < (int)PROFESSION.Count; i++)
        {
            Transform check = transform.Find(m_profession_check_path + i);
            if (check != null)
            {
                UIEventListener.Get(check.gameObject).onClick += OnProfessionClick;
            }
        }
        Transform btn_transform = transform.Find(m_random_name_path);
        if (btn_transform != null)
        {
            UIEventListener.Get(btn_transform.gameObject).onClick += OnRandomNameClick;
        }
        btn_transform = transform.Find(m_create_path);
        if (btn_transform != null)
        {
            UIEventListener.Get(btn_transform.gameObject).onClick += OnCreateClick;
        }
        Helper.ChangeInputText(transform, m_name_input_path, string.Empty);
    }

    public void ClickBoxClick(PROFESSION profession)
    {
        m_profession = profession;
    }

    void OnProfessionClick(GameObject obj)
    {
        // The checkbox name carries the profession's number, which Helper.GetCheckBoxId reads
        // back.
        ClickBoxClick((PROFESSION)Helper.GetCheckBoxId(obj.name));
    }

    void OnRandomNameClick(GameObject obj)
    {
        if (m_login_role_model != null)
        {
            m_login_role_model.notifyfunction("SendRoleNameMsg", (int)m_profession);
        }
    }

    void OnCreateClick(GameObject obj)
    {
        if (m_login_role_model == null)
        {
            return;
        }
        GMRoleCreate role_info = new GMRoleCreate();
        role_info.m_AccountID = FallenTitan.FTPlayerLocal.accountId;
        // The name is sent as typed; an empty name is not checked here.
        role_info.m_RoleName = Helper.GetInputTxt(transform, m_name_input_path);
        role_info.m_RoleProfession = (int)m_profession;
        m_login_role_model.notifyfunction("SendCreateRole", role_info);
    }

    void ReceiveRoleName(string role_name)
    {
        Helper.ChangeInputText(transform, m_name_input_path, role_name);
    }

    void ReceiveCreateRoleResoult(int resoult)
    {
        // The model has kept the new role's id as the role to log in with.
        if (resoult == 0 && m_login_role_model != null && PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
        {
            // int.Parse throws if the stored string is not a number; a result other than 0 does
            // nothing here.
            m_login_role_model.notifyfunction("SendLoginMsg", int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id)));
        }
    }
}
