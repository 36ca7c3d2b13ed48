using GameServer;
using Xunit;

// The welfare window's other gifts: the VIP gifts and the level gifts open their detail windows with
// the server's gift bags, the rating gift is claimed once through the server, and the seven days
// gift, not due before seven sign-in days, cannot be claimed.
public class WelfareTests
{
    const string Scene = "FTSceneManager/FTSceneMain/";
    const string Rows = Scene + "ui_scene_edReward_ui/Camera/Panel/Anchor/Panel/offset/";
    const string Dialog = Scene + "ui_scene_edReward_rewardDialog/";

    [Fact]
    public void TheWelfareGiftsShowTheirDetailsAndTheRatingGiftIsClaimedOnce()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("welfare01", "Welfa");
            StartPathTests.Do("click " + Scene + "ui/Camera/Panel/RightTop_AnChor/Grid/welfare");
            StartPathTests.RunUntilShown(Rows + "803/Button/bk1/Label: label \"everyday reward unArriveTime\"");
            Assert.Contains("cannot click", StartPathTests.Refused("click " + Rows + "803/Button"));
            StartPathTests.RunFor(1f); // the windows the welfare opens with it load (no second opens meanwhile)

            StartPathTests.Do("click " + Rows + "204/Button");
            StartPathTests.RunUntilShown(Scene + "ui_scene_edReward_vipGift/Camera/Panel/Anchor/Panel/offset/item/vip/Label: label \"VIP 2 Gift\"");
            StartPathTests.Do("click " + Scene + "ui_scene_edReward_vipGift/Camera/Panel/Anchor/bk/return");
            StartPathTests.Do("click " + Rows + "806/Button");
            StartPathTests.RunUntilShown(Scene + "ui_scene_edReward_detail/Camera/Panel/Anchor/Panel/offset/item/Label: label \"Level 10 Gift\"");
            StartPathTests.Do("click " + Scene + "ui_scene_edReward_detail/Camera/Panel/Anchor/bk/return");

            // The rating gift: its bag shown, claimed, and then no longer offered. The claim opens the
            // wait spinner with its request, and the client opens no window while another loads: a
            // reply handled before the spinner has loaded (the next frame) opens no success dialog,
            // and only the row's button turns, as a player meets it when a frame takes longer than
            // the server's answer.
            StartPathTests.Do("click " + Rows + "815/Button");
            StartPathTests.RunUntilShown(Scene + "ui_scene_edReward_appraise/Camera/Anchor/Panel/rewards/offset/reward/name: label \"[FFFFFF]Reinforce Stone\"");
            StartPathTests.Do("click " + Scene + "ui_scene_edReward_appraise/Camera/Anchor/Panel/Button1");
            StartPathTests.RunUntilShown(Rows + "815/Button/bk1/Label: label \"everyday reward unArriveTime\"");
            StartPathTests.RunFor(1f); // the success dialog, where the client opened it, loads
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Scene + "ui_scene_edReward_appraise") || line.StartsWith(Scene + "ui_scene_edReward_detail"));
            if (StartPathTests.Screen().Exists(line => line.StartsWith(Dialog)))
            {
                StartPathTests.RunUntilShown(Dialog + "Camera/Anchor/Panel/Label: label \"Your gift is in your bags.\"");
                StartPathTests.Do("click " + Dialog + "Camera/Anchor/Panel/Button");
            }
            StartPathTests.Do("click " + Scene + "ui_scene_edReward_ui/Camera/Panel/Anchor/bk/return");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Scene + "ui_scene_edReward")), "the welfare windows closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
