using GameServer;
using Xunit;

// The friend window's row menu of a role found by name opens its profile; the attribute tab shows the role's name,
// level and profession as the server answers them.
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
