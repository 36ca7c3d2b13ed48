using GameServer;
using Xunit;

// The chapter's star reward: the server's chapter info tells the chooser the stars the role won in
// copy 1101; the chooser's reward button opens the chapter's rewards, and claiming the one the role
// has the stars for has the server pay its gold. The rewards close by their button.
public class ChapterRewardTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Chooser = Main + "ui_scene_chooseFB_ui/Camera/";
    const string Rewards = Main + "ui_scene_chooseFB_reward/Camera/Panel/Anchor/";

    [Fact]
    public void TheChaptersStarRewardIsClaimedThroughTheServer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("starer01", "Stara");
            FightTests.WinCopyAndReturn();
            StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
            string way = Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox";
            StartPathTests.RunUntilShown(way + "/Label: label \"1.Forest Edge\"");
            StartPathTests.Do("click " + way);
            StartPathTests.RunUntilShown(Chooser + "Body/Anchor_TopLeft/offset/Star/Label: label \"3/495\"");
            Assert.Contains(Chooser + "ChooseChapter/offset/Panel/Table/1101/star/3: sprite icon_14", StartPathTests.Screen());

            StartPathTests.Do("click " + Chooser + "Body/Anchor_TopLeft/offset/reward_btn");
            StartPathTests.RunUntilShown(Rewards + "now_star/num: label \"3\"");
            Assert.Contains(Rewards + "Panel/table/03/03: sprite btn_4_n", StartPathTests.Screen());
            StartPathTests.Do("click " + Rewards + "Panel/table/03/03");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,560\"");
            Assert.Contains(Main + "PromptMessage: label \"get reward 1\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Rewards + "Panel/table/03/"));

            // The rewards close by their return button, then the chooser by its own.
            StartPathTests.Do("click " + Rewards + "bk/return");
            StartPathTests.RunUntilClosed(Rewards);
            StartPathTests.Do("click " + Chooser + "Body/Anchor_TopRight/close_btn");
            StartPathTests.RunUntilClosed(Chooser);
        }
        finally
        {
            servers.Stop();
        }
    }
}
