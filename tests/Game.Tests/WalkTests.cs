using System;
using GameServer;
using Xunit;

// Two players in the city: the first walks with the joystick, the second sees its role come into
// sight, walk to where it went and leave when it goes back to the role list. A drag too short for
// the stick moves nothing.
public class WalkTests
{
    const string Top = "FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/";
    internal const string Stick = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base";

    // Where the object of that name stands on the ground (x, z), in the current player's client.
    internal static float[] Ground(string name)
    {
        object go = StartPathTests.EngineCall("UnityEngine.GameObject", "Find", name);
        object transform = go.GetType().GetProperty("transform").GetValue(go);
        object position = transform.GetType().GetProperty("position").GetValue(transform);
        return new[] { (float)position.GetType().GetField("x").GetValue(position), (float)position.GetType().GetField("z").GetValue(position) };
    }

    [Fact]
    public void ARoleWalkingInTheCityIsSeenToComeMoveAndLeaveByAnotherPlayer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("walker01", "Walka");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("watcher01", "Watcha");
            // The role already in the city comes into the second player's sight.
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Walka\"");

            StartPathTests.SwitchPlayer();
            float[] start = Ground("character 1");
            // A drag shorter than the stick takes moves nothing.
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 5");
            StartPathTests.RunFor(1f);
            Assert.Equal(start, Ground("character 1"));
            // Pushed up, the stick runs the role away from the camera until it is let go.
            StartPathTests.Do("move 0 60");
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("release");
            StartPathTests.RunFor(0.5f);
            float[] end = Ground("character 1");
            Assert.True(end[1] > start[1] + 1f && Math.Abs(end[0] - start[0]) < 0.01f, "walked from " + string.Join(",", start) + " to " + string.Join(",", end));

            // The second player sees the role where it went, and it stays there.
            StartPathTests.SwitchPlayer();
            Func<bool> there = () => Math.Abs(Ground("player 1")[0] - end[0]) + Math.Abs(Ground("player 1")[1] - end[1]) < 0.7f;
            StartPathTests.RunUntil(there, "the role where it walked");
            StartPathTests.RunFor(1f);
            Assert.True(there());
            Assert.Contains(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Walka\"", StartPathTests.Screen());

            // The role goes back to the role list and out of the second player's sight.
            StartPathTests.SwitchPlayer();
            RankTests.SwitchRole("Walka");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.Contains("Walka")), "the role out of sight");
        }
        finally
        {
            servers.Stop();
        }
    }
}
