using GameServer;
using Xunit;

// The hall menu's achievement button opens the achievement window on its level tab, with each
// achievement's progress as the server counts it; the complete one's reward is claimed there.
public class AchievementTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_achievement_ui/Camera/Panel/achievement/Anchor/";
    const string Table = Window + "LevelAchievement/table/";

    [Fact]
    public void TheCompleteAchievementsRewardIsClaimedThroughTheServer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("achiever01", "Achieva");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/achievement");
            // A level 1 role has reached 'First Steps' (its reward of 10 waits) and is at 10% of 'Seasoned'.
            StartPathTests.RunUntilShown(Table + "item2/info/progress_bar/proportion: label \"10%\"");
            Assert.Contains(Table + "item1/info/picname: label \"First Steps\"", StartPathTests.Screen());
            Assert.Contains(Table + "item1/info/goodsinfo: label \"10\"", StartPathTests.Screen());
            Assert.Contains(Window + "Achieve_Level/showcount/count: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Window + "Progress Bar/progressvalue: label \"0/30\"", StartPathTests.Screen());

            // The claim: the server pays the 10 diamonds, the achievement shows as claimed.
            StartPathTests.Do("click " + Table + "item1/info/button_reward");
            StartPathTests.RunUntilShown(Table + "item1/info/State: label \"Achievement_Btn 3\"");
            StartPathTests.RunUntilShown(Window + "Progress Bar/progressvalue: label \"10/30\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"1,010\"", StartPathTests.Screen());
            Assert.DoesNotContain(Table + "item1/info/goodsinfo: label \"10\"", StartPathTests.Screen());
            Assert.DoesNotContain(Window + "Achieve_Level/showcount/count: label \"1\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
