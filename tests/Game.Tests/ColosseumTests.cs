using GameServer;
using Xunit;

// The colosseum from the activity hall: two players join the round, each is sent into the arena,
// whose live report lists both; at the round's end both get its result, and leave for the city.
public class ColosseumTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Report = Main + "ui_scene_fb_battle_juedou_ui/Camera/Anchor left/left/Panel/Panel/grid/items/";
    const string Result = Main + "ui_scene_juedou_ui/";

    [Fact]
    public void TwoRolesMeetInTheColosseumAndGetTheRoundsResult()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("fighter01", "Gladia");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("fighter02", "Brutus");
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(501);
            StartPathTests.RunUntilShown(Report + "1/Label name: label \"Gladia\"");
            Assert.Contains(StartPathTests.CityHead + "hp_label: label \"380/380\"", StartPathTests.Screen());

            // The second role comes into the same round: both reports list it, with its kills.
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(501);
            StartPathTests.RunUntilShown(Report + "2/Label name: label \"Brutus\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Report + "2/Label name: label \"Brutus\"");
            Assert.Contains(Report + "2/Label count: label \"0\"", StartPathTests.Screen());

            // The round ends: the result ranks both (kills/deaths), then the way back to the city.
            StartPathTests.RunUntilShown(Result + "Dragpanel/List/2/Label1: label \"Brutus\"");
            Assert.Contains(Result + "Dragpanel/List/1/Label1: label \"Gladia\"", StartPathTests.Screen());
            Assert.Contains(Result + "Dragpanel/List/1/Label2: label \"0/0\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Result + "BgPanel/Btn_return");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "ResUI/Gold/Label: label ")), "the city");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Result));
        }
        finally
        {
            servers.Stop();
        }
    }
}
