using GameServer;
using Xunit;

// The city's first-charge button opens the offer from the server: its goods and weapon. A role that
// has not charged gets no claim button, only the way to the recharge window, which that button opens.
public class FirstChargeTests
{
    const string Body = "FTSceneManager/FTSceneMain/ui_scene_active_firstCharge/Camera/Anchor/Body/";

    [Fact]
    public void TheOfferIsShownAndItsClaimWaitsForACharge()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("first01", "Firsta");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/firstCharge");
            StartPathTests.RunUntilShown(Body + "items/item1/Name: label \"Small Healing Potion\"");
            Assert.Contains(Body + "items/item1/Label: label \"10\"", StartPathTests.Screen());
            Assert.Contains(Body + "items/item2/Name: label \"Reinforce Stone\"", StartPathTests.Screen());
            Assert.Contains(Body + "Label_Name: sprite label_SCYL_8", StartPathTests.Screen());

            // Not charged: the claim button is gone; the recharge button leads to the recharge window.
            StartPathTests.RunUntilShown(Body + "ButtonChargeR/Label: label \"Recharge\"");
            Assert.DoesNotContain(Body + "ButtonGetReward/Label: label \"Claim\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Body + "ButtonChargeR");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_recharge_ui/Camera/Anchor/DragPanel/Grid/1/name: label \"60 Diamonds\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Body));
        }
        finally
        {
            servers.Stop();
        }
    }
}
