using GameServer;
using Xunit;

// The faction battle from the activity hall: two players enter it on the left and right sides and
// see each other listed; one cheers with diamonds (20 for 10% morale), starts a match and cancels
// it, starts again; the other turns on the auto-match, which matches them into the battle's copy.
public class FactionBattleTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_FactionBattle_ui/";

    static void InFight(string foe)
    {
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "hp_label: label ")), "the fight");
        StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", foe) != null, "the foe in the fight");
        Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Window));
    }

    [Fact]
    public void TwoRolesOnTwoSidesCheerAndAreMatched()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("left01", "Lefty");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("right01", "Righty");
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(1300);
            StartPathTests.RunUntilShown(Window + "LeftPanel/ItemList/1/Label: label \"           [FF7F00]Lefty[-]\"");
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(1300);
            StartPathTests.RunUntilShown(Window + "RightPanel/ItemList/2/Label: label \"           [FF7F00]Righty[-]\"");
            Assert.Contains(Window + "LeftPanel/ItemList/1/Label: label \"           Lefty\"", StartPathTests.Screen());
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Window + "RightPanel/ItemList/2/Label: label \"           Righty\"");
            Assert.Contains(Window + "Panelbg/Leftscore: label \"0\"", StartPathTests.Screen());

            // A cheer with diamonds.
            StartPathTests.Do("click " + Window + "Panelbg/Btn_GuWu");
            StartPathTests.Do("click " + Window + "inspire/center/Btn_Diamond");
            StartPathTests.RunUntilShown(Window + "inspire/center/Label2: label \"10%\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            StartPathTests.Do("click " + Window + "inspire/Btn_Close");

            // A match started and cancelled (no foe waits yet), then started again.
            StartPathTests.Do("click " + Window + "Panelbg/Btn_Start");
            StartPathTests.RunUntilShown(Window + "Panelbg/Btn_Stop/Label: label \"faction_btnwords 2\"");
            StartPathTests.Do("click " + Window + "Panelbg/Btn_Stop");
            StartPathTests.RunUntilShown(Window + "Panelbg/Btn_Start/Label: label \"faction_btnwords 1\"");
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("click " + Window + "Panelbg/Btn_Start");
            StartPathTests.RunFor(0.5f);

            // The other side's auto-match finds it: both go into the fight and meet there.
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("click " + Window + "Panelbg/AutoFight");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "hp_label: label ")), "the fight");
            StartPathTests.SwitchPlayer();
            InFight("player 2");
            StartPathTests.SwitchPlayer();
            InFight("player 1");
        }
        finally
        {
            servers.Stop();
        }
    }
}
