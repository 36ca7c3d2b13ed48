using GameServer;
using Xunit;

// Fashion from the bag's clothes tab: the new role's Festival Coat put on from its details (sent
// as LVUP_EQUIP_REQUEST, answered on the same number), which the server moves to the worn fashion
// bag at its type_fashion place, so it leaves the tab and the role window opens; the expired Old
// Festival Hat offers only its sale, which gives its type_object sell price in gold.
public class FashionTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Details = "FTSceneManager/FTSceneMain/ui_scene_role_info_cloth_details_ui/Camera/Anchor/Panel out_details/";

    [Fact]
    public void TheCoatIsWornAndTheExpiredHatSold()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("dresser01", "Dressa");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/bag");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + Bag + "Panel button_row/Checkbox cloth");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1200000001");
            Assert.Contains(Page + "dragobject 1/ico: texture 1200000002", StartPathTests.Screen());

            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(Details + "first/Label name: label \"[C832FF]Festival Coat\"");
            Assert.Contains(Details + "Panel show/limitedtime/Label limited: label \"nolimit\"", StartPathTests.Screen());
            // The set's label names the set from type_fashionsuit, with none of it worn yet.
            Assert.Contains(Details + "Panel show/suit/Label suitname: label \"[FFA71C]Festival[1EEC1D]  (0/3)\"", StartPathTests.Screen());
            // The set's 3-piece tier names a buff whose name holds a line break; it shows in one row.
            Assert.Contains(Details + "Panel show/suit/suit 3: label \"[959595](3outfitdetail suit 1)\n       FestiveCheer\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Details + "btn/equip");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith("FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/")), "the role window");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Contains(Page + "dragobject 0/ico: texture 1200000001"), "the coat worn");

            StartPathTests.Do("click " + Page + "dragobject 1");
            StartPathTests.RunUntilShown(Details + "first/Label name: label \"[00F0FF]Old Festival Hat\"");
            StartPathTests.Do("click " + Details + "btn/sale");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"EFSell_Success30now sale 10\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,030\"");
            Assert.DoesNotContain(Page + "dragobject 1/ico: texture 1200000002", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
