using GameServer;
using Xunit;

// Play as a guest, bind the account later: the login window's try button logs in with a guest
// account the account server makes; logged out, the player comes back through the login window's
// try-play panel as the guest; in the city the settings' bind button opens the register window,
// which binds the guest to a typed account (a name another player holds is refused, and another
// name then binds) and closes. The next run logs in with that account and finds the guest's role.
// Another guest, logged out, takes the try-play panel's logon button to the login panel and
// registers there: the new account takes the guest's roles and logs in to them.
public class GuestTests
{
    const string Login = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelLogin/AnchorCenter/Background/";
    const string TryPlay = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelTryPlay/AnchorCenter/Background/";
    const string Set = "FTSceneManager/FTSceneMain/ui_scene_system_set/Camera/Panel/center/";
    const string Regist = "FTSceneManager/FTSceneMain/ui_scene_login_ui_Regist/Camera/PanelRegister/AnchorCenter/Background/";

    const string LoginRegist = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_Regist/Camera/PanelRegister/AnchorCenter/Background/";

    static void TypeAccount(string account, string password, string window = Regist)
    {
        StartPathTests.Do("type " + window + "RegistUI/Input/Input (Account) " + account);
        StartPathTests.Do("type " + window + "RegistUI/Input/Input (PasswordFirst) " + password);
        StartPathTests.Do("type " + window + "RegistUI/Input/Input (PasswordConfirm) " + password);
        StartPathTests.Do("click " + window + "RegistUI/Btn/Button (OK)");
    }

    // A new run of the player plays as a guest, a new role, and logs out to the try-play panel.
    static void PlayAsGuestAndLogOut(GameServers servers, string role)
    {
        StartPathTests.StartAnotherPlayer(servers);
        StartPathTests.Do("click " + Login + "Btn/ButtonTry");
        StartPathTests.PlayNewRole(role);
        StartPathTests.LogOut("Dawn");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(TryPlay + "Input/Input (Account): input \"guest")), "the try-play panel");
    }

    // The login panel's login with the account, the area and the start: its role list.
    static void LogInToRole(string account, string role)
    {
        StartPathTests.Do("type " + Login + "Input/Input (Account) " + account);
        StartPathTests.Do("type " + Login + "Input/Input (PasswordFirst) secret1");
        StartPathTests.Do("click " + Login + "Btn/Button (Login)");
        StartPathTests.StartInArea(0);
        StartPathTests.RunUntilShown(RankTests.Select + "role_list/role_0/Label (name): label \"" + role + "\"");
    }

    [Fact]
    public void AGuestPlaysAndIsBoundToAnAccountThatThenReachesItsRole()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("held01", "Helda");
            // A guest plays; logged out, it finds the try-play panel with its account, whose login
            // button leads back to its role (the one it played last).
            PlayAsGuestAndLogOut(servers, "Gusta");
            StartPathTests.Do("click " + TryPlay + "Btn/Button (Login)");
            StartPathTests.StartInArea(0);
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
            LogInToRole("bound01", "Gusta");

            // Another guest, logged out, takes the try-play panel's logon button; the login panel's
            // register button opens the register window, whose account binds the guest on the
            // login connection; the new account then logs in and lists the guest's role.
            PlayAsGuestAndLogOut(servers, "Gwen");
            StartPathTests.Do("click " + TryPlay + "Btn/ButtonLogon");
            StartPathTests.Do("click " + Login + "Btn/Button (Register)");
            StartPathTests.RunUntilShown(LoginRegist + "RegistUI/Input/Input (Account): input \"\"");
            TypeAccount("gwen01", "secret1", LoginRegist);
            StartPathTests.RunUntilClosed(LoginRegist);
            LogInToRole("gwen01", "Gwen");
        }
        finally
        {
            servers.Stop();
        }
    }
}
