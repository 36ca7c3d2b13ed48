using GameServer;
using Xunit;

// The 3v3 arena from the activity hall: the first role to join waits in the house; the second
// is matched with it, and both enter the arena, each with its side's score and the other side's.
// The first kills the second with the HUD's attack: its side scores, which ends the match; both
// leave by the pause.
public class Arena3v3Tests
{
    const string Score = "FTSceneManager/FTSceneMain/ui/Camera/Panel/Plugs/3v3Score/";

    // The pause's way back to the city.
    internal static void LeaveByPause()
    {
        StartPathTests.Do("click " + FightTests.Hud + "Plugs/Pause/button");
        StartPathTests.RunUntil(() => StartPathTests.Try("click " + FightTests.Main + "ui_scene_fb_battle_Pause/Camera/Anchor/Panel/BackToCity"), "the pause's way back");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "ResUI/Gold/Label: label ")), "the city");
    }

    [Fact]
    public void TwoRolesAreMatchedOnTwoSidesAndAKillScoresForTheKillersSide()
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

            // Red's attack kills blue: red's side scores, and the match is over.
            StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", "player 2") != null, "the foe");
            FightTests.AttackUntil(() => StartPathTests.Screen().Contains(Score + "self/score: label \"PK3V3 UI Red:50/150\""), "the kill");
            LeaveByPause();
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Score + "other/score: label \"PK3V3 UI Red:50/150\"");
            Assert.Contains(Score + "self/score: label \"PK3V3 UI Blue:0/150\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "hp_label: label \"0/380\"", StartPathTests.Screen());
            // (The client takes no scene switch within 1.5 s of its last, its entry into the city.)
            StartPathTests.RunFor(1.5f);
            LeaveByPause();
        }
        finally
        {
            servers.Stop();
        }
    }
}
