using GameServer;
using Xunit;

// The guild's copies, from the guild window's activities: under its guild level the client refuses
// them; the guild raised to level 3 by a donation, the copies window lists the guild's two copies
// (the second locked until level 5) with the share beaten and the tries left; the first is fought as
// a team, won, and its result shows the damage done and the loot; back in the city the copy shows
// half of it beaten and the try taken, and its ranking the role's damage.
public class GuildCopyTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Panel = Main + "ui_scene_union_ui/Camera/Panel/";
    const string Copies = Main + "ui_scene_union_unionFB/Camera/Anchor/";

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
            StartPathTests.Do("click " + Panel + "Kind/fight_btn");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + activities + "item3");
            StartPathTests.RunUntilShown(Copies + "Dragpanel_item/2401/LockInfo/unlocklevel: label \"Tries left today: [00FFFF]2\"");
            StartPathTests.Do("click " + Copies + "Dragpanel_item/2401/Btn_enter");
            string team = Main + "ui_scene_team_info_teamUI/Camera/Anchor/Panel/";
            StartPathTests.RunUntilShown(team + "funContent/btn_Function/Lab_Btn: label \"TeamUI BtnLabel Start\"");
            StartPathTests.Do("click " + team + "funContent/btn_Function");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            string result = Main + "ui_scene_union_Battle_result/Camera/Anchor/Panel/";
            for (int i = 0; i < 60 && !StartPathTests.Screen().Exists(line => line.StartsWith(result)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            StartPathTests.RunUntilShown(result + "Tipscontents/Label2: label \"Damage done: 360\"");
            Assert.Contains(result + "Rewards/ItemList/1307130003/Label: label \"[FFFFFF]Reinforce Stone x1\"", StartPathTests.Screen());

            // Back in the city, the guild's copy shows the share beaten and the try taken, and its
            // ranking the role's damage.
            StartPathTests.Do("click " + result + "Btn_return");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_") && line.EndsWith("/name: label \"[00FF00]Gilda\"")), "the role in the city");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/guild");
            StartPathTests.RunUntilShown(Panel + "Index/Detail/name_table/name: label \"Wolfbane\"");
            StartPathTests.Do("click " + Panel + "Kind/fight_btn");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + activities + "item3");
            StartPathTests.RunUntilShown(Copies + "Dragpanel_item/2401/Progress Bar/value: label \"50%\"");
            Assert.Contains(Copies + "Dragpanel_item/2401/LockInfo/unlocklevel: label \"Tries left today: [00FFFF]1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Copies + "Dragpanel_item/2401/Btn_attack");
            string rank = Copies + "HonorPanel/Details/offset/1/";
            StartPathTests.RunUntilShown(rank + "name: label \"[FFFF00]Gilda\"");
            Assert.Contains(rank + "attack: label \"[FFFF00]360\"", StartPathTests.Screen());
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
