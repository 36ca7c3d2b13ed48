using GameServer;
using Xunit;

// The forge window's refine tab from the city's intensify button: the role's wand chosen at
// refine level 0; with no Machine Parts the refine offers the quick buy, which sells one for the
// role's diamonds; in the window opened again the wand is refined once through the server and
// shows level 1 with its stats' refine bonus from game.db (type_equip_refine).
public class RefineTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Forge = "FTSceneManager/FTSceneMain/ui_scene_forge_ui/Camera/Anchor/";
    const string Refine = Forge + "Panel (refine)/";
    const string QuickBuy = "FTSceneManager/FTSceneMain/ui_dialog_dialog_quickbuy/Camera/AnchorCenter/Panel/";
    const string Dialog = "FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/";

    static void OpenRefineWithTheWand()
    {
        StartPathTests.Do("click " + City + "ui_btn");
        StartPathTests.Do("click " + City + "UI/Grid/intensify");
        StartPathTests.RunUntilShown(Refine + "left/refineBtn/Label: label \"refine title\"");
        StartPathTests.Do("click " + Refine + "left/openEquip");
        StartPathTests.RunUntilShown(Refine + "opt/Panel/grid/0/name: label \"[FFFFFF]Oak Wand\"");
        StartPathTests.Do("click " + Refine + "opt/Panel/grid/0");
        StartPathTests.RunUntilShown(Refine + "right/equip/top/name: label \"[FFFFFF]Oak Wand\"");
    }

    [Fact]
    public void TheWandIsRefinedOnceWithBoughtMachineParts()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("refiner01", "Refina");
            OpenRefineWithTheWand();
            Assert.Contains(Refine + "right/equip/bottom/level: label \"0\"", StartPathTests.Screen());
            Assert.Contains(Refine + "left/consume/num: label \"[FF0000]1[FFFFFF]/0\"", StartPathTests.Screen());
            // Too few Machine Parts: the refine offers the quick buy instead.
            StartPathTests.Do("click " + Refine + "left/refineBtn");
            StartPathTests.RunUntilShown(QuickBuy + "tips/label_diamond: label \"20\"");
            StartPathTests.Do("click " + QuickBuy + "btn_buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            StartPathTests.Do("click " + QuickBuy + "btn_close");
            StartPathTests.Do("click " + Forge + "common/bk/return");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Forge)), "the forge window closed");

            OpenRefineWithTheWand();
            StartPathTests.RunUntilShown(Refine + "left/consume/num: label \"[00FF00]1/1\"");
            StartPathTests.Do("click " + Refine + "left/refineBtn");
            StartPathTests.RunUntilShown(Refine + "right/equip/bottom/level: label \"1\"");
            Assert.Contains(Refine + "right/equip/prop/0/valueLabel: label \"2\"", StartPathTests.Screen());
            Assert.Contains(Refine + "left/consume/num: label \"[FF0000]2[FFFFFF]/0\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Forge + "common/bk/return");
        }
        finally
        {
            servers.Stop();
        }
    }

    // Machine Parts bought with the window open count once the wand is chosen again.
    [Fact]
    public void PartsBoughtInTheOpenWindowCountWhenTheWandIsChosenAgain()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("refiner03", "Refinc");
            OpenRefineWithTheWand();
            StartPathTests.Do("click " + Refine + "left/refineBtn");
            StartPathTests.RunUntilShown(QuickBuy + "tips/label_diamond: label \"20\"");
            StartPathTests.Do("click " + QuickBuy + "btn_buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            StartPathTests.Do("click " + QuickBuy + "btn_close");
            StartPathTests.Do("click " + Refine + "left/openEquip");
            StartPathTests.Do("click " + Refine + "opt/Panel/grid/0");
            StartPathTests.RunUntilShown(Refine + "left/consume/num: label \"[00FF00]1/1\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    // The one-key refine asks the server how many refines the parts pay for, confirms, and refines
    // up to the cap (the role's level); at the cap the client greys the refine buttons.
    [Fact]
    public void TheOneKeyRefineTakesTheWandToTheRolesLevel()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("refiner02", "Refinb");
            OpenRefineWithTheWand();
            StartPathTests.Do("click " + Refine + "left/oneKeyRefineBtn");
            StartPathTests.RunUntilShown(QuickBuy + "tips/label_diamond: label \"20\"");
            StartPathTests.Do("click " + QuickBuy + "btn_buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            StartPathTests.Do("click " + QuickBuy + "btn_close");
            StartPathTests.Do("click " + Forge + "common/bk/return");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Forge)), "the forge window closed");
            OpenRefineWithTheWand();
            StartPathTests.RunUntilShown(Refine + "left/consume/num: label \"[00FF00]1/1\"");
            StartPathTests.Do("click " + Refine + "left/oneKeyRefineBtn");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"refine full inform\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Refine + "right/equip/bottom/level: label \"1\"");
            // After the refine's glow the buttons stay grey at the cap and take no click.
            StartPathTests.Do("wait 4");
            Assert.False(StartPathTests.Try("click " + Refine + "left/oneKeyRefineBtn"));
            StartPathTests.Do("click " + Forge + "common/bk/return");
        }
        finally
        {
            servers.Stop();
        }
    }
}
