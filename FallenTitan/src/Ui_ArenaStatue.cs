/*
 * On Start, fetches the arena model from ModelManager, registers under "ShowStatueInfo" and caches
 * the statue info it returns, then fills the panel. The panel shows a description label and then
 * either a no-player placeholder or the holder's name with a 3D model rendered into a UITexture.
 * Drag deltas rotate that model. The chat, view and add-friend handlers act on the cached role id.
 * Each of them plays a sound first and stops there if no statue info was cached.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class Ui_ArenaStatue : MonoBehaviour
{
    /// <summary>
    /// Read once in Start. It stays null when the arena model is missing, and every method below
    /// then returns early.
    /// </summary>
    GM_LadderStatue m_statueinfo;
    Arena_info_model m_model;
	
	/// <summary>
	/// Public field set from outside. When it is null, no model is built and dragging does nothing.
	/// </summary>
	public Create3DModelToShow	m_create3D = null;

    void Start()
    {
        m_model = (Arena_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena);
        if (m_model != null)
        {
            //监听消息
            m_model.RegisterViewObject("ShowStatueInfo", null);
            m_statueinfo = m_model.GetStatueInfo();
        }

        // Called even when the model lookup failed. ShowStatueInfo then returns at once because
        // m_statueinfo is still null.
        ShowStatueInfo();
    }

    /// <summary>
    /// Receives drag deltas from the UI event system and hands them to the preview, which spins the
    /// shown model.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (m_create3D != null)
        {
        	m_create3D.RotateModel(delta);
        }
    }

    void ShowStatueInfo()
    {
        if (m_statueinfo == null) return;

        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/Labels/Label2", m_statueinfo.m_describe);

        // A role id of 0 marks an empty statue: the placeholder is shown and no 3D model is
        // created.
        if (m_statueinfo.m_roleid == 0)
        {
            Helper.SetVisible(transform, "Camera/Anchor/PlayerInfo/NoPlayer", true);
            Helper.SetVisible(transform, "Camera/Anchor/PlayerInfo/HavePlayer", false);
        }
        else
        {
            Helper.SetVisible(transform, "Camera/Anchor/PlayerInfo/NoPlayer", false);
            Helper.SetVisible(transform, "Camera/Anchor/PlayerInfo/HavePlayer", true);

            Helper.ChangeLabeText(transform, "Camera/Anchor/PlayerInfo/HavePlayer/name", m_statueinfo.m_rolename);

            CreatePlayerModel();
        }
    }

    void CreatePlayerModel()
    {
        if (m_statueinfo == null) return;

        if (m_create3D != null)
        {
            // stopWait below runs once the coroutines started in between reach their first yield,
            // not when they finish.
            Wait.startWait("CreateRole");
            int profession = m_statueinfo.m_profession;
            // The order is head, top body, lower body, weapon. The weapon id goes into the list
            // even when it is 0.
            m_create3D.SetFashionList = new System.Collections.Generic.List<int> { m_statueinfo.m_head,
                                                                              m_statueinfo.m_topbody,
                                                                              m_statueinfo.m_downbody,
                                                                              m_statueinfo.m_weapon };
            int weaponId = m_statueinfo.m_weapon;
            // A weapon id of 0 leaves SetWeaponId unassigned, so the preview keeps whatever value
            // it already had.
            if (weaponId != 0)
            {
                m_create3D.SetWeaponId = weaponId;
            }
            StartCoroutine(m_create3D.ChangeModel((Profession)profession, true));

            Camera roleCamera = m_create3D.GetCamera;
            if (roleCamera != null)
            {
                roleCamera.fieldOfView = 30f;
            }

            // roleTexture stays null if the RoleTexture node or its UITexture component is
            // missing, and it is passed on as is.
            UITexture roleTexture = null;
            Transform textureTrans = transform.Find("Camera/Anchor/PlayerInfo/HavePlayer/RoleTexture");
            if (textureTrans != null)
            {
                roleTexture = textureTrans.GetComponent<UITexture>();
            }
            if (m_create3D != null)
            {
                StartCoroutine(m_create3D.setTexture(roleTexture));
            }
            Wait.stopWait("CreateRole");
        }
    }

    void Btn_ChatOnClicked()
    {
        // The sound starts before the null check, so it plays even when there is no statue info.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_statueinfo == null) return;

        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (model != null)
        {
            // The window is closed before the chat model is notified.
            CloseWindow();
            // The payload is a comma-separated "roleid,rolename,0" string, e.g. role 1005 named
            // Hero gives "1005,Hero,0".
            model.notifyfunction("OpenChat", m_statueinfo.m_roleid + "," + m_statueinfo.m_rolename + "," + 0);
        }
    }

    void Btn_ViewOnClicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_statueinfo == null) return;
        // Passes this window's GameObject along with the role id.
        ViewProfileManager.GetInstance().OpenViewProfileUI(m_statueinfo.m_roleid, gameObject);
    }

    void Btn_AddFriendOnClicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_statueinfo == null) return;
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);

        if (model != null)
        {
            // Sends the numeric role id itself, unlike the string built for chat.
            model.notifyfunction("RequestAddFriend", m_statueinfo.m_roleid);
        }
    }

    void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }
}
