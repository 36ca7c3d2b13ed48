using System.Linq;
using GameServer;
using Xunit;

// The guide and the unlocks, as a new role meets them: the server's guide for the vending
// machine points at its start button until the player follows it, after a log out and a new login
// too, and the server keeps it followed; the secretary stays locked, with the client's own message,
// until the role's first quest raises it to level 2, when it opens with its table's pages, whose go
// button opens the page's window.
public class GuideTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";
    const string Machine = "FTSceneManager/FTSceneMain/ui_scene_vip_machine_ui/Camera/Anchor/machine/Panel/";
    const string Menu = "FTSceneManager/FTSceneMain/ui_scene_system_ui_system/Camera/Panel/Anchor/center/";
    const string Task = "FTSceneManager/FTSceneMain/ui_scene_task_ui/Camera/Panel Right/Group/Btn/";
    const string Secretary = "FTSceneManager/FTSceneMain/ui_scene_system_sec/Camera/Anchor/Panel/";
    const string Prompt = "FTSceneManager/FTSceneMain/PromptMessage: label ";

    static void OpenMachine()
    {
        string icon = null;
        StartPathTests.RunUntil(() => (icon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_vip"))) != null, "the machine's icon");
        StartPathTests.Do("click " + icon.Substring(0, icon.IndexOf(": ")));
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Machine + "left_panel/rest/Label: ")), "the machine's window");
    }

    static void ClickSecretary()
    {
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
        StartPathTests.RunUntilShown(Menu + "Checkbox2/Label: label \"sec title\"");
        StartPathTests.Do("click " + Menu + "Checkbox2");
    }

    [Fact]
    public void TheGuideIsFollowedAndKeptAndTheSecretaryOpensAtItsLevel()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("guide01", "Guida");
            StartPathTests.LogOutAndIn("guide01", "Guida");
            OpenMachine();
            Assert.Contains(Machine + "guide_NG_VIPMachine: sprite guide", StartPathTests.Screen());
            StartPathTests.Do("click " + Machine + "left_panel/button_start");
            StartPathTests.RunUntilShown(Prompt + "\"Guide Success!!!\"");
            Assert.DoesNotContain(Machine + "guide_NG_VIPMachine: sprite guide", StartPathTests.Screen());

            ClickSecretary();
            StartPathTests.RunUntilShown(Prompt + "\"system LockInLevel\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Secretary));

            // The first quest, accepted and handed in, brings the role to level 2: its 100
            // experience fills level 1's bar (type_playerupgrade's totalexp), and level 2's starts.
            string row = "FTSceneManager/FTSceneMain/ui/Camera/taskQuick/taskList/taskPanel/allTask/1";
            StartPathTests.RunUntilShown(row + "/name: label \"[FF0000]The Captain's Call\"");
            StartPathTests.Do("click " + row);
            StartPathTests.RunUntilShown(Task + "Button_Auto/Label: label \"task sendnow\"");
            StartPathTests.Do("click " + Task + "Button_accept");
            StartPathTests.RunUntilShown(Task + "Button_Auto/Label: label \"task complete\"");
            StartPathTests.RunUntilShown(row + "/name: label \"[1EFF00]The Captain's Call\""); // the server's finish: the window marks any quest ready on the accept's result alone
            StartPathTests.Do("click " + Task + "Button_Auto");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Level/Label: label \"2\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 0%\"");

            ClickSecretary();
            StartPathTests.RunUntilShown(Secretary + "left/Panel/grid/1/Label: label \"Getting stronger\"");
            StartPathTests.RunUntilShown(Secretary + "right/Panel/grid/0/Label1: label \"Clear dungeons\"");
            // The page's go button opens the role window (direction 1) and hides the secretary until it closes.
            StartPathTests.Do("click " + Secretary + "right/Panel/grid/0/Button");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith("FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/")), "the role window");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("click " + Secretary + "bk/close");

            // Back in the city after a switch of roles, the server no longer has the guide.
            RankTests.SwitchRole("Guida");
            StartPathTests.Do("click FTSceneManager/FTSceneLoginRole/ui_scene_login_select_role_ui/Camera/Panel/Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Level/Label: label \"2\"");
            OpenMachine();
            Assert.DoesNotContain(Machine + "guide_NG_VIPMachine: sprite guide", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
