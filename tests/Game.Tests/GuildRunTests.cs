using GameServer;
using Xunit;

// The leader of a guild sees a second player's application on the log tab, accepts it and finds the
// role in the member list, and the applicant is told; the leader's new notice is kept and shown; the
// guild handed on and a member put out are seen at once by both players. A leader invites a second
// player's role, which is told at once and refuses in its notice window, and the leader gets a system
// notice of it; the leader refuses its application, ranks, kicks and hands the guild on to its
// members, reads the guild's log and quits. A member's donation raises its contribution and leads the guild's donors; the contribution raises a guild
// skill and buys from the guild shop, whose offer diamonds refresh. The activity tab opens the
// blessings, of which a member gives one a day, and the life tree, which grows as it is watered.
public class GuildRunTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Panel = Main + "ui_scene_union_ui/Camera/Panel/";
    const string Table = Panel + "Index/AllPlayers/Panel/Table/";
    const string Function = Panel + "Index/Function/table/";
    const string Ok = Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK";

    const string Dialog = Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/";

    static void OpenGuild()
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
    }

    // Two players: the second's role, which has come into the city twice, applies to the first's
    // guild and is accepted, told so once; the leader changes the notice and hands the guild on to
    // it, which both open windows show at once; the new leader puts the old one out, whose window
    // closes on being told, and whose guild button then opens the guild list.
    [Fact]
    public void AnApplicantAcceptedTakesTheLeadAndPutsTheOldLeaderOut()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("leader01", "Leada");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"238\"");
            GuildTests.FoundGuild("Sunward");
            string leader = StartPathTests.Screen().Find(line => line.EndsWith("/name: label \"[00FF00]Leada\"")).Split(new[] { "TopUi_CT_Player_" }, System.StringSplitOptions.None)[1].Split('/')[0];

            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("leader02", "Leadb");
            string applicant = StartPathTests.Screen().Find(line => line.EndsWith("/name: label \"[00FF00]Leadb\"")).Split(new[] { "TopUi_CT_Player_" }, System.StringSplitOptions.None)[1].Split('/')[0];
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"238\"");
            RankTests.SwitchRole("Leadb");
            StartPathTests.Do("click " + RankTests.Select + "role_list/role_0");
            StartPathTests.Do("click " + RankTests.Select + "Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown(Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_" + applicant + "/name: label \"[00FF00]Leadb\"");
            GuildTests.ApplyToFirstGuild("Sunward");
            string apply = Main + "ui_scene_union_apply/Camera/Panel/Panel-content/grid/0000000001/";

            StartPathTests.SwitchPlayer();
            OpenGuild();
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Sunward\"");
            Assert.Contains(Panel + "Index/Detail/name_table/fight_val: label \"238\"", StartPathTests.Screen()); // the leader's, as its head shows it
            StartPathTests.Do("click " + Panel + "Kind/log_btn");
            string row = Panel + "Union_log/Applay/Panel/Table/" + applicant + "/";
            StartPathTests.RunUntilShown(row + "name: label \"Leadb\"");
            Assert.Contains(row + "fightval: label \"238\"", StartPathTests.Screen()); // as the applicant's head shows it
            StartPathTests.Do("click " + row + "yes");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(row)), "the application handled");
            StartPathTests.Do("click " + Panel + "Kind/index_btn");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/number: label \"2/30\"");
            Assert.Contains(Table + applicant + "/" + applicant + ": label \"Leadb\"", StartPathTests.Screen());
            Assert.Contains(Panel + "Index/Detail/name_table/fight_val: label \"476\"", StartPathTests.Screen()); // the sum of its members'

            string message = Panel + "Index/Detail/Message/";
            StartPathTests.Do("click " + message + "update_btn");
            StartPathTests.Do("type " + message + "Input Raid at dusk");
            StartPathTests.Do("click " + message + "update_btn");
            StartPathTests.RunUntilShown(message + "news: label \"Raid at dusk\"");

            // The applicant is told once; its answer opens the guild's window in place of the list.
            StartPathTests.SwitchPlayer();
            string joined = Dialog + "Label text: label \"Sunwardunion warn 9\"";
            StartPathTests.RunUntilShown(joined);
            StartPathTests.RunFor(0.5f);
            Assert.Single(StartPathTests.Screen().FindAll(line => line == joined));
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/number: label \"2/30\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Dialog) || line.StartsWith(apply));
            StartPathTests.RunUntilShown(Table + leader + "/job: label \"job 1\"");

            // Handed on: the old leader's window shows the new leader, and so does the new leader's,
            // whose menu on the old leader's row is now the leader's.
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("click " + Table + applicant + "/collider");
            StartPathTests.Do("click " + Function + "7_" + applicant);
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntilShown(Table + leader + "/job: label \"job 4\"");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/boss: label \"Leadb\"");
            Assert.Contains(Table + applicant + "/job: label \"job 1\"", StartPathTests.Screen());

            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/boss: label \"Leadb\"");
            StartPathTests.RunUntilShown(Table + applicant + "/job: label \"job 1\"");
            Assert.Contains(Table + leader + "/job: label \"job 4\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Table + leader + "/collider");
            StartPathTests.Do("click " + Function + "4_" + leader);
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Table + leader + "/")), "the old leader put out");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/number: label \"1/30\"");

            // The one put out is told; its window closes, and its guild button opens the guild list.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"union warn 11\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilClosed(Main + "ui_scene_union_ui/");
            OpenGuild();
            StartPathTests.RunUntilShown(apply + "name: label \"Sunward\"");
            Assert.Contains(apply + "number: label \"1/30\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void LeaderInvitesRanksKicksHandsOnAndQuits()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("leader03", "Leadc");
            GuildTests.FoundGuild("Dawnguard");
            int vice = servers.AddGangMember("Dawnguard", "leader04", "Leadd", 2);
            int kicked = servers.AddGangMember("Dawnguard", "leader05", "Leade", 3);
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("leader06", "Leadf");

            // The leader's friend window's row menu invites the second player's role, found by name.
            StartPathTests.SwitchPlayer();
            string friend = Main + "ui_scene_friend_ui/Camera/Panel/anchor/";
            string found = friend + "button_childpanel/drag_panel/table/";
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(friend + "button_childpanel/nearfriend/Label: label \"friend_near\"");
            StartPathTests.Do("click " + friend + "button_childpanel/searchfriend");
            StartPathTests.Do("type " + friend + "panel_search/Input Leadf");
            StartPathTests.Do("click " + friend + "panel_search/Btn_search");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(found) && line.EndsWith("/name/value: label \"Leadf\"")), "the role found");
            string row = StartPathTests.Screen().Find(line => line.StartsWith(found) && line.EndsWith("/name/value: label \"Leadf\"")).Substring(found.Length).Split('/')[0];
            StartPathTests.Do("click " + found + row);
            StartPathTests.Do("click " + friend + "poppanel/button_invite_union");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Leadfunion invite 0\"");

            // The invited player is told at once and refuses in its notice window's guild tab.
            string notice = Main + "ui/Camera/Panel/RightTop_AnChor/Notice_btn";
            string info = Main + "ui_scene_information_source_ui/Camera/Panel/Anchor/";
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(notice + ": sprite main_notice");
            StartPathTests.Do("click " + notice);
            StartPathTests.RunUntilShown(info + "check_panel/check_union/Label: label \"information_table 2\"");
            StartPathTests.Do("click " + info + "check_panel/check_union");
            string invited = "/label_request/Label: label \"[9900FF]Dawnguard[-] information_source 2\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith(invited)), "the invitation");
            string invitation = StartPathTests.Screen().Find(line => line.EndsWith(invited)).Replace(invited, "");
            StartPathTests.Do("click " + invitation + "/button_refuse");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(invitation));
            StartPathTests.Do("click " + info + "Btn_return");
            StartPathTests.RunUntilClosed(info);
            GuildTests.ApplyToFirstGuild("Dawnguard");

            // The leader's notice button shows the system notice of the refusal.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(notice + ": sprite main_notice");
            StartPathTests.Do("click " + notice);
            StartPathTests.RunUntilShown(info + "check_panel/check_system/Label: label \"information_table 4\"");
            StartPathTests.Do("click " + info + "check_panel/check_system");
            StartPathTests.RunUntilShown(info + "system_info/info_panel/table/item1/label_request/Label: label \"Leadf refused to join Dawnguard\"");
            StartPathTests.Do("click " + info + "Btn_return");

            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Table + vice + "/job: label \"job 4\"");
            Assert.Contains(Table + kicked + "/job: label \"job 4\"", StartPathTests.Screen());
            string own = StartPathTests.Screen().Find(line => line.StartsWith(Table) && line.EndsWith(": label \"Leadc\"")).Substring(Table.Length).Split('/')[0];
            Assert.Contains(Table + own + "/job: label \"job 1\"", StartPathTests.Screen());

            // The leader makes one member vice leader (rank 1) and puts the other out.
            StartPathTests.Do("click " + Table + vice + "/collider");
            StartPathTests.Do("click " + Function + "3_1_" + vice);
            StartPathTests.RunUntilShown(Table + vice + "/job: label \"job 2\"");
            StartPathTests.Do("click " + Table + kicked + "/collider");
            StartPathTests.Do("click " + Function + "4_" + kicked);
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Table + kicked + "/")), "the member put out");

            // The invited role's own application is refused: its row goes, and it is not a member.
            StartPathTests.Do("click " + Panel + "Kind/log_btn");
            string applications = Panel + "Union_log/Applay/Panel/Table/";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(applications) && line.EndsWith("/name: label \"Leadf\"")), "the application");
            string application = StartPathTests.Screen().Find(line => line.StartsWith(applications) && line.EndsWith("/name: label \"Leadf\"")).Replace("/name: label \"Leadf\"", "/");
            StartPathTests.Do("click " + application + "no");
            StartPathTests.RunUntilClosed(application);
            StartPathTests.RunUntilShown(Panel + "Union_log/Log/Panel/Table/0000000000/text: label \"Leade was put out\"");
            Assert.Contains(Panel + "Union_log/Log/Panel/Table/0000000001/text: label \"Leadd is now rank 1\"", StartPathTests.Screen());
            Assert.Contains(Panel + "Union_log/Log/Panel/Table/0000000002/text: label \"Leadc invited Leadf\"", StartPathTests.Screen());

            // Handed on, the leader is a member, whose menu offers no rank change for the new leader.
            StartPathTests.Do("click " + Panel + "Kind/index_btn");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/number: label \"2/30\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Table) && line.EndsWith(": label \"Leadf\""));
            StartPathTests.Do("click " + Table + vice + "/collider");
            StartPathTests.Do("click " + Function + "7_" + vice);
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntilShown(Table + own + "/job: label \"job 4\"");
            Assert.Contains(Table + vice + "/job: label \"job 1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Table + vice + "/collider");
            Assert.Contains(Function + "2_" + vice + ": sprite union_function", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Function + "3_1_") || line.StartsWith(Function + "5_2_") || line.StartsWith(Function + "6_3_"));

            StartPathTests.Do("click " + Table + own + "/collider");
            StartPathTests.Do("click " + Function + "4_" + own);
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union quit error 1\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Panel));
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void MemberDonatesDiamondsAndLeadsTheDonors()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("donor01", "Donora");
            GuildTests.FoundGuild("Goldleaf");
            servers.AddGangMember("Goldleaf", "donor02", "Donorb", 2);
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/exp: label \"0/100\"");

            // More diamonds than the role holds: the client's own no-money dialog.
            string input = Panel + "Index/InputPanel/";
            string noMoney = Main + "ui_dialog_Dialog_NoMoney/Camera/Anchor/Panel/";
            StartPathTests.Do("click " + Panel + "Index/Contribution_panel/jianxian_btn");
            StartPathTests.Do("type " + input + "Input 5000");
            StartPathTests.Do("click " + input + "OK");
            StartPathTests.RunUntilShown(noMoney + "tips/Label: label \"NoMoney Tip Why Limit\"");
            StartPathTests.Do("click " + noMoney + "close");

            StartPathTests.Do("click " + Panel + "Index/Contribution_panel/jianxian_btn");
            StartPathTests.Do("type " + input + "Input 40");
            StartPathTests.Do("click " + input + "OK");
            StartPathTests.RunUntilShown(Panel + "Index/Contribution_panel/my_honor_label: label \"40\"");
            Assert.Contains(Panel + "Index/Detail/name_table/exp: label \"40/100\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"760\"");

            string donors = Panel + "Union_log/HonorPanel/Details/offset/template(Clone)/";
            StartPathTests.Do("click " + Panel + "Kind/log_btn");
            StartPathTests.Do("click " + Panel + "Union_log/honor_btn");
            StartPathTests.RunUntilShown(donors + "name: label \"Donora\"");
            Assert.Contains(donors + "honor: label \"40\"", StartPathTests.Screen());
            Assert.Contains(donors + "name: label \"Donorb\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Panel + "Union_log/HonorPanel/close");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void ContributionRaisesASkillAndBuysFromTheGuildShop()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("skiller01", "Skilla");
            GuildTests.FoundGuild("Oakheart");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Oakheart\"");

            // Without contribution the client refuses the skill's level.
            string skills = Panel + "Skills/";
            string row = skills + "Panel/Table/0000000000/";
            StartPathTests.Do("click " + Panel + "Kind/skill_btn");
            StartPathTests.RunUntilShown(row + "name: label \"Guild Vigor\"");
            StartPathTests.Do("click " + row + "0_1");
            StartPathTests.RunUntilShown(skills + "Skill_panel/diamond/price: label \"10\"");
            StartPathTests.Do("click " + skills + "Skill_panel/upgrade_btn");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union warn 12\"");

            StartPathTests.Do("click " + Panel + "Kind/index_btn");
            StartPathTests.Do("click " + Panel + "Index/Contribution_panel/jianxian_btn");
            StartPathTests.Do("type " + Panel + "Index/InputPanel/Input 30");
            StartPathTests.Do("click " + Panel + "Index/InputPanel/OK");
            StartPathTests.RunUntilShown(Panel + "Index/Contribution_panel/my_honor_label: label \"30\"");
            StartPathTests.Do("click " + Panel + "Kind/skill_btn");
            // The contribution the client checks the price against comes with a notice of its own,
            // after the donation's answer: a player upgrades once the skill tab shows it.
            StartPathTests.RunUntilShown(skills + "valuenum: label \"30\"");
            StartPathTests.Do("click " + skills + "Skill_panel/upgrade_btn");
            StartPathTests.RunUntilShown(row + "lv: label \"1\"");
            Assert.Contains(skills + "Skill_panel/now_detail: label \"Max HP +50\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(skills + "valuenum: label \"20\""); // its own notice, after the upgrade's answer

            string shop = Panel + "UnionShop/";
            StartPathTests.Do("click " + Panel + "Kind/shop_btn");
            StartPathTests.RunUntilShown(shop + "Dragpanel/List/2/price: label \"5\"");
            StartPathTests.Do("click " + shop + "Dragpanel/List/1/Image Button");
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntilShown(shop + "BG/valuenum: label \"15\"");
            StartPathTests.Do("click " + shop + "Btn_Refresh");
            StartPathTests.Do("click " + Ok);
            StartPathTests.RunUntilShown(shop + "Dragpanel/List/2/price: label \"20\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"760\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void MemberGivesABlessingAndWatersTheLifeTree()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("prayer01", "Praya");
            GuildTests.FoundGuild("Ashgrove");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Ashgrove\"");

            // A guild of level 1 has its boss locked.
            string activities = Panel + "UnionActivity/DragPanel/Parent/";
            StartPathTests.Do("click " + Panel + "Kind/fight_btn");
            StartPathTests.RunUntilShown(activities + "item3/Label: label \"union FB tips 3\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(activities + "item2/Label"));

            string pray = Main + "ui_scene_union_pray/Camera/Anchor/Panel/";
            StartPathTests.Do("click " + activities + "item2");
            StartPathTests.RunUntilShown(pray + "Right/item2/Btn_Pray/Label: label \"union pray title[FFFFFF]( 0/1 )\"");
            StartPathTests.Do("click " + pray + "Right/item2/Btn_Pray");
            StartPathTests.RunUntilShown(pray + "Left/PrayRecord/record0: label \"Praya gave a Blessing\"");
            Assert.Contains(pray + "Right/item2/Btn_Pray/Label: label \"union pray title[FFFFFF]( 1/1 )\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"780\"");
            StartPathTests.Do("click " + pray + "Right/item1/Btn_Pray");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"union pray result 2\"");
            StartPathTests.Do("click " + pray + "Btn_close");

            string tree = Main + "ui_scene_union_LifeTree/Camera/Anchor/Panel/";
            StartPathTests.Do("click " + activities + "item1");
            StartPathTests.RunUntilShown(tree + "exp: label \"[00FF00]0[-]/100\"");
            StartPathTests.Do("click " + tree + "Btn_guangai");
            StartPathTests.RunUntilShown(tree + "exp: label \"[00FF00]10[-]/100\"");
            Assert.Contains(tree + "SuccessShow/reward1/Label: label \"x5\"", StartPathTests.Screen());
            Assert.Contains(tree + "SuccessShow/reward2/icon: sprite icon_32", StartPathTests.Screen());
            // Until the pause is over the watering button waits with its countdown.
            Assert.Contains(tree + "CouldTime: label \"union lifetree 1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + tree + "Btn_close");
        }
        finally
        {
            servers.Stop();
        }
    }
}
