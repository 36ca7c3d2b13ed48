using System.IO;
using System.Linq;
using GameServer;
using Xunit;

public class TeamTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Activity = Main + "ui_scene_limited_activity_ui/Camera/Anchor/";
    const string Team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/";

    static void Dump(string name)
    {
        File.WriteAllLines("/tmp/scr/" + name + ".txt", StartPathTests.Screen());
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
            StartPathTests.RunFor(0.5f);
            Dump("a3");
            StartPathTests.Do("click " + Team + "restLocOPPanel/OtherUI/btn_InvideAll");
            StartPathTests.RunFor(0.5f);
            Dump("a4");
            StartPathTests.SwitchPlayer();
            string link = Main + "ui/Camera/Fixed/ChatAnchor/other/chat/UIChanel/Panel/comprehensive/chat_1/chat_0label";
            StartPathTests.RunUntilShown(link + ": label \"click team go\"");
            StartPathTests.Do("click " + link + "#2");
            StartPathTests.RunFor(2f); Dump("b2");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Team + "Panel/curTeam/teamInfo/member2/Label_Name")), "the team joined");
            StartPathTests.RunFor(0.5f);
            Dump("b2");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunFor(0.5f);
            Dump("a5");
        }
        finally
        {
            servers.Stop();
        }
    }
}
