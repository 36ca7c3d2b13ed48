using GameServer;
using Xunit;

// The 3v3 arena from the activity hall: the first role to join waits in the house; the second
// is matched with it, and both enter the arena, each with its side's score and the other side's.
public class Arena3v3Tests
{
    const string Score = "FTSceneManager/FTSceneMain/ui/Camera/Panel/Plugs/3v3Score/";

    [Fact]
    public void TwoRolesAreMatchedOnTwoSides()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("red01", "Rosa");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("blue01", "Azul");
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(1000);
            StartPathTests.RunFor(1f);
            // Alone, the role waits in the city.
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,000\"", StartPathTests.Screen());

            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(1000);
            StartPathTests.RunUntilShown(Score + "self/score: label \"PK3V3 UI Blue:0/150\"");
            Assert.Contains(Score + "other/score: label \"PK3V3 UI Red:0/150\"", StartPathTests.Screen());
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Score + "self/score: label \"PK3V3 UI Red:0/150\"");
            Assert.Contains(Score + "other/score: label \"PK3V3 UI Blue:0/150\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "hp_label: label \"380/380\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
