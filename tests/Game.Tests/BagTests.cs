using GameServer;
using Xunit;

// The bag, as the player opens it from the city's menu: the items the server holds for the role,
// a stack split, one discarded and the bag tidied.
public class BagTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    internal const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";
    internal const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Details = "FTSceneManager/FTSceneMain/ui_scene_role_info_material_details_ui/Camera/Anchor/Panel out_details/details/";
    const string Dialog = "FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
    const string Slider = "FTSceneManager/FTSceneMain/ui_scene_role_info_select_slider/Camera/Panel/";

    [Fact]
    public void TheBagShowsTheRolesItemsSplitsDiscardsAndTidies()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("bagger01", "Bagga");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            // The equipment tab: the mage's wand; the consumables tab: five of each potion.
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + Bag + "Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(Page + "dragobject 1/ico: texture 1305710001");
            Assert.Contains(Page + "dragobject 0/ico: texture 1305610001", StartPathTests.Screen());
            Assert.Contains(Page + "dragobject 0/Label: label \"5\"", StartPathTests.Screen());

            // The potion's details, and two potions (the slider's arrow) split off the stack to the first free grid.
            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(Details + "first/Label name: label \"[FFFFFF]Small Healing Potion\"");
            StartPathTests.Do("click " + Details + "btn/split");
            StartPathTests.RunUntilShown(Slider + "text/lb-para2-value: label \"1\"");
            StartPathTests.Do("click " + Slider + "btn-right");
            StartPathTests.RunUntilShown(Slider + "text/lb-para2-value: label \"2\"");
            StartPathTests.Do("click " + Slider + "dialog/btn-ok");
            StartPathTests.RunUntilShown(Page + "dragobject 2/ico: texture 1305610001");
            StartPathTests.RunUntilShown(Page + "dragobject 0/Label: label \"3\"");
            Assert.Contains(Page + "dragobject 2/Label: label \"2\"", StartPathTests.Screen());

            // The three left in the first grid are discarded, after the client's confirm; the tidy
            // then moves the other potions up into the freed grid.
            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(Details + "first/GameObject contain/Label: label \"3\"");
            StartPathTests.Do("click " + Details + "btn/lose");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"delete 4\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Page + "dragobject 0/")), "the first grid emptied");
            StartPathTests.Do("click " + Bag + "Image Button tidy");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1305710001");
            StartPathTests.RunUntilShown(Page + "dragobject 1/ico: texture 1305610001");
            Assert.Contains(Page + "dragobject 0/Label: label \"5\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Page + "dragobject 2/"));
            StartPathTests.Do("click " + Bag + "Image Button close");
            StartPathTests.RunUntilClosed(Bag);
        }
        finally
        {
            servers.Stop();
        }
    }
}
