using GameServer;
using Xunit;

// A team for the lover's copy, formed from the activity hall: the leader's team window makes the
// team; a second player (under the activity's level, refused it by the client) joins through the
// leader's chat invitation, is put out, and joins again from the window's list, each member's row
// with the fight value its head shows; the leader's start counts down on both and the two enter the
// copy together, where each sees the other.
public class TeamTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Activity = Main + "ui_scene_limited_activity_ui/Camera/Anchor/";
    const string Team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/";
    const string Head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";

    // The role in the team's copy (its battle head shows its health), with its team mate there.
    static void InCopy(string mate)
    {
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Head + "hp_label: label ")), "the copy");
        StartPathTests.RunUntil(() => StartPathTests.EngineCall("UnityEngine.GameObject", "Find", mate) != null, "the team mate in the copy");
        Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Team));
    }

    // The fight value the role's head shows.
    static string HeadFightValue()
    {
        return StartPathTests.Screen().Find(line => line.StartsWith(StartPathTests.CityHead + "Figth_Val/figth_val: label ")).Split('"')[1];
    }

    // The activity hall's row of that activity joined.
    public static void JoinActivity(int id)
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/activity");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Activity + "panel_activity/panel/table/" + id + "/activityName")), "the activity's row");
        StartPathTests.Do("click " + Activity + "panel_activity/panel/table/" + id + "/joinButton");
    }

    [Fact]
    public void ATeamIsFormedAndEntersItsCopyTogether()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings => settings.newRoleLevel = 12);
        try
        {
            StartPathTests.EnterCity("leader01", "Leada");
            StartPathTests.RunUntilShown(Main + "ui_scene_system_notice/Camera/Panel/Label: label \"system welcome\"");
            StartPathTests.Do("click " + Main + "ui_scene_system_notice/Camera/Panel/bk/close");
            JoinActivity(500);
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Team + "Panel/curTeam/teamInfo/member1/Label_Name")), "the team");
            Assert.Contains(Team + "Panel/curTeam/teamInfo/member1/Label_Name: label \"[Leada]\"", StartPathTests.Screen());

            // A second player, under the lover's level, is refused the activity by the client.
            servers.Settings.newRoleLevel = 1;
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("member01", "Mema");
            JoinActivity(500);
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"wait 5\"");
            StartPathTests.Do("click " + Main + "ui/Camera/Fixed/ChatAnchor/other/chat_com/chat_button");

            // The leader invites through the chat from an empty place of the team.
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("click " + Team + "Panel/curTeam/teamInfo/member2");
            StartPathTests.Do("click " + Team + "restLocOPPanel/OtherUI/btn_InvideAll");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"ChatUI SendSuccess Invide\"");
            StartPathTests.SwitchPlayer();
            string link = Main + "ui/Camera/Fixed/ChatAnchor/other/chat/UIChanel/Panel/comprehensive/chat_1/chat_0label";
            StartPathTests.RunUntilShown(link + ": label \"click team go\"");
            StartPathTests.Do("click " + link + "#2");
            StartPathTests.RunUntilShown(Team + "Panel/curTeam/teamInfo/member2/Label_Name: label \"[Mema]\"");
            Assert.Contains(Team + "Panel/curTeam/teamInfo/member1/Label_Name: label \"[Leada]\"", StartPathTests.Screen());

            // The leader puts the member out, who is told so.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Team + "Panel/curTeam/teamInfo/member2/Label_Name: label \"[Mema]\"");
            StartPathTests.Do("click " + Team + "Panel/curTeam/teamInfo/member2");
            StartPathTests.Do("click " + Team + "PlayerLOcPanel/btnList/btn_Kict");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.Contains("member2/Label_Name: label \"[Mema]")), "the member put out");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"kickout 3\"");
            StartPathTests.Do("click " + Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");

            // Put out, the member sees the team in the window's list and joins it from there.
            string row = Team + "Panel/TeamList/table/teamTem(Clone)";
            StartPathTests.RunUntilShown(row + "/Label_Num: label \"TeamUI num1/4\"");
            Assert.Contains(row + "/Label_Point: label \"Leada\"", StartPathTests.Screen());
            StartPathTests.Do("click " + row);
            StartPathTests.RunUntilShown(Team + "Panel/curTeam/teamInfo/member2/Label_Name: label \"[Mema]\"");
            string member = HeadFightValue();
            Assert.Contains(Team + "Panel/curTeam/teamInfo/member2/Label_Point: label \"Battle Point " + member + "\"", StartPathTests.Screen());

            // The leader starts: both count down, then enter the copy together and see each other.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Team + "Panel/curTeam/teamInfo/member2/Label_Name: label \"[Mema]\"");
            Assert.Contains(Team + "Panel/curTeam/teamInfo/member1/Label_Point: label \"Battle Point " + HeadFightValue() + "\"", StartPathTests.Screen());
            Assert.Contains(Team + "Panel/curTeam/teamInfo/member2/Label_Point: label \"Battle Point " + member + "\"", StartPathTests.Screen());
            Assert.NotEqual(member, HeadFightValue());
            StartPathTests.Do("click " + Team + "Panel/funContent/btn_Function");
            StartPathTests.RunUntilShown(Team + "Panel/funContent/btn_Function/Lab_Btn: label \"TeamUI BtnLabel Cancle\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Head + "hp_label: label ")), "the leader in the copy");
            StartPathTests.SwitchPlayer();
            InCopy("player 1");
            StartPathTests.SwitchPlayer();
            InCopy("player 2");
        }
        finally
        {
            servers.Stop();
        }
    }
}
