/*
 * Drives the system menu window by drawing its grid lines and labels and binding nine buttons to
 * their actions. Most buttons open a window through SystemSet_Model and then close this one.
 * Others send a scene-reset request, open a help web page or show user-center details. Switching
 * role asks for confirmation and then sends the request through the model, whose logout reply
 * reloads the role scene.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class UI_System : MonoBehaviour
{
    Transform center;
    GTScene scene;

    SystemSet_Model localModel;
     
    void Start()
    {
        // Each template line is cloned three times below the original, at 167 units per step (167,
        // 334, 501), to form the row lines.
        Transform panel = transform.Find("Camera/Panel/Anchor");
        FTFunctionClass.ChangeLabeText(panel, "bk/title", Localization.Localize("system title"));
        Transform horizontal = panel.Find("horizontal/Sprite");
        for (int i = 1; i <= 3; ++i)
        {
            Transform temp = MathOperation.Clone(horizontal, horizontal.parent).transform;
            temp.localPosition += i * 167 * Vector3.down;
        }

        // The vertical line is cloned three times to the right at 314 units per step (314, 628,
        // 942), to form the column lines.
        Transform vertical = panel.Find("vertical/Sprite");
        for (int i = 1; i <= 3; ++i)
        {
            Transform temp = MathOperation.Clone(vertical, vertical.parent).transform;
            temp.localPosition += i * 314 * Vector3.right;
        }

        center = panel.Find("center");
        RegisterBtnEvent();

        FTFunctionClass.ChangeLabeText(panel, "bottom/detail/Label", string.Join(" ", new string[]{ Localization.Localize("current server"), FTPlayerLocal.serverName }));

        // Fetched after the buttons are bound; the click handlers use it only once the window is
        // live.
        localModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
    }

    /// <summary>
    /// UpdateBtn returns null for a missing child, so Checkbox9 must exist because SetActive is
    /// called on its result.
    /// </summary>
    private void RegisterBtnEvent()
    { 
        //剧情
        UpdateBtn("Checkbox1", Localization.Localize("plot title"), ClickPlot);
        //帮助
        UpdateBtn("Checkbox2", Localization.Localize("sec title"), ClickHelp);
        //巨伦过场舞
        UpdateBtn("Checkbox3", Localization.Localize("dance title"), ClickDance);
        //重新加载
        UpdateBtn("Checkbox4", Localization.Localize("reborn title"), ClickRestartLogin);
        //切换角色
        UpdateBtn("Checkbox5", Localization.Localize("switch role title"), ClickSwitchRole);
        //公告
        UpdateBtn("Checkbox6", Localization.Localize("notice title"), ClickNotice);
        //设置
        UpdateBtn("Checkbox7", Localization.Localize("set title"), ClickSet);
        //常见问题
        UpdateBtn("Checkbox8", Localization.Localize("questions and answer title"), ClickQuestion);
        //用户中心
        GameObject userGO = UpdateBtn("Checkbox9", Localization.Localize("user center title"), ClickUserCenter);
        bool isShow = IsShowUserCenter();
        userGO.SetActive(isShow);
    }

    /// <summary>
    /// Returns null without binding anything when the path is not under center. Otherwise it sets
    /// the label and replaces the onClick handler.
    /// </summary>
    private GameObject UpdateBtn(string path, string describe, UIEventListener.VoidDelegate clickEvent)
    {
        Transform button = center.Find(path);
        if (button == null)
        {
            return null;
        }
        FTFunctionClass.ChangeLabeText(button, "Label", describe);
        GameObject btn = button.gameObject;
        UIEventListener.Get(btn).onClick = clickEvent;
        return btn;
    }

    void ClickPlot(GameObject go)
    {
        localModel.OpenStory();

        CloseWindow();
    }

    void ClickHelp(GameObject go)
    {
        // The secretary opens only when that system is unlocked; otherwise this window stays open.
        if (Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_SECRETARY, true))
        {
            localModel.OpenSecretary();
            CloseWindow();
        }
    }

    void ClickRestartLogin(GameObject go)
    {
        // Without a main scene nothing is sent. A battle scene sends the instance reset request
        // and any other scene sends the scene reset.
        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
        if (scene == null)
        {
            return;
        }
        GM_RequestResetPos package = new GM_RequestResetPos();
        package.sceneID = scene.id;
        GameMessage cmd;
        if (scene.isBattle())
        {
            cmd = GameMessage.GM_FB_RESET_REQUEST;
        }
        else
        {
            cmd = GameMessage.GM_SCENE_RESET_REQUEST;
        }
        FTClientManager.GetManager().SendProtoBuf(cmd, package);
        CloseWindow();
    }

    void ClickSwitchRole(GameObject go)
    {
        if (scene == null)
        {
            scene = GTSceneManager.GetManager().GetCurrentScene();
        }
        // The dialog's result goes to SureSwitchRole.
        GTDialogManager.DialogBox(string.Empty, Localization.Localize("sure switch role"), GTDialog.DialogStyle.OKCancel, SureSwitchRole);
    }

    void SureSwitchRole(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // Asks the model, by the name RequestOffLine, to send the logout-to-role-list request;
            // only OK gets here.
            localModel.notifyfunction("RequestOffLine", null);
        }
    }

    void ClickNotice(GameObject go)
    {
        localModel.OpenNotice();
    }

    void ClickSet(GameObject go)
    {
        JumpToSystemView("ui/scene_system/set");
    }

    void ClickBbs(GameObject go)
    {
        UILabel label = go.GetComponent<UILabel>();
        if (label != null)
        {
            // Opens the label text from its first "w" onward; a label without a "w" opens nothing.
            int index = label.text.IndexOf("w");
            if (index < 0)
            {
                return;
            }

            string httpStr = label.text.Substring(index);
            Application.OpenURL(httpStr);
        }
    }

    void ClickDance(GameObject go)
    {
        FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Dance1);

        CloseWindow();
    }

    void ClickQuestion(GameObject go)
    {
        // Fills the help page's query with platform, channel, account, role id and area, in that
        // order.
        string platform = GameApplicationInformation.getRunTimePlatform().ToString();
        string channel = GameApplicationInformation.getInstance().Channel();

        string url = "http://support.example:8082/master/gm/buglist/playerbug?platform={0}&channel={1}&account={2}&roleid={3}&area={4}";
        url = string.Format(url, platform, channel,
            FTPlayerLocal.accountId, FTPlayerLocal.roleInfo.m_RoleID, FTPlayerLocal.areaId);
        GameApplicationInformation.getInstance().ShowWebDialog(url);
    }

    void ClickUserCenter(GameObject go)
    {
        // Under the Taiwan language setting, account and role id details are shown in a dialog
        // instead of the platform user center.
        if (GameApplicationInformation.language() == global::Language.Taiwan)
        {
            string info = Localization.Localize("system center content");
            info = string.Format(info, FTPlayerLocal.accountId, FTPlayerLocal.roleInfo.m_RoleID);

            // For the two login channels checked, the current account line is placed before the
            // info text; other channels show the info alone.
            string chanel = PlayerPrefs.GetString(LoginNormal.m_login_LastChanel, string.Empty);
            if (chanel == "twgoogle")
            {
                LoginModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
                string curAccount = model.GetCurAccount();
                System.Text.StringBuilder builder = null;
                Utility.InitStringBuilder(ref builder, new object[] { "google id : ", curAccount,
                    "\n", info });
                info = builder.ToString();
            }
            else if (chanel == "twfacebook")
            {
                LoginModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
                string curAccount = model.GetCurAccount();
                System.Text.StringBuilder builder = null;
                Utility.InitStringBuilder(ref builder, new object[] { "facebook id : ", curAccount,
                    "\n", info });
                info = builder.ToString();
            }

            GTDialogManager.DialogBox(Localization.Localize("user center title"), info);
            return;
        }

        GameApplicationInformation.getInstance().ShowUserCenter();
    }

    /// <summary>
    /// This window is closed from the open callback rather than right away.
    /// </summary>
    private void JumpToSystemView(string path)
    {
        if (scene == null)
        {
            scene = GTSceneManager.GetManager().GetCurrentScene();
        }
        GTWindowManager.OpenWindow(scene, path, GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow),
            OpenSystemView);
    }

    void OpenSystemView(GTWindow ui)
    {
        CloseWindow();
    }

    void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    /// <summary>
    /// True only for the Taiwan language setting; every other case returns false, which hides
    /// Checkbox9.
    /// </summary>
    private bool IsShowUserCenter()
    {
        if (GameApplicationInformation.language() == global::Language.Taiwan)
        {
            return true;
        }

        string channel = GameApplicationInformation.getInstance().Channel();

        return false;
    }
}
