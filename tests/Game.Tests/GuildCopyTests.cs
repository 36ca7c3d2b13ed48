using GameServer;
using Xunit;

// The guild's copies, from the guild window's activities: under its guild level the client refuses
// them; the guild raised to level 3 by a donation, the copies window lists the guild's two copies
// (the second locked until level 5) with the share beaten and the tries left; the first is fought by
// a team of two players' roles, won, and each one's result shows the damage its own hits did and the
// loot; back in the city the copy shows half of it beaten and the try taken, and its ranking each
// member's damage.
public class GuildCopyTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Panel = Main + "ui_scene_union_ui/Camera/Panel/";
    const string Copies = Main + "ui_scene_union_unionFB/Camera/Anchor/";

    // The damage the guild copy's result says was done.
    static int Damage(string result)
    {
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(result + "Tipscontents/Label2: label \"Damage done: ")), "the damage done");
        string line = StartPathTests.Screen().Find(one => one.StartsWith(result + "Tipscontents/Label2: label \"Damage done: "));
        return int.Parse(line.Substring(line.LastIndexOf(' ') + 1).TrimEnd('"'));
    }

    // A row of the copy's ranking names the member with its damage (the viewing role's own row in
    // its colour).
    static void Ranked(string name, int damage, string colour)
    {
        string row = StartPathTests.Screen().Find(line => line.StartsWith(Copies + "HonorPanel/Details/offset/") && line.EndsWith("/name: label \"" + colour + name + "\"")).Split(new[] { "/name: " }, System.StringSplitOptions.None)[0];
        Assert.Contains(row + "/attack: label \"" + colour + damage + "\"", StartPathTests.Screen());
    }

    // The guild window's copies, from its activity tab.
    static void OpenCopies()
    {
        StartPathTests.Do("click " + Panel + "Kind/fight_btn");
        StartPathTests.RunFor(1f);
        // The tab shows its activities with the server's answer to their lock state.
        StartPathTests.RunUntil(() => StartPathTests.Try("click " + Panel + "UnionActivity/DragPanel/Parent/item3"), "the guild's activities");
    }

    [Fact]
    public void AGuildCopyIsFoughtAndItsProgressAndRankingShow()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("guildfb01", "Gilda");
            GuildTests.FoundGuild("Wolfbane");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Wolfbane\"");
            string activities = Panel + "UnionActivity/DragPanel/Parent/";
            StartPathTests.Do("click " + Panel + "Kind/fight_btn");
            StartPathTests.RunUntilShown(activities + "item3/Label: label \"union FB tips 3\"");
            StartPathTests.Do("click " + activities + "item3");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union FB tips 12\"");

            StartPathTests.Do("click " + Panel + "Kind/index_btn");
            StartPathTests.Do("click " + Panel + "Index/Contribution_panel/jianxian_btn");
            StartPathTests.Do("type " + Panel + "Index/InputPanel/Input 300");
            StartPathTests.Do("click " + Panel + "Index/InputPanel/OK");
            StartPathTests.RunUntilShown(Panel + "Index/Contribution_panel/my_honor_label: label \"300\"");

            // A second player's role applies and is accepted.
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("guildfb02", "Gildb");
            GuildTests.ApplyToFirstGuild("Wolfbane");
            StartPathTests.SwitchPlayer();
            // The leader's window, opened anew, lists the application.
            StartPathTests.Do("click " + Panel + "return");
            StartPathTests.RunUntilClosed(Main + "ui_scene_union_ui/");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Wolfbane\"");
            StartPathTests.Do("click " + Panel + "Kind/log_btn");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Panel + "Union_log/Applay/Panel/Table/") && line.EndsWith("/name: label \"Gildb\"")), "the application");
            string applied = StartPathTests.Screen().Find(line => line.StartsWith(Panel + "Union_log/Applay/Panel/Table/") && line.EndsWith("/name: label \"Gildb\"")).Replace("/name: label \"Gildb\"", "");
            StartPathTests.Do("click " + applied + "/yes");

            // The leader's team for the first copy, which the member's enter joins.
            OpenCopies();
            StartPathTests.RunUntilShown(Copies + "Dragpanel_item/2401/LockInfo/unlocklevel: label \"Tries left today: [00FFFF]2\"");
            StartPathTests.Do("click " + Copies + "Dragpanel_item/2401/Btn_enter");
            string team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/Panel/";
            StartPathTests.RunUntilShown(team + "funContent/btn_Function/Lab_Btn: label \"TeamUI BtnLabel Start\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"Wolfbaneunion warn 9\"");
            // The notice asks for the guilds anew; between the answer's list and the role's own
            // guild its OK opens the list of guilds. A player reads the notice first.
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Wolfbane\"");
            OpenCopies();
            StartPathTests.RunUntilShown(Copies + "Dragpanel_item/2401/LockInfo/unlocklevel: label \"Tries left today: [00FFFF]2\"");
            StartPathTests.Do("click " + Copies + "Dragpanel_item/2401/Btn_enter");
            StartPathTests.RunUntilShown(team + "curTeam/teamInfo/member2/Label_Name: label \"[Gildb]\"");

            // Both enter and fight one wave: the leader hits first, the member kills the wave.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(team + "curTeam/teamInfo/member2/Label_Name: label \"[Gildb]\"");
            StartPathTests.Do("click " + team + "funContent/btn_Function");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            StartPathTests.SwitchPlayer();
            FightTests.AttackUntil(() => FightTests.Hits(false).Count > 0, "the leader's first hit");
            StartPathTests.SwitchPlayer();
            string result = Main + "ui_scene_union_Battle_result/Camera/Anchor/Panel/";
            FightTests.AttackUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(result)), "the copy won");

            // Each is credited the damage of its own hits, which together are the wave's health.
            int memberDamage = Damage(result);
            Assert.Contains(result + "Rewards/ItemList/1307130003/Label: label \"[FFFFFF]Reinforce Stone x1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + result + "Btn_return");
            StartPathTests.SwitchPlayer();
            int leaderDamage = Damage(result);
            Assert.True(memberDamage > 0 && leaderDamage > 0 && memberDamage + leaderDamage == 360, "damage done " + leaderDamage + " and " + memberDamage);

            // Back in the city, the guild's copy shows the share beaten (one win for the team) and
            // the try taken, and its ranking each member's damage.
            StartPathTests.Do("click " + result + "Btn_return");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_") && line.EndsWith("/name: label \"[00FF00]Gilda\"")), "the role in the city");
            // The city asks for the guilds anew as it starts: between the answer's list of guilds and
            // the role's own guild the client takes the role for guildless, and the menu's guild
            // opens the list of guilds. A player opens the guild once the city stands.
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Wolfbane\"");
            OpenCopies();
            StartPathTests.RunUntilShown(Copies + "Dragpanel_item/2401/Progress Bar/value: label \"50%\"");
            Assert.Contains(Copies + "Dragpanel_item/2401/LockInfo/unlocklevel: label \"Tries left today: [00FFFF]1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Copies + "Dragpanel_item/2401/Btn_attack");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Copies + "HonorPanel/Details/offset/2/attack: ")), "the ranking");
            Ranked("Gilda", leaderDamage, "[FFFF00]");
            Ranked("Gildb", memberDamage, "");
            StartPathTests.Do("click " + Copies + "HonorPanel/close");
            StartPathTests.Do("click " + Copies + "close");
            StartPathTests.RunUntilClosed(Copies);
        }
        finally
        {
            servers.Stop();
        }
    }
}
