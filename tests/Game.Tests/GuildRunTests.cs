using GameServer;
using Xunit;

// The leader of a guild sees another role's application on the log tab, accepts it and finds the
// role in the member list; the leader's new notice is kept and shown.
public class GuildRunTests
{
    const string Panel = "FTSceneManager/FTSceneMain/ui_scene_union_ui/Camera/Panel/";

    [Fact]
    public void LeaderAcceptsAnApplicantAndChangesTheNotice()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("leader01", "Leada");
            long gang = servers.AddGang("Leada", "Sunward");
            int applicant = servers.AddGangApplicant(gang, "leader02", "Leadb", 2);
            StartPathTests.RunFor(1);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Sunward\"");

            StartPathTests.Do("click " + Panel + "Kind/log_btn");
            string row = Panel + "Union_log/Applay/Panel/Table/" + applicant + "/";
            StartPathTests.RunUntilShown(row + "name: label \"Leadb\"");
            StartPathTests.Do("click " + row + "yes");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(row)), "the application handled");
            StartPathTests.Do("click " + Panel + "Kind/index_btn");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/number: label \"2/30\"");
            Assert.Contains(Panel + "Index/AllPlayers/Panel/Table/" + applicant + "/" + applicant + ": label \"Leadb\"", StartPathTests.Screen());

            string message = Panel + "Index/Detail/Message/";
            StartPathTests.Do("click " + message + "update_btn");
            StartPathTests.Do("type " + message + "Input Raid at dusk");
            StartPathTests.Do("click " + message + "update_btn");
            StartPathTests.RunUntilShown(message + "news: label \"Raid at dusk\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
