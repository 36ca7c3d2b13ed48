using GameServer;
using Xunit;

// The bag's items put to use: the role's weapon put on from its details.
public class EquipTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Details = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/";

    [Fact]
    public void TheWandIsPutOnFromItsDetailsInTheBag()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("equipper01", "Equipa");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");

            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(Details + "first/Label name: label \"[FFFFFF]Oak Wand[-]\"");
            StartPathTests.Do("click " + Details + "btn/equip");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Contains(Page + "dragobject 0/ico: texture 1100000003"), "the wand gone from the bag");
            System.IO.File.WriteAllLines("/tmp/equip-screen.txt", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
