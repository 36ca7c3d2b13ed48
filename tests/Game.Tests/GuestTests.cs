using GameServer;
using Xunit;

// Play as a guest, bind the account later: the login window's try button logs in with a guest
// account the account server makes; logged out, the player comes back through the login window's
// try-play panel, as a named account or as the guest; in the city the settings' bind button opens
// the register window, which binds the guest to a typed account (a name another player holds is
// refused, and another name then binds) and closes. The next run logs in with that account and
// finds the guest's role.
public class GuestTests
{
    const string Login = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelLogin/AnchorCenter/Background/";
    const string TryPlay = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelTryPlay/AnchorCenter/Background/";
    const string Set = "FTSceneManager/FTSceneMain/ui_scene_system_set/Camera/Panel/center/";
    const string Regist = "FTSceneManager/FTSceneMain/ui_scene_login_ui_Regist/Camera/PanelRegister/AnchorCenter/Background/";

    static void TypeAccount(string account, string password)
    {
        StartPathTests.Do("type " + Regist + "RegistUI/Input/Input (Account) " + account);
        StartPathTests.Do("type " + Regist + "RegistUI/Input/Input (PasswordFirst) " + password);
        StartPathTests.Do("type " + Regist + "RegistUI/Input/Input (PasswordConfirm) " + password);
        StartPathTests.Do("click " + Regist + "RegistUI/Btn/Button (OK)");
    }

    [Fact]
    public void AGuestPlaysAndIsBoundToAnAccountThatThenReachesItsRole()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("held01", "Helda");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.Do("click " + Login + "Btn/ButtonTry");
            StartPathTests.PlayNewRole("Gusta");

            // Logged out, the guest finds the try-play panel with its account: the panel's logon
            // button leads to the login panel and a named account's play; logged out again, the
            // panel's login button to the guest's role.
            StartPathTests.LogOut("Dawn");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(TryPlay + "Input/Input (Account): input \"guest")), "the try-play panel");
            StartPathTests.Do("click " + TryPlay + "Btn/ButtonLogon");
            StartPathTests.EnterCity("named01", "Nameda");
            StartPathTests.LogOut("Dawn");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(TryPlay + "Input/Input (Account): input \"guest")), "the try-play panel");
            StartPathTests.Do("click " + TryPlay + "Btn/Button (Login)");
            StartPathTests.StartInArea(0);
            StartPathTests.RunUntilShown(RankTests.Select + "role_list/role_0/Label (name): label \"Gusta\"");
            StartPathTests.Do("click " + RankTests.Select + "role_list/role_0");
            StartPathTests.Do("click " + RankTests.Select + "Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_2/name: label \"[00FF00]Gusta\"");

            VipTests.OpenSettings();
            StartPathTests.Do("click " + Set + "Button (bindAccount)");
            StartPathTests.RunFor(0.5f); // the register window opens with its fields empty
            // An account name shorter than the register window allows is refused by the client.
            TypeAccount("ab", "secret1");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"account create error 5\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");

            // A name another player holds: the server refuses the bind.
            TypeAccount("held01", "secret1");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"account create error 1\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");

            TypeAccount("bound01", "secret1");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"BindTryAccount Success\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Set + "Button (bindAccount)") || line.StartsWith(Regist));

            // The next run of the player: the bound account's login leads to the guest's role.
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.Do("type " + Login + "Input/Input (Account) bound01");
            StartPathTests.Do("type " + Login + "Input/Input (PasswordFirst) secret1");
            StartPathTests.Do("click " + Login + "Btn/Button (Login)");
            string area = "FTSceneManager/FTSceneNewLogin/ui/scene_login/ui_start/Camera/PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone/Checkbox_0";
            StartPathTests.RunUntilShown(area + "/State: label \"SERVER_STATE_OK\"");
            StartPathTests.Do("click " + area);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click FTSceneManager/FTSceneNewLogin/ui/scene_login/ui_start/Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneLoginRole/ui_scene_login_select_role_ui/Camera/Panel/role_list/role_0/Label (name): label \"Gusta\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
