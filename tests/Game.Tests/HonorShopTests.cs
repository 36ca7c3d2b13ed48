using GameServer;
using Xunit;

// The arena's honor tab, with the honor of a challenge won: the offer is refreshed for diamonds,
// goods the honor does not cover are refused (the client's not-enough dialog for honour), a
// potion is bought and the honor left shows.
public class HonorShopTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Shop = ArenaTests.Arena + "ShopPanel/";
    const string Dialog = Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
    const string Prompt = Main + "PromptMessage: label ";

    [Fact]
    public void TheOfferIsRefreshedAndAPotionBoughtWithHonor()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            ArenaTests.WinAChallenge(servers);
            ArenaTests.OpenArena("Arinb");
            StartPathTests.Do("click " + ArenaTests.Arena + "Panelbg/ButtonGroup/Checkbox4");
            StartPathTests.RunUntilShown(Shop + "DragPanel/ItemList/1305610001/name: label \"[FFFFFF]Small Healing Potion\"");
            Assert.Contains(Shop + "honorcount: label \"50\"", StartPathTests.Screen());

            // The next goods for 10 diamonds: the Ember Fox Soulstones (120 honor) lead.
            StartPathTests.Do("click " + Shop + "Image Button");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"secertStore refresh inform\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Shop + "DragPanel/ItemList/1306970002/name: label ") && line.EndsWith("Ember Fox Soulstone\"")), "the refreshed offer");
            StartPathTests.Do("click " + Shop + "DragPanel/ItemList/1306970002/Button");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"arena_shop_buytips\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Main + "ui_dialog_dialog_goodsnotenough/Camera/AnchorCenter/Panel/icon/bigicon: texture 1308930001");

            StartPathTests.Do("click " + Shop + "DragPanel/ItemList/1305610001/Button");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"arena_shop_buytips\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Prompt + "\"arena_shop_buyresult 0\"");
            StartPathTests.RunUntilShown(Shop + "honorcount: label \"30\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
