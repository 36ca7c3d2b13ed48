using GameServer;
using Xunit;

// The forge from the city's menu: the role's weapon chosen, with its forge level from the server
// and its stats' forge bonus from game.db (type_forging); the level's Reinforce Stone bought in the
// quick buy for the role's gold, then the wand forged once through the server.
public class ForgeTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    public const string Forge = "FTSceneManager/FTSceneMain/ui_scene_forge_ui/Camera/Anchor/Panel/";
    const string QuickBuy = "FTSceneManager/FTSceneMain/ui_dialog_dialog_quickbuy/Camera/AnchorCenter/Panel/";

    // The forge from the city's menu, on the wand.
    public static void ChooseTheWand()
    {
        StartPathTests.Do("click " + City + "ui_btn");
        StartPathTests.Do("click " + City + "UI/Grid/forge");
        StartPathTests.RunFor(1f); // the window loads
        StartPathTests.Do("click " + Forge + "left/equip_btn");
        StartPathTests.RunUntilShown(Forge + "optEquip/Panel/grid/0/name: label \"[FFFFFF]Oak Wand\"");
        StartPathTests.Do("click " + Forge + "optEquip/Panel/grid/0");
        StartPathTests.RunUntilShown(Forge + "right/equip/top/name: label \"[FFFFFF]Oak Wand\"");
    }

    // No Reinforce Stone for the level: the forge's quick buy sells one for the role's gold.
    public static void BuyTheStone()
    {
        StartPathTests.Do("click " + Forge + "left/forge_btn");
        StartPathTests.RunUntilShown(QuickBuy + "tips/label_diamond: label \"100\"");
        StartPathTests.Do("click " + QuickBuy + "btn_buy");
        StartPathTests.RunUntilShown(Forge + "left/consume/text: label \"[00FF00]1/1\"");
        StartPathTests.Do("click " + QuickBuy + "btn_close");
        StartPathTests.RunUntilClosed(QuickBuy);
    }

    [Fact]
    public void TheWandIsForgedOnceWithABoughtStone()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("forger01", "Forga");
            ChooseTheWand();
            Assert.Contains(Forge + "right/equip/bottom/level: label \"0\"", StartPathTests.Screen());
            Assert.Contains(Forge + "right/equip/top/property/table/0/1name: label \"mp\"", StartPathTests.Screen());
            Assert.Contains(Forge + "right/equip/top/property/table/0/later: label \"1\"", StartPathTests.Screen());
            BuyTheStone();
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"900\"", StartPathTests.Screen());

            // The forge takes the stone; the wand shows level 1 and the next level's bonus.
            StartPathTests.Do("click " + Forge + "left/forge_btn");
            StartPathTests.RunUntilShown(Forge + "right/equip/bottom/level: label \"1\"");
            Assert.Contains(Forge + "right/equip/top/property/table/0/before: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Forge + "left/consume/text: label \"[FF0000]2[FFFFFF]/0\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
