using GameServer;
using Xunit;

// Composing equipment from the city's compose button: the Moonstone Ring of game.db's compose
// tables, its details' compose button opens its recipe with the role's materials (the new role's
// copper ring and mana potions); composed through the server for 100 gold, which takes them, and
// a second compose is refused by the client for too few materials.
public class ComposeTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Suit = "FTSceneManager/FTSceneMain/ui_scene_smithy_equipCompose/Camera/Anchor/Panel/";
    const string Ring = Suit + "right/Panel/table/title/table/item/";
    const string View = "FTSceneManager/FTSceneMain/ui_scene_smithy_composeView/Camera/Anchor/Panel/";
    const string Recipe = View + "Panel/composeFrame/line/";

    [Fact]
    public void TheMoonstoneRingIsComposedFromItsMaterials()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("composer01", "Composa");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/compose");
            StartPathTests.RunUntilShown(Ring + "prop/Label (name): label \"Moonstone Ring\"");
            Assert.Contains(Ring + "state/Label: label \"[FCF923]equip compose look\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Ring.TrimEnd('/'));
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/first/Label name: label \"[C832FF]Moonstone Ring[-]\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/btn/compose");
            StartPathTests.RunUntilShown(Recipe + "left/grid/num: label \"1/1\"");
            Assert.Contains(Recipe + "right/grid/num: label \"5/2\"", StartPathTests.Screen());

            StartPathTests.Do("click " + View + "Panel/btn/composeBtn");
            StartPathTests.RunUntilShown(Recipe + "left/grid/num: label \"[FF0000]0[-]/1\"");
            Assert.Contains(Recipe + "right/grid/num: label \"3/2\"", StartPathTests.Screen());
            Assert.Contains(Ring + "state/Label: label \"[46FA42]equip compose has get\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"900\"", StartPathTests.Screen());
            // The copper ring is used up: the client refuses a second compose.
            StartPathTests.Do("click " + View + "Panel/btn/composeBtn");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"EquipComposeResult 3\"");
            StartPathTests.Do("click " + View + "bk/close");
            StartPathTests.Do("click " + Suit + "bk/close");
        }
        finally
        {
            servers.Stop();
        }
    }
}
