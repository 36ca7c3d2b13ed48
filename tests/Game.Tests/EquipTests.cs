using GameServer;
using Xunit;

// The role window from the city's head button, with the bag beside it: the role's weapon put on
// from its details in the bag, which the server moves to the worn bag; the window shows it worn.
public class EquipTests
{
    const string Outfit = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel outfit/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Details = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/";

    [Fact]
    public void TheWandIsPutOnFromTheBagBesideTheRoleWindow()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("equipper01", "Equipa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");

            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(Details + "first/Label name: label \"[FFFFFF]Oak Wand[-]\"");
            StartPathTests.Do("click " + Details + "btn/equip");
            StartPathTests.RunUntilShown(Outfit + "Image Button 0/dragitem/icon: texture 1100000003");
            Assert.DoesNotContain(Page + "dragobject 0/ico: texture 1100000003", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
