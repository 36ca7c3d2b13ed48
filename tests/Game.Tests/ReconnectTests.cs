using GameServer;
using Xunit;

// Staying connected: when the logic server drops the connection, the client connects again, the
// server gives the new connection the role that dropped, and the role stays in the city: the
// server's level ranking, asked on the new connection, names the role's place.
public class ReconnectTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Rank = "FTSceneManager/FTSceneMain/ui_scene_rank_ui/Camera/Panel/Anchor/";

    [Fact]
    public void ADroppedConnectionIsTakenUpAgainWithTheRoleInTheCity()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("linker01", "Linka");
            servers.Logic.DropAll();
            StartPathTests.RunUntil(() => servers.Logic.SessionCount == 1, "the connection made again");
            StartPathTests.RunFor(3f);
            Assert.Equal(1, servers.Logic.SessionCount);

            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/rank");
            StartPathTests.RunUntilShown(Rank + "myrank: label \"1\"");
            Assert.Contains(StartPathTests.CityHead + "Level/Label: label \"1\"", StartPathTests.Screen());
            Assert.Contains("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[00FF00]Linka\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
