using System.Linq;
using GameServer;
using Xunit;

// The wish pond from the city's menu: the server's lands, the first empty and the next locked at
// type_wishland's price; the seed the pond's shop offers (type_wishseed's price and reap), bought
// and planted on the empty land through the server, grows there for its four hours; grown up at
// once for diamonds, it is harvested for the seed's reap in money; the locked land is opened for
// its diamonds.
public class WishPondTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Pond = "FTSceneManager/FTSceneMain/ui_scene_tree_ui/";
    const string Land = Pond + "pond/content/table/";
    const string Seed = Pond + "seed/gold/refresh/left/";

    [Fact]
    public void ASeedPlantedOnTheEmptyLandGrowsAndIsHarvested()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("wisher01", "Wisha");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/tree");
            StartPathTests.RunUntilShown(Land + "2/extend/name/count: label \"20\"");

            StartPathTests.Do("click " + Land + "1");
            StartPathTests.RunUntilShown(Seed + "1/2: label \"[FFFFFF]WishPond_SeedName 1\"");
            Assert.Contains(Seed + "2/2/1num: label \"100\"", StartPathTests.Screen());
            Assert.Contains(Seed + "3/2/1num: label \"300\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Pond + "seed/gold/btn_buy");
            StartPathTests.RunUntilShown(Land + "1/growing/name/name: label \"[FFFFFF]WishPond_SeedName 1\"");
            StartPathTests.RunUntilShown(Pond + "CurrencyShow/Background/table1/num: label \"900\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Any(line => line.StartsWith(Land + "1/growing/time/time: label \"03:59:")), "the tree's countdown");

            StartPathTests.Do("click " + Land + "1/growing/time/btn_up");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"WishPond_tip 2\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(Land + "1/harvest/name/name: label \"[FFFFFF]WishPond_SeedName 1\"");
            // A diamond for each started ten minutes of the four hours.
            StartPathTests.RunUntilShown(Pond + "CurrencyShow/Background/table3/num: label \"976\"");
            StartPathTests.Do("click " + Land + "1");
            StartPathTests.RunUntilShown(Land + "1/xxx/num: label \"300\"");
            StartPathTests.RunUntilShown(Pond + "CurrencyShow/Background/table1/num: label \"1,200\"");

            StartPathTests.Do("click " + Land + "2");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"WishPond_tip 1\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(Pond + "CurrencyShow/Background/table3/num: label \"956\"");
            // The land's redraw comes with the server's land list, apart from the diamonds' notice.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Contains(Land + "2/extend/name/count: label \"20\""), "the land opened");

            // The pond closes by its button, and the menu opens it again.
            StartPathTests.Do("click " + Pond + "pond/close");
            StartPathTests.RunUntilClosed(Pond);
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/tree");
            StartPathTests.RunUntilShown(Pond + "CurrencyShow/Background/table3/num: label \"956\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
