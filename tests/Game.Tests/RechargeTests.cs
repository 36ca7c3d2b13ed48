using GameServer;
using Xunit;

// The city's diamond "+" opens the recharge window with the server's packs; a pack chosen gets its
// order from the server, and the payment, which no service on this machine takes, is refused: the
// client says recharge is not offered and the diamonds stay as they were.
public class RechargeTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_recharge_ui/Camera/Anchor/";

    [Fact]
    public void APackIsOrderedThroughTheServerAndLeftUnpaid()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("payer01", "Paya");
            StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/diamond/add");
            StartPathTests.RunUntilShown(Window + "DragPanel/Grid/2/name: label \"300 Diamonds\"");
            Assert.Contains(Window + "DragPanel/Grid/1/name: label \"60 Diamonds\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Window + "DragPanel/Grid/2");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"no recharge\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"1,000\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Window + "Panel/bk/close");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Window)), "the window closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
