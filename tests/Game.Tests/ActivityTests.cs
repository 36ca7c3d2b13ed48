using System;
using GameServer;
using Xunit;

// The city's activity button opens the limited-time activities: the server's world boss with its
// time, and its rewards from game.db's type_activityaward; the free stamina claimed once a day, the
// world boss refused while it sleeps; a second activity joined the same day.
public class ActivityTests
{
    const string Table = "FTSceneManager/FTSceneMain/ui_scene_limited_activity_ui/Camera/Anchor/panel_activity/panel/table/";
    const string Row = Table + "900/";
    const string Stamina = Table + "800/";

    [Fact]
    public void TheActivityWindowShowsTheServersActivitiesAndTheFreeStaminaIsClaimedOnce()
    {
        // The boss wakes twelve hours from now.
        int hour = (DateTime.UtcNow.Hour + 12) % 24;
        GameServers servers = StartPathTests.StartServersAndPlayer(settings => settings.worldBossHour = hour);
        try
        {
            StartPathTests.EnterCity("active01", "Activa");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/activity");
            StartPathTests.RunUntilShown(Row + "activityName: label \"World Boss\"");
            Assert.Contains(Row + string.Format("activityTime: label \"{0:00}:00-{1:00}:00\"", hour, (hour + 1) % 24), StartPathTests.Screen());
            Assert.Contains(Row + "rewaeds/rewardText: label \"Reinforce Stone Small Healing Potion  \"", StartPathTests.Screen());

            // The free stamina, claimed: 50 more; the sleeping boss refused as the window shows it.
            Assert.Contains(Stamina + "leftTime: label \"activityopenwholeday\"", StartPathTests.Screen());
            Assert.Contains(Stamina + "Counts/count: label \"[00FF00]1limited_activity 3\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Stamina + "joinButton");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_triedValue: label \"150/100\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Row + "leftTime: label \"[FF0000]") && line.EndsWith("hourlateractivity_open\"")), "the boss's wait");
            StartPathTests.Do("click " + Row + "joinButton");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"get_free_tired 2\"");

            // Reopened, the window shows the claim the server's update notice told; no second claim today.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_limited_activity_ui/Camera/Anchor/btn_exit");
            StartPathTests.RunUntilClosed(Table);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/activity");
            StartPathTests.RunUntilShown(Stamina + "Counts/count: label \"[FF0000]0limited_activity 3\"");
            StartPathTests.Do("click " + Stamina + "joinButton");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"get_free_tired 3\"");

            // Another limited activity the same day: the 3v3 arena takes the join (its house opens for
            // the wait), and its row counts one join less.
            StartPathTests.Do("click " + Table + "1000/joinButton");
            StartPathTests.RunUntilClosed(Table);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/activity");
            StartPathTests.RunUntilShown(Table + "1000/Counts/count: label \"[00FF00]2limited_activity 3\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
