/*
 * Switches the login screens between their normal background and the proto object, depending on
 * which panel is showing and on a checkbox. Awake resolves every transform by path from this
 * object. If_Select, ShowProto and CloseProto each find the active panel by checking login,
 * register and try-play in that order, with choose-UI as the fallback. They then set that panel's
 * background, the shared bk sprite and proto together. When destroyed, the component asks the
 * current scene to show its notice parent, but only if that scene is an FTSceneNewLogin.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Expects a child "Camera" holding PanelLogin, PanelRegister, PanelTryPlay, PanelChooseUI, a
/// "Sprite" and AnchorCenter/bottom with "Checkbox" and "proto"; every lookup below is by these
/// fixed paths.
/// </summary>
public class AddProto :MonoBehaviour
{

    //background
    private Transform bk;

    //1、login
    private Transform Background_login;
    //2、register
    private Transform Background_register;
    //3、tryPlay
    private Transform Background_tryPlay;
    //4、ChooseUI
    private Transform Background_ChooseUI;

    //select box
    private UICheckbox select_checkbox;

    //proto
    private Transform proto;

    //login_panel
    private Transform login_panel;

    //register_panel
    private Transform register_panel;

    //tryPlay_panel
    private Transform tryPlay_panel;

    //chooseUI_panel
    private Transform chooseUI_panel;

    //now_panel
    private Transform now_panel;

    void OnDestroy()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // The as-cast gives null for any other scene type, so the notice call is skipped outside
        // the new login scene.
        FTSceneNewLogin curScene = scene as FTSceneNewLogin;
        if (curScene != null)
        {
            curScene.ShowNoticeParent();
        }
    }
    // Use this for initialization
    void Awake()
    {
        login_panel = this.gameObject.transform.Find("Camera/PanelLogin");
        //select
        Transform select_obj = this.gameObject.transform.Find("Camera/AnchorCenter/bottom/Checkbox");
        // Returning here happens before any other lookup except login_panel, so bk, proto and all
        // other panel fields stay unassigned.
        if (select_obj == null)
        {
			Helper.LogError("select_obj is null");
            return;
        }
        select_checkbox = select_obj.GetComponent<UICheckbox>();
        //background
        bk = login_panel.transform.parent.Find("Sprite");
        Background_login = login_panel.transform.Find("AnchorCenter/Background");
        proto = this.gameObject.transform.Find("Camera/AnchorCenter/bottom/proto");

        //register_panel
        register_panel = this.gameObject.transform.Find("Camera/PanelRegister");
        Background_register = register_panel.transform.Find("AnchorCenter/Background");

        tryPlay_panel = this.gameObject.transform.Find("Camera/PanelTryPlay");
        Background_tryPlay = tryPlay_panel.transform.Find("AnchorCenter/Background");

        chooseUI_panel = this.gameObject.transform.Find("Camera/PanelChooseUI");
        // For choose-UI the whole AnchorCenter is toggled, not an inner Background child as for
        // the other three panels.
        Background_ChooseUI = chooseUI_panel.transform.Find("AnchorCenter");
    }

    /// <summary>
    /// Unchecked means the panel background and bk are hidden and proto shown; checked is the
    /// reverse. Example: login panel active and box unchecked gives Background_login off, bk off,
    /// proto on.
    /// </summary>
    void If_Select()
    {
        if (login_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_login.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
                proto.gameObject.SetActive(true);
            }
            else
            {
                Background_login.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
                proto.gameObject.SetActive(false);
            }
        }
        else if (register_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_register.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
                proto.gameObject.SetActive(true);
            }
            else
            {
                Background_register.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
                proto.gameObject.SetActive(false);
            }
        }
        else if (tryPlay_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_tryPlay.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
                proto.gameObject.SetActive(true);
            }
            else
            {
                Background_tryPlay.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
                proto.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!select_checkbox.isChecked)
            {
                Background_ChooseUI.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
                proto.gameObject.SetActive(true);
            }
            else
            {
                Background_ChooseUI.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
                proto.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows proto without looking at the checkbox; only the background of the first active panel
    /// in the fixed order is hidden.
    /// </summary>
    void ShowProto()
    {

        bk.gameObject.SetActive(false);
        proto.gameObject.SetActive(true);

        if (login_panel.gameObject.activeSelf)
        {
            Background_login.gameObject.SetActive(false);
        }
        else if (register_panel.gameObject.activeSelf)
        {
            Background_register.gameObject.SetActive(false);
        }
        else if (tryPlay_panel.gameObject.activeSelf)
        {
            Background_tryPlay.gameObject.SetActive(false);
        }
        else
        {
            Background_ChooseUI.gameObject.SetActive(false);
        }
    }

    void CloseProto()
    {
        // The box is ticked before the branches below, so they take the checked path: CloseProto
        // ends with the active panel's background and bk shown and proto hidden.
        select_checkbox.isChecked = true;
        proto.gameObject.SetActive(false);

        if (login_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_login.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
            }
            else
            {
                Background_login.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
            }
        }
        else if (register_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_register.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
            }
            else
            {
                Background_register.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
            }
        }
        else if (tryPlay_panel.gameObject.activeSelf)
        {
            if (!select_checkbox.isChecked)
            {
                Background_tryPlay.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
            }
            else
            {
                Background_tryPlay.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
            }
        }
        else
        {
            if (!select_checkbox.isChecked)
            {
                Background_ChooseUI.gameObject.SetActive(false);
                bk.gameObject.SetActive(false);
            }
            else
            {
                Background_ChooseUI.gameObject.SetActive(true);
                bk.gameObject.SetActive(true);
            }
        }
    }
}
