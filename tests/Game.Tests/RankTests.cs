using GameServer;
using Xunit;

// The rankings, opened from the city's hall menu: the server's level ranking first, then its gang
// ranking of the guilds. And the system menu's switch role, back to the role list and into the city again; its
// reset of a stuck position and its log out.
public class RankTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";
    const string Rank = "FTSceneManager/FTSceneMain/ui_scene_rank_ui/Camera/Panel/Anchor/";

    // The role leads the level ranking (a medal in place of its number) and the window names its
    // place; a second player's role puts on its wand and leads the fighting-power ranking with the
    // fight value its head shows, and founds a guild after the first's: its gang ranking lists both
    // guilds, the first's above, and names the place of its own.
    [Fact]
    public void TheLevelRankingListsTheRoleAndTheGangRankingTheGuilds()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("ranker01", "Ranka");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/rank");
            string row = Rank + "Panel-Content/itemlist/item1/";
            StartPathTests.RunUntilShown(Rank + "myrank: label \"1\"");
            Assert.Contains(row + "lb2: label \"Ranka\"", StartPathTests.Screen());
            Assert.Contains(row + "lb4: label \"1\"", StartPathTests.Screen());
            Assert.Contains(row + "top3: sprite label_GH_9", StartPathTests.Screen());
            StartPathTests.Do("click " + Rank + "btn-close");
            StartPathTests.RunUntilClosed(Rank);
            GuildTests.FoundGuild("Ironclad");

            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("ranker02", "Rankb");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            EquipTests.PutOnTheWand();
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"266\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/Image Button close");
            StartPathTests.RunUntilClosed(RoleInfoTests.Property);
            GuildTests.FoundGuild("Brightwater");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/rank");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Rank + "myrank: label ")), "the level ranking");
            // Fighting power: the wand's 266 above the first role's 238, both shown.
            StartPathTests.Do("click " + Rank + "top-title/btn-power");
            string powers = Rank + "Panel-Content/itemlist/";
            StartPathTests.RunUntilShown(powers + "item2/lb5: label \"266\"");
            StartPathTests.RunUntilShown(Rank + "myrank: label \"1\"");
            Assert.Contains(powers + "item2/top3: sprite label_GH_9", StartPathTests.Screen());
            Assert.Contains(powers + "item1/lb5: label \"238\"", StartPathTests.Screen());
            Assert.Contains(powers + "item1/top3: sprite label_GH_10", StartPathTests.Screen());
            StartPathTests.Do("click " + Rank + "top-title/btn-union");
            string guilds = Rank + "Panel-Content/itemlist/";
            StartPathTests.RunUntilShown(guilds + "item1/lb2: label \"Brightwater\"");
            StartPathTests.RunUntilShown(Rank + "myrank: label \"2\"");
            Assert.Contains(guilds + "item0/lb2: label \"Ironclad\"", StartPathTests.Screen());
            Assert.Contains(guilds + "item0/top3: sprite label_GH_9", StartPathTests.Screen());
            Assert.Contains(guilds + "item1/lb2: label \"Brightwater\"", StartPathTests.Screen());
            Assert.Contains(guilds + "item1/lb4: label \"1\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }

    internal const string Menu = "FTSceneManager/FTSceneMain/ui_scene_system_ui_system/Camera/Panel/Anchor/center/";
    public const string Select = "FTSceneManager/FTSceneLoginRole/ui_scene_login_select_role_ui/Camera/Panel/";
    const string Create = "FTSceneManager/FTSceneLoginRole/ui_scene_login_create_role_ui/Camera/";
    const string Top = "FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/";

    // The system menu's switch role, confirmed: the server takes the role out and the select role
    // window lists the account's roles.
    internal static void SwitchRole(string firstRole)
    {
        StartPathTests.RunFor(1.5f); // the client takes the next city only 1.5 s after the last
        StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
        StartPathTests.RunUntilShown(Menu + "Checkbox5/Label: label \"switch role title\"");
        StartPathTests.Do("click " + Menu + "Checkbox5");
        StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"sure switch role\"");
        StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
        StartPathTests.RunUntilShown(Select + "role_list/role_0/Label (name): label \"" + firstRole + "\"");
    }

    // From the city to the role list, and into the city with a second role of the account.
    internal static void SwitchToNewRole(string firstRole, string newRole)
    {
        SwitchRole(firstRole);
        StartPathTests.Do("click " + Select + "Anchor-bottom/Button (Create)");
        StartPathTests.RunUntilShown(Create + "Panel/Anchor-bottom/Input (Name): input \"\"");
        StartPathTests.Do("type " + Create + "Panel/Anchor-bottom/Input (Name) " + newRole);
        StartPathTests.Do("click " + Create + "select_role/select_role_check/Checkbox_1");
        StartPathTests.Do("click " + Create + "Panel/Anchor-bottom/Button (Create)");
        StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_2/name: label \"[00FF00]" + newRole + "\"");
    }

    // The role at that row of the role list, into the city.
    internal static void EnterListedRole(int row, string role)
    {
        StartPathTests.Do("click " + Select + "role_list/role_" + row);
        StartPathTests.Do("click " + Select + "Anchor-bottom/Button (Enter)");
        StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_" + (row + 1) + "/name: label \"[00FF00]" + role + "\"");
    }

    // From the city the player goes back to the role list, makes a second role and plays it, then
    // switches back to the first one, which the city then shows.
    [Fact]
    public void TheSystemMenuSwitchesRolesResetsAStuckPositionAndLogsOut()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("switcher01", "Switcha");
            SwitchToNewRole("Switcha", "Switchb");

            SwitchRole("Switcha");
            Assert.Contains(Select + "role_list/role_1/Label (name): label \"Switchb\"", StartPathTests.Screen());
            EnterListedRole(0, "Switcha");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.Contains("Switchb"));

            // The system menu's reset puts a role that walked away (the joystick pulled down) back
            // on the city's start point, where it came in.
            float[] start = WalkTests.Ground("character 1");
            StartPathTests.Do("press FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base");
            StartPathTests.Do("move 0 -60");
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("release");
            Assert.NotEqual(start, WalkTests.Ground("character 1"));
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
            StartPathTests.RunUntilShown(Menu + "Checkbox4/Label: label \"reborn title\"");
            StartPathTests.Do("click " + Menu + "Checkbox4");
            StartPathTests.RunUntil(() => System.Linq.Enumerable.SequenceEqual(start, WalkTests.Ground("character 1")), "the role on the start point");

            // The settings' log out, confirmed, goes back to the login window, which holds the
            // account, and from there into the game again.
            StartPathTests.LogOutAndIn("switcher01", "Switcha");
        }
        finally
        {
            servers.Stop();
        }
    }
}
