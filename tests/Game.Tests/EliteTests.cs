using GameServer;
using Xunit;

// The elite and devil copies, from the activity hall: the devil window lists the server's copies
// with the tries left today, and one above the role's level is refused by the client; the first is
// fought as a team (the team window makes one with the role as leader, its start takes it in), won,
// and back in the city the window shows its try taken. The elite window lists its copies (one above
// the role's level locked), a row chosen at a time; an elite copy is entered and won, and the
// window then shows the try taken and the role's win as the copy's record.
public class EliteTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Hall = Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template";
    const string Elite = Main + "ui_scene_chooseFB_elite/Camera/Anchor/Panel/";
    const string Devil = Main + "ui_scene_chooseFB_Prince/Camera/Anchor/";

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

            // A devil copy is fought as a team: the team window makes one with the role as its
            // leader, whose start takes it in once the countdown has run.
            StartPathTests.Do("click " + Devil + "Body/Panel/page_1401/template/FBDetail/1401");
            string team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/Panel/";
            StartPathTests.RunUntilShown(team + "curTeam/teamInfo/member1/Label_Name: label \"[Elia]\"");
            Assert.Contains(team + "curTeam/NormalTitle/Label_CurWar: label \"Demon Gate\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(team + "funContent/btn_Function/Lab_Btn: label \"TeamUI BtnLabel Start\"");
            StartPathTests.Do("click " + team + "funContent/btn_Function");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            WinAndReturn(1);

            // Back in the city the devil window shows the try taken.
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_2");
            StartPathTests.RunUntilShown(Devil + "Body/Panel/page_1401/template/FBDetail/today: label \"Tries left today: 1\"");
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
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,120\"");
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
}
