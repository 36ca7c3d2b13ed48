using GameServer;
using Xunit;

// The champion's statue in the city: tapped, its window shows the ladder's first role, the first
// made in the area; it closes by its button. A second player's role beats it in the arena, and the
// first player, still in the city, sees the statue of the new champion.
public class StatueTests
{
    const string Statue = "FTSceneManager/FTSceneMain/ui_scene_arena_statue/Camera/Anchor/";

    static void SeeStatue(string champion)
    {
        // The champion's profession (the second) names its statue.
        StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", "Statue_1") != null, "the statue");
        StartPathTests.Do("click FTSceneManager/NpcHolder/Statue_1");
        StartPathTests.RunUntilShown(Statue + "PlayerInfo/HavePlayer/name: label \"" + champion + "\"");
        Assert.Contains(Statue + "Panel/Labels/Label2: label \"" + champion + " holds the first place of the arena.\"", StartPathTests.Screen());
        StartPathTests.Do("click " + Statue + "Btn_Close");
        StartPathTests.RunUntilClosed(Statue);
    }

    [Fact]
    public void TheStatueShowsTheLaddersFirstRoleToEveryRoleInTheCity()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("statue01", "Stata");
            SeeStatue("Stata");

            servers.Settings.newRoleLevel = 10; // the challenger's level (see ArenaTests.ChallengeTheFirst)
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("statue02", "Statb");
            ArenaTests.ChallengeTheFirst("Statb", "Stata");

            StartPathTests.SwitchPlayer();
            SeeStatue("Statb");
        }
        finally
        {
            servers.Stop();
        }
    }
}
