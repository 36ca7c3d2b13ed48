using GameServer;
using Xunit;

// The city's welfare button opens the daily gifts, where today's sign-in gift from the server's list
// waits (the button marked for it); claiming it has the server pay its gold and mark it claimed, and
// the mark goes.
public class SignInTests
{
    const string Mark = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/welfare/icon: sprite red_point";
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_edReward_ui/Camera/Panel/Anchor/";
    const string Row = Window + "Panel/offset/801/";

    [Fact]
    public void TodaysSignInGiftIsClaimedThroughTheServer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("signer01", "Signa");
            StartPathTests.RunUntilShown(Mark);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/welfare");
            StartPathTests.RunUntilShown(Row + "Label (name): label \"Daily Sign-in\"");
            Assert.Contains(Row + "Label (detail): label \"200 Gold\"", StartPathTests.Screen());
            Assert.Contains(Row + "Sprite (di): sprite label_3_1_1", StartPathTests.Screen());

            // The claim: the server pays the 200 gold, the dialog tells of it and the gift shows as claimed.
            // A player clicks once the rows stand: they slide in under the window's click blocker
            // (0.45 s). Till the next frame the window's wait spinner may still be loading, and the
            // client opens no window (the dialog) while another loads.
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Row + "Button");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,200\"");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_edReward_rewardDialog/Camera/Anchor/Panel/Label: label \"You signed in today and received 200 Gold.\"");
            StartPathTests.RunUntilShown(Row + "Button/bk1/Label: label \"everyday reward unArriveTime\"");
            Assert.Contains(Row + "Sprite (di): sprite label_3_1", StartPathTests.Screen());
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Contains(Mark), "the welfare button's mark gone");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_edReward_rewardDialog/Camera/Anchor/Panel/Button");
            StartPathTests.RunUntilClosed("FTSceneManager/FTSceneMain/ui_scene_edReward_rewardDialog/");
        }
        finally
        {
            servers.Stop();
        }
    }
}
