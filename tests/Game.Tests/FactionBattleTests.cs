using GameServer;
using Xunit;

// The faction battle from the activity hall: two players enter it on the left and right sides and
// see each other listed; one cheers with diamonds (20 for 10% morale), starts a match and cancels
// it, starts again; the other turns on the auto-match, which matches them into the battle's copy.
// There the right side kills the left: each gets the fight's result, back in the battle's window
// the war report and the kill ranking show it, and the winner is matched again.
public class FactionBattleTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_FactionBattle_ui/";
    const string Result = "FTSceneManager/FTSceneMain/ui_scene_FactionBattle_zyz_result/Camera/Anchor/Panel/";

    static void InFight(string foe)
    {
        // The role's own head shows its health (its level's, type_playerupgrade).
        StartPathTests.RunUntilShown(StartPathTests.CityHead + "hp_label: label \"380/380\"");
        StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", foe) != null, "the foe in the fight");
        Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Window));
    }

    [Fact]
    public void TwoRolesOnTwoSidesCheerAreMatchedAndFight()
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

            // The right side's attack kills the left: its win, with its prestige and gold.
            FightTests.AttackUntil(() => StartPathTests.Screen().Contains(Result + "success/Label show: label \"Lefty\""), "the fight's result");
            Assert.Contains(Result + "success/Label prestige: label \"20\"", StartPathTests.Screen());
            Assert.Contains(Result + "success/Label jifen: label \"200\"", StartPathTests.Screen());
            // With the auto-match on, the result soon leads back to the battle's window, which
            // shows the war report, the kill ranking and the side's gold and prestige, and matches again.
            StartPathTests.RunUntilShown(Window + "RankTop3/1/Label: label \"faction_topthree\"");
            Assert.Contains(StartPathTests.Screen(), line => line.StartsWith(Window + "CenterPanel/DragPanel/ItemList/itemclone/Label: label \"faction_report"));
            Assert.Contains(Window + "CenterPanel/Bottom/1/Label: label \"200\"", StartPathTests.Screen());
            Assert.Contains(Window + "CenterPanel/Bottom/2/Label: label \"20\"", StartPathTests.Screen());
            Assert.Contains(Window + "Panelbg/Btn_Stop/Label: label \"faction_btnwords 2\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,200\"", StartPathTests.Screen());

            // The left side lost, for a smaller share; its result's button leads back to the
            // battle's window, which it leaves.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Result + "lose/Label prestige: label \"5\"");
            Assert.Contains(Result + "lose/Label jifen: label \"50\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "hp_label: label \"0/380\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Result + "Image Button");
            StartPathTests.RunUntilShown(Window + "RankTop3/1/Label: label \"faction_topthree\"");
            Assert.Contains(Window + "CenterPanel/Bottom/1/Label: label \"50\"", StartPathTests.Screen());
            Assert.Contains(Window + "Panelbg/Btn_Start/Label: label \"faction_btnwords 1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Window + "Panelbg/Btn_Close");
            StartPathTests.RunUntilClosed(Window);
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,050\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
