/*
 * Drives the mystery shop through a city session on freshly started servers, using text commands
 * and screen lines. It finds the trader's icon among the screen lines, opens the store, and checks
 * the goods and costs. It then tries an unaffordable good, buys an affordable one, pays for a
 * refresh and closes the window. Every action goes through StartPathTests.Do and is followed by
 * polling the screen until the expected widget line appears, so each step relies on the one before
 * having finished. The servers are stopped in the finally block so a failing assertion still
 * releases them.
 */
using System.Linq;
using GameServer;
using Xunit;

// The mystery shop, from its trader's icon in the city: the server's six goods, one too dear for the
// role refused by the client, one bought with diamonds, then a refresh paid with diamonds that
// draws the next goods; the window closes by its own button.
public class MysteryShopTests
{
    /// <summary>
    /// Screen lines carry the full widget hierarchy path, so these prefixes are joined with the
    /// rest of a path to name one widget.
    /// </summary>
    const string Store = "FTSceneManager/FTSceneMain/ui_scene_NPC_Shop_secertStore/Camera/Anchor/Panel/";
    const string Interaction = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/";
    const string Dialog = "FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/";
    const string NoMoney = "FTSceneManager/FTSceneMain/ui_dialog_Dialog_NoMoney/Camera/Anchor/Panel/";

    [Fact]
    public void AGoodIsBoughtAndTheRefreshDrawsTheNextGoods()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mystery01", "Mysta");
            string traderIcon = null;
            // The assignment inside the lambda keeps the matching line, so it can still be used
            // after RunUntil returns; the string names what was being awaited.
            StartPathTests.RunUntil(() => (traderIcon = StartPathTests.Screen().FirstOrDefault(line => line.EndsWith("/funcIcon: sprite func_black"))) != null, "the trader's icon");
            // A screen line reads "path: kind value", so cutting at the first ": " leaves the bare
            // path that click expects.
            StartPathTests.Do("click " + traderIcon.Substring(0, traderIcon.IndexOf(": ")));
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Interaction)), "the trader's window");
            StartPathTests.Do("click " + Interaction + "Camera/AnchorBottom/Panel-Store-btn/btn-weapon");
            StartPathTests.RunUntilShown(Store + "GoodPanel/offset/3/name: label \"[00F0FF]Starter Gift Bag\"");
            // Checked only after slot 3's name has shown, so the store is already filled from the
            // server.
            Assert.Contains(Store + "GoodPanel/offset/3/costLabel: label \"15\"", StartPathTests.Screen());
            Assert.Contains(Store + "time/right/cost: label \"secertStore refresh cost[FCF923]10[-]\"", StartPathTests.Screen());

            // The fashion box's 1,500 diamonds are more than the role's 1,000: the client refuses.
            StartPathTests.Do("click " + Store + "GoodPanel/offset/5/Button");
            StartPathTests.RunUntilShown(NoMoney + "tips/Label: label \"NoMoney Tip Why Limit\"");
            StartPathTests.Do("click " + NoMoney + "close");

            StartPathTests.Do("click " + Store + "GoodPanel/offset/3/Button");
            StartPathTests.RunUntilShown(Store + "GoodPanel/offset/3/Button/Label: label \"secertStore has buy\"");
            // 1,000 diamonds less the gift bag's 15 gives 985.
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"985\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Store + "time/right/Button");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Dialog)), "the refresh's question");
            // The refresh only happens after its question dialog is confirmed with OK.
            StartPathTests.Do("click " + Dialog + "Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(Store + "GoodPanel/offset/5/name: label \"[00F0FF]Wish Gift Box\"");
            // 985 less the refresh cost of 10 gives 975; slot 2 offering "buy" shows the newly
            // drawn goods start unbought.
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"975\"", StartPathTests.Screen());
            Assert.Contains(Store + "GoodPanel/offset/2/Button/Label: label \"secertStore buy\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Store + "bk/close");
            // Waits until no line under the store prefix remains, not just until the close button
            // is gone.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Store)), "the shop closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
