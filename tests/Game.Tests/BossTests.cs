using System;
using GameServer;
using Xunit;

// The world boss, from the activity hall, in its hour (the test's server settings), for roles of
// level 30, its first difficulty's: one role enters the boss's copy, another enters and kills the
// boss; its account ranks both by the damage they did, with what they won; back in the city the
// boss window ranks them, and with the day's key spent the client refuses another fight.
public class BossTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Boss = Main + "ui_scene_bossfb_ui/Camera/Anchor/Panel/";
    const string Account = Main + "ui_scene_bossfb_compute/Camera/Anchor/Panel/";

    static void OpenBoss()
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_6");
    }

    static void EnterBoss(string account, string role)
    {
        StartPathTests.EnterCity(account, role);
        StartPathTests.CloseNotice();
        OpenBoss();
        StartPathTests.RunUntilShown(Boss + "RLabel/RemainKeyCount: label \"×1\"");
        StartPathTests.Do("click " + Boss + "RFunction/StartButton");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(FightTests.Head + "hp_label: ")), "the battle HUD");
    }

    [Fact]
    public void TheBossIsFoughtAndItsAccountRanksTheFighters()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings =>
        {
            settings.worldBossHour = DateTime.UtcNow.Hour;
            settings.newRoleLevel = 30;
        });
        try
        {
            // Another role goes in first and does nothing.
            EnterBoss("boss01", "Bossa");
            StartPathTests.StartAnotherPlayer(servers);
            EnterBoss("boss02", "Bossb");
            for (int i = 0; i < 80 && !StartPathTests.Screen().Exists(line => line.StartsWith(Account)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            // The boss killed: the account ranks the fighters at the difficulty by the damage each
            // did, with what each won (a tenth of it in gold, the kill's exp).
            string first = Account + "MyBG/DragPanel/Item01/";
            StartPathTests.RunUntilShown(first + "Name: label \"Bossb\"");
            Assert.Contains(first + "Count: label \"2400\"", StartPathTests.Screen());
            Assert.Contains(first + "Gold: label \"240\"", StartPathTests.Screen());
            Assert.Contains(Account + "MyBG/DragPanel/Item11/Name: label \"Bossa\"", StartPathTests.Screen());
            Assert.Contains(Account + "MyBG/DragPanel/Item11/Count: label \"0\"", StartPathTests.Screen());

            // Back in the city with the gold; the boss window ranks the two, and with the day's key
            // spent the client refuses another fight.
            StartPathTests.Do("click " + Account + "WinBG/Continue");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,240\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]Bossb\"")), "the role in the city");
            OpenBoss();
            StartPathTests.RunUntilShown(Boss + "LLabel/MyInfoLabel: label \"My rank1rank，2400score\"");
            StartPathTests.RunUntilShown(Boss + "RLabel/RemainKeyCount: label \"×0\"");
            StartPathTests.Do("click " + Boss + "RFunction/StartButton");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Boss UI KeyNum NotEnough\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
