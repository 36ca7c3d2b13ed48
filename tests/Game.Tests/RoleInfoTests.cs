using GameServer;
using Xunit;

// The role window from the city's head button (NPG_EQUIP): the role's own data as the server gave it.
public class RoleInfoTests
{
    const string Property = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel property/Panel/";

    [Fact]
    public void HeadButtonOpensTheRoleWindowWithTheServersRoleData()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("viewer01", "Viewa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Property + "first/name: label \"Viewa\"");
            Assert.Contains(Property + "first/level: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Property + "first/profession: label \"professional 1\"", StartPathTests.Screen());
            // Experience 0 of the 100 that level 1 needs, then the attributes of the role's login data (its level's, type_playerupgrade, and what it wears).
            Assert.Contains(Property + "second/Label property: label \"0\n100\n[FFFFFF]380\n[FFFFFF]4\n[FFFFFF]0\n[FFFFFF]0\n\"", StartPathTests.Screen());

            // The role window and the bag beside it close by their buttons, and the head opens them again.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/Image Button close");
            StartPathTests.RunUntilClosed(Property);
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Property + "first/name: label \"Viewa\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
