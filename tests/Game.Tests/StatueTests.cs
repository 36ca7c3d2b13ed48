using GameServer;
using Xunit;

// The champion's statue in the city: a second role taps it and its window shows the ladder's
// first role, the first made in the area; it closes by its button.
public class StatueTests
{
    const string Statue = "FTSceneManager/FTSceneMain/ui_scene_arena_statue/Camera/Anchor/";

    [Fact]
    public void TheStatueShowsTheLaddersFirstRole()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("statue01", "Stata");
            RankTests.SwitchToNewRole("Stata", "Statb");
            // The first role's profession (the second) names its statue.
            StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", "Statue_1") != null, "the statue");
            StartPathTests.Do("click FTSceneManager/NpcHolder/Statue_1");
            StartPathTests.RunUntilShown(Statue + "PlayerInfo/HavePlayer/name: label \"Stata\"");
            Assert.Contains(Statue + "Panel/Labels/Label2: label \"Stata holds the first place of the arena.\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Statue + "Btn_Close");
            StartPathTests.RunUntilClosed(Statue);
        }
        finally
        {
            servers.Stop();
        }
    }
}
