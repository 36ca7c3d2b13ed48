using GameServer;
using Xunit;

// The hall menu's guild button opens the server's guild list; the player's quick join applies to
// another role's guild there and the application is taken back, then the player founds one with a
// typed name for 200 diamonds, the guild's own window opens with it, and its leader, alone in it,
// dismisses it by leaving.
public class GuildTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Apply = Main + "ui_scene_union_apply/Camera/Panel/";
    const string Dialog = Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
    const string Detail = Main + "ui_scene_union_ui/Camera/Panel/Index/Detail/name_table/";

    // Founds a guild by play from the city: the hall menu's guild button, create, the name, OK;
    // the guild's own window opens with it and closes by its return button.
    public static void FoundGuild(string name)
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
        StartPathTests.RunFor(1f); // the window loads
        StartPathTests.Do("click " + Apply + "btn-create");
        StartPathTests.Do("type " + Apply + "Panel-Common/Panel-Confirm/Dialog/Input " + name);
        StartPathTests.Do("click " + Apply + "Panel-Common/Panel-Confirm/Dialog/btn-ok");
        StartPathTests.RunUntilShown(Dialog + "Label text: label \"union isok\"");
        StartPathTests.Do("click " + Dialog + "btnOK");
        StartPathTests.RunUntilShown(Detail + "name: label \"" + name + "\"");
        StartPathTests.Do("click " + Main + "ui_scene_union_ui/Camera/Panel/return");
        StartPathTests.RunUntilClosed(Main + "ui_scene_union_ui/");
    }

    // The first guild of the list (its id 1), opened from the city's hall menu, applied to.
    public static void ApplyToFirstGuild(string name)
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
        string row = Apply + "Panel-content/grid/0000000001/";
        StartPathTests.RunUntilShown(row + "name: label \"" + name + "\"");
        StartPathTests.Do("click " + row + "apply_1");
        StartPathTests.RunUntilShown(row + "apply_1/text: label \"applay no\"");
    }

    [Fact]
    public void QuickJoinsAndCancelsThenFoundsAGuildAndDismissesIt()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            long gang = servers.AddGang(servers.AddRole("guilder02", "Guildb", 2), "Ironclad");
            StartPathTests.EnterCity("guilder01", "Guilda");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            string row = Apply + "Panel-content/grid/0000000001/";
            StartPathTests.RunUntilShown(row + "name: label \"Ironclad\"");
            Assert.Contains(row + "boss: label \"Guildb\"", StartPathTests.Screen());
            Assert.Contains(row + "number: label \"1/30\"", StartPathTests.Screen());

            // The quick join applies to a listed guild: the row's button turns to the applied look;
            // clicked, it takes the application back.
            StartPathTests.Do("click " + Apply + "btn-joinin-fast");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union apply error 1\"");
            Assert.Contains(row + "apply_" + gang + "/text: label \"applay no\"", StartPathTests.Screen());
            StartPathTests.Do("click " + row + "apply_" + gang);
            StartPathTests.RunUntilShown(row + "apply_" + gang + "/text: label \"applay union\"");

            // The create dialog closes by its button, the list by its return, and the menu opens
            // the list again.
            string confirm = Apply + "Panel-Common/Panel-Confirm/";
            StartPathTests.Do("click " + Apply + "btn-create");
            StartPathTests.RunUntilShown(confirm + "Dialog/lb-text: label \"union input name\"");
            StartPathTests.Do("click " + confirm + "Dialog/btn-close");
            StartPathTests.RunUntilClosed(confirm);
            StartPathTests.Do("click " + Apply + "bk/return");
            StartPathTests.RunUntilClosed(Apply);
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(row + "name: label \"Ironclad\"");

            StartPathTests.Do("click " + Apply + "btn-create");
            StartPathTests.Do("type " + Apply + "Panel-Common/Panel-Confirm/Dialog/Input Stoneguard");
            StartPathTests.Do("click " + Apply + "Panel-Common/Panel-Confirm/Dialog/btn-ok");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"union isok\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Detail + "name: label \"Stoneguard\"");
            Assert.Contains(Detail + "boss: label \"Guilda\"", StartPathTests.Screen());
            Assert.Contains(Detail + "rank: label \"2\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"800\"", StartPathTests.Screen());

            // Alone in it, the leader leaves by the own row's exit and so dismisses the guild, which
            // the list then leaves out.
            string members = Main + "ui_scene_union_ui/Camera/Panel/Index/AllPlayers/Panel/Table/";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(members) && line.EndsWith(": label \"Guilda\"")), "the leader's row");
            string own = StartPathTests.Screen().Find(line => line.StartsWith(members) && line.EndsWith(": label \"Guilda\"")).Substring(members.Length).Split('/')[0];
            StartPathTests.Do("click " + members + own + "/collider");
            StartPathTests.Do("click " + Main + "ui_scene_union_ui/Camera/Panel/Index/Function/table/8_" + own);
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"union two 2\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union quit error 1\"");
            StartPathTests.RunUntilClosed(Main + "ui_scene_union_ui/");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(row + "name: label \"Ironclad\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Apply + "Panel-content/grid/") && line.EndsWith("label \"Stoneguard\""));
        }
        finally
        {
            servers.Stop();
        }
    }
}
