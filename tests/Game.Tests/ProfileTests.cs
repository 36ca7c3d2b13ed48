using GameServer;
using Xunit;

// The friend window's row menu of a role found by name opens its profile; the attribute tab shows the role's name,
// level, profession, figures and guild as the server answers them.
public class ProfileTests
{
    const string Friend = "FTSceneManager/FTSceneMain/ui_scene_friend_ui/Camera/Panel/anchor/";
    const string Profile = "FTSceneManager/FTSceneMain/ui_scene_view_profile_view_playerinfo_ui/Camera/Anchor/Panel outfit/";

    [Fact]
    public void AFoundRolesProfileShowsTheRoleTheServerHolds()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            int other = servers.AddRole("viewed02", "Viewedb", 2);
            servers.AddGang(other, "Archers");
            StartPathTests.EnterCity("viewer02", "Lookra");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunFor(1f); // the window loads
            StartPathTests.Do("click " + Friend + "button_childpanel/searchfriend");
            StartPathTests.Do("type " + Friend + "panel_search/Input Viewed");
            StartPathTests.Do("click " + Friend + "panel_search/Btn_search");
            string row = Friend + "button_childpanel/drag_panel/table/item" + other;
            StartPathTests.RunUntilShown(row + "/name/value: label \"Viewedb\"");
            StartPathTests.Do("click " + row);
            StartPathTests.Do("click " + Friend + "poppanel/button_view_role");
            StartPathTests.RunUntilShown(Profile + "Panel/Label score: label \"0\"");
            StartPathTests.Do("click " + Profile + "Btn_attribute");
            StartPathTests.RunUntilShown(Profile + "Panel property/Panel/first/name: label \"Viewedb\"");
            Assert.Contains(Profile + "Panel property/Panel/first/level: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Profile + "Panel property/Panel/first/profession: label \"professional 2\"", StartPathTests.Screen());
            // The archer's figures of its level (type_playerupgrade): health, attack, defences (with the
            // client's rates), its fight value, and the guild it leads (rank 0).
            string panel = Profile + "Panel property/Panel/";
            Assert.Contains(panel + "second/Label property: label \"0\n100\n440\"", StartPathTests.Screen());
            Assert.Contains(panel + "third/Label property: label \"45\n7(2% )\n500(106% )\n0\"", StartPathTests.Screen());
            Assert.Contains(panel + "four/Label property: label \"20(5% )\n18(4% )\n8(1% )\n0(0% )\n4\"", StartPathTests.Screen());
            Assert.Contains(panel + "six/Label property: label \"Archers\n0\"", StartPathTests.Screen());
            Assert.Contains(Profile + "Panel property/fight_val/0: sprite two", StartPathTests.Screen());
            Assert.Contains(Profile + "Panel property/fight_val/1: sprite one", StartPathTests.Screen());
            Assert.Contains(Profile + "Panel property/fight_val/2: sprite eight", StartPathTests.Screen());

            // The profile closes by its exit button, and the row's menu opens it again.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_view_profile_view_playerinfo_ui/Camera/Anchor/Btn_exit");
            StartPathTests.RunUntilClosed(Profile);
            StartPathTests.Do("click " + row);
            StartPathTests.Do("click " + Friend + "poppanel/button_view_role");
            StartPathTests.RunUntilShown(Profile + "Panel/Label score: label \"0\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
