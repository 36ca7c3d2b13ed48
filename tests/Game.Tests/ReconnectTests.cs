using GameServer;
using Xunit;

// Staying connected: when the logic server drops the connection, the client connects again, the
// server gives the new connection the role that dropped, and the role stays in the city: the
// server's level ranking, asked on the new connection, names the role's place, and a player who
// comes into the city sees the role where it stood and its moves; a training's end reaches the new
// connection.
public class ReconnectTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Rank = "FTSceneManager/FTSceneMain/ui_scene_rank_ui/Camera/Panel/Anchor/";
    const string Practice = "FTSceneManager/FTSceneMain/ui_scene_smithy_ui_practice/Camera/Anchor/Panel/";

    // The role run ahead with the stick and let go: where it stops.
    static float[] WalkAhead()
    {
        MiningTests.Walk(0.5f);
        StartPathTests.RunFor(0.5f);
        return WalkTests.Ground("character 1");
    }

    [Fact]
    public void ADroppedConnectionIsTakenUpAgainWithTheRoleInTheCity()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("linker01", "Linka");
            float[] stood = WalkAhead();
            servers.Logic.DropAll();
            StartPathTests.RunUntil(() => servers.Logic.SessionCount == 1, "the connection made again");
            StartPathTests.RunFor(3f);
            Assert.Equal(1, servers.Logic.SessionCount);

            // The restored role stands where it stood, in sight: a player who comes into the city
            // sees it there, and sees it walk on.
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("watcher03", "Watcha");
            StartPathTests.RunUntil(() => MapTests.Sees(1, "Linka", stood), "the restored role where it stood");
            StartPathTests.SwitchPlayer();
            float[] walked = WalkAhead();
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => MapTests.Sees(1, "Linka", walked), "the restored role where it walked");
            StartPathTests.SwitchPlayer();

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

    // A training begun before a drop ends, its minute later, on the new connection: the practice
    // window, open through the drop, shows the trained value in its one row of the attribute, and
    // the city's head the new fight value (238 and a tenth of the 50 health).
    [Fact]
    public void ATrainingBegunBeforeADropEndsOnTheNewConnection()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings =>
            settings.newRoleGoods.Add(new ServerSettings.Goods { typeId = 1307130002, bag = 13, count = 1 }));
        try
        {
            StartPathTests.EnterCity("linker02", "Linkb");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/practice");
            StartPathTests.RunUntilShown(Practice + "right/1/prop/Label (value): label \"0\"");
            StartPathTests.Do("click " + Practice + "right/1/Button");
            System.Diagnostics.Stopwatch training = System.Diagnostics.Stopwatch.StartNew();
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Practice + "right/1/Button/time/Label: label \"00:00:5")), "the cooldown");

            servers.Logic.DropAll();
            StartPathTests.RunUntil(() => servers.Logic.SessionCount == 1, "the connection made again");
            while (training.ElapsedMilliseconds < 60000) // the training's minute, played on
            {
                StartPathTests.RunFor(0.1f);
                System.Threading.Thread.Sleep(100);
            }
            StartPathTests.RunUntilShown(Practice + "right/1/prop/Label (value): label \"50\"");
            Assert.DoesNotContain(Practice + "right/1/prop/Label (value): label \"0\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"243\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
