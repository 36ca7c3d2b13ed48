using GameServer;
using Xunit;

// The city's activity button opens the limited-time activities: the server's world boss with its
// time, and its rewards from game.db's type_activityaward.
public class ActivityTests
{
    const string Row = "FTSceneManager/FTSceneMain/ui_scene_limited_activity_ui/Camera/Anchor/panel_activity/panel/table/900/";

    [Fact]
    public void TheActivityWindowShowsTheServersActivityWithItsRewards()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("active01", "Activa");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/activity");
            StartPathTests.RunUntilShown(Row + "activityName: label \"World Boss\"");
            Assert.Contains(Row + "activityTime: label \"20:00-21:00\"", StartPathTests.Screen());
            Assert.Contains(Row + "rewaeds/rewardText: label \"Reinforce Stone Small Healing Potion  \"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
