using System.Linq;
using GameServer;
using Xunit;

// The elite and devil copies, from the activity hall: the devil window lists the server's copies
// with the tries left today, and one above the role's level is refused by the client. The elite
// window lists its copies (one above the role's level locked), a row chosen at a time; an elite copy
// is entered and won, and the window then shows the try taken and the role's win as the copy's
// record. A devil copy is fought by a team of two (the team window makes one with the first role as
// leader, the second's enter joins it, the leader's start takes both in) in one wave, and won.
public class EliteTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Hall = Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template";
    const string Elite = Main + "ui_scene_chooseFB_elite/Camera/Anchor/Panel/";
    const string Devil = Main + "ui_scene_chooseFB_Prince/Camera/Anchor/";
    const string Team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/Panel/";

    // The wolf and the scout killed, the copy's result, its account and a card (ButtonCard_N, from 0,
    // of the four the copy deals); back in the city.
    static void WinAndReturn(int card)
    {
        FightTests.WinCopy();
        FightTests.TurnCardAndReturn(card);
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(FightTests.Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_") && line.EndsWith("/name: label \"[00FF00]Elia\"")), "the role in the city");
    }

    [Fact]
    public void AnEliteCopyIsEnteredWithItsTriesAndALockedDevilCopyIsRefused()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("elite01", "Elia");
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_2");
            StartPathTests.RunUntilShown(Devil + "Body/Panel/page_1402/template/FBDetail/today: label \"Opens at level 15\"");
            Assert.Contains(Devil + "Body/Panel/page_1401/template/FBDetail/today: label \"Tries left today: 2\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Devil + "Body/Panel/page_1402/template/FBDetail/1402");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"dungeon ret 2\"");
            StartPathTests.Do("click " + Devil + "close");
            StartPathTests.RunUntilClosed(Devil);

            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_1");
            StartPathTests.RunUntilShown(Elite + "FBDetail/today: label \"Tries left today: 3\"");
            Assert.Contains(Elite + "AllElite/Grid/1301/name: label \"Forest Edge (Elite)\"", StartPathTests.Screen());
            Assert.Contains(Elite + "AllElite/Grid/1302/state: label \"elite unlock 0\"", StartPathTests.Screen());
            // The rows are chosen one at a time, as a group; a click on the chosen row keeps it.
            StartPathTests.Do("click " + Elite + "AllElite/Grid/1302");
            StartPathTests.Do("click " + Elite + "AllElite/Grid/1301");
            Assert.Contains(Elite + "AllElite/Grid/1301: checkbox on", StartPathTests.Screen());
            Assert.Contains(Elite + "AllElite/Grid/1302: checkbox off", StartPathTests.Screen());
            StartPathTests.Do("click " + Elite + "AllElite/Grid/1301");
            Assert.Contains(Elite + "AllElite/Grid/1301: checkbox on", StartPathTests.Screen());
            StartPathTests.Do("click " + Elite + "FBReward/enter_btn");
            string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
            StartPathTests.RunUntilShown(head + "hp_label: label \"380/380\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Elite) || line.StartsWith(head + "ResUI/"));

            // The wolf and the scout killed, the copy's result and its account, its last card
            // turned; back in the city the window shows the try taken and the role's win as the
            // copy's record.
            WinAndReturn(3);
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,060\"");
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_1");
            StartPathTests.RunUntilShown(Elite + "FBDetail/today: label \"Tries left today: 2\"");
            Assert.Contains(Elite + "FBDetail/record/name: label \"Elia\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Elite + "close");
            StartPathTests.RunUntilClosed(Elite);
        }
        finally
        {
            servers.Stop();
        }
    }

    // A role of level 30 in the city opens the devil window and enters the second copy's team,
    // where it shows as that member.
    static void JoinDevilTeam(string account, string role, string member)
    {
        StartPathTests.EnterCity(account, role);
        StartPathTests.CloseNotice();
        StartPathTests.Do("click " + Hall);
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_2");
        StartPathTests.RunUntilShown(Devil + "Body/Panel/page_1402/template/FBDetail/today: label \"Tries left today: 2\"");
        StartPathTests.Do("click " + Devil + "Body/Panel/page_1402/template/FBDetail/1402");
        StartPathTests.RunUntilShown(Team + "curTeam/teamInfo/" + member + "/Label_Name: label \"[" + role + "]\"");
    }

    // The second devil copy, the bandit chief's, fought by a team of two roles of level 30 in one
    // wave: the leader kills it while the member's player waits, and both win. Each role's health
    // falls by the hits its own fight shows: the member's stays full, though the leader's client
    // showed the chief hitting it too. Back in the city the leader's devil window shows the try
    // taken.
    [Fact]
    public void ADevilCopyIsWonByATeamOfTwo()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings => settings.newRoleLevel = 30);
        try
        {
            JoinDevilTeam("devil01", "Dela", "member1");
            StartPathTests.StartAnotherPlayer(servers);
            JoinDevilTeam("devil02", "Delb", "member2");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Team + "curTeam/teamInfo/member2/Label_Name: label \"[Delb]\"");
            StartPathTests.Do("click " + Team + "funContent/btn_Function");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"1975/1975\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"1975/1975\"");

            // The leader's head shows the full health less the chief's bites its fight shows (a bite
            // its client shows after the server's win is not taken: checked while the fight goes on).
            StartPathTests.SwitchPlayer();
            FightTests.AttackUntil(() => FightTests.Hits(true).Sum() > 0 && FightTests.HeadHp() == 1975 - FightTests.Hits(true).Sum(), "the chief's bites");
            FightTests.WinCopy();
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.Contains("battle_result_ui")), "the member's win");
            Assert.Contains(FightTests.Head + "hp_label: label \"1975/1975\"", StartPathTests.Screen());
            StartPathTests.SwitchPlayer();
            FightTests.TurnCardAndReturn(1);
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]Dela\"")), "the leader in the city");
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_2");
            StartPathTests.RunUntilShown(Devil + "Body/Panel/page_1402/template/FBDetail/today: label \"Tries left today: 1\"");
            StartPathTests.Do("click " + Devil + "close");
            StartPathTests.RunUntilClosed(Devil);
        }
        finally
        {
            servers.Stop();
        }
    }
}
