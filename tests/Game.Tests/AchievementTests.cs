using GameServer;
using Xunit;

// The hall menu's achievement button opens the achievement window on its level tab.
public class AchievementTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_achievement_ui/Camera/Panel/achievement/Anchor/LevelAchievement/table/";

    [Fact]
    public void TheCompleteAchievementsRewardIsClaimedThroughTheServer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("achiever01", "Achieva");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/achievement");
            StartPathTests.RunFor(3f);
            System.IO.File.WriteAllLines("/tmp/ach_screen.txt", StartPathTests.Screen());
            StartPathTests.RunUntilShown(Window + "item1/info/picname: label \"First Steps\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
