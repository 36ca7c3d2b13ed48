using GameServer;
using Xunit;

// Guard the lover, from the activity hall: a role under level 12 is refused by the client; one of
// level 12 (the test's server settings) makes its team, which a second one joins, and both enter the
// copy, where each sees the other's health bar in the team's colour; the guard's HUD buys the statue's
// repair for diamonds; the wave killed, the result window shows its continue, and the copy's account
// lists both guards with their kills and what they won, and back in the city the diamonds show both,
// and each guard's activity row one try spent.
public class LoverTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    static void OpenLoverGuard()
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_7");
    }

    // Back in the city (the role's name shown over it), the activity hall's Guard the Lover row: one
    // of its three tries spent.
    static void OneTrySpent(string role)
    {
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]" + role + "\"")), "the role in the city");
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/activity");
        StartPathTests.RunUntilShown(Main + "ui_scene_limited_activity_ui/Camera/Anchor/panel_activity/panel/table/500/Counts/count: label \"[00FF00]2limited_activity 3\"");
    }

    [Fact]
    public void TheLoverIsGuardedWithTheStatuesHelpAndTheCopysResultShows()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("lover01", "Lova");
            OpenLoverGuard();
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"wait 5\"");

            servers.Settings.newRoleLevel = 12;
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("lover02", "Lovb");
            StartPathTests.CloseNotice();
            OpenLoverGuard();
            string team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/Panel/";
            StartPathTests.RunUntilShown(team + "funContent/btn_Function/Lab_Btn: label \"TeamUI BtnLabel Start\"");

            // A third player's window joins the team, which the leader starts.
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("lover03", "Lovc");
            StartPathTests.CloseNotice();
            OpenLoverGuard();
            StartPathTests.RunUntilShown(team + "curTeam/teamInfo/member2/Label_Name: label \"[Lovc]\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(team + "curTeam/teamInfo/member2/Label_Name: label \"[Lovc]\"");
            StartPathTests.Do("click " + team + "funContent/btn_Function");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(FightTests.Head + "hp_label: ")), "the battle HUD");
            // In the copy each sees the other (roles 2 and 3) with its health bar in the team's colour.
            string bar = Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_";
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(bar + "2/blood/top: sprite xue3");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(bar + "3/blood/top: sprite xue3");
            string guard = Main + "ui_scene_guard_lover_TestGuard/Camera/Anchor/";
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + guard + "buy"), "the guard's HUD");
            StartPathTests.RunUntilShown(guard + "Panel buy/fix/Image Button/Label: label \"20\"");
            StartPathTests.Do("click " + guard + "Panel buy/fix/Image Button");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"The statue is repaired.\"");

            string account = Main + "ui_scene_guard_lover_cwc_ui/Camera/Anchor/Panel/";
            string won = Main + "ui_scene_fb_battle_battle_result_ui/Camera/Anchor/Panel/success/success 1/continue";
            FightTests.WinCopy();
            StartPathTests.RunUntilShown(won + "/Label: label \"Continue\"");
            StartPathTests.Do("click " + won);
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(account)), "the guard's account");
            // Both guards: Lovb with the two it killed and what they give, Lovc (its wave still
            // standing) with none.
            string row = account + "Panel/offset/item/";
            StartPathTests.RunUntilShown(row + "Label1: label \"Lovb\"");
            Assert.Contains(row + "Label1: label \"Lovc\"", StartPathTests.Screen());
            Assert.Contains(row + "Label4: label \"2\"", StartPathTests.Screen());
            Assert.Contains(row + "Label5: label \"2\"", StartPathTests.Screen());
            Assert.Contains(row + "Label4: label \"0\"", StartPathTests.Screen());

            // Back in the city: the help's diamonds taken, the two won given.
            StartPathTests.Do("click " + account + "Btn_return");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"982\"");
            OneTrySpent("Lovb");
            // The member, who came in by the team window's list, left the copy by the pause.
            StartPathTests.SwitchPlayer();
            Arena3v3Tests.LeaveByPause();
            OneTrySpent("Lovc");
        }
        finally
        {
            servers.Stop();
        }
    }
}
