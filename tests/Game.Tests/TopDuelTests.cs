using GameServer;
using Xunit;

// The top duel, from the activity hall: the role's duel level and record, the rewards of its
// level, a search cancelled before it finds anyone, a search that finds the other role of the
// area, the duel ranking, and duels bought for diamonds.
public class TopDuelTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Duel = Main + "ui_scene_kessen_ui/Camera/Anchor/Center Panel/";
    const string Control = Duel + "TopfightControl/";

    [Fact]
    public void TheDuelWindowSearchesCancelsFindsRanksAndBuysDuels()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("duel01", "Duela");
            RankTests.SwitchToNewRole("Duela", "Duelb");
            StartPathTests.Do("click " + FightTests.Hud + "RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_5");
            // A new role stands on the lowest level, 25, with no stars; its level's reward shows.
            StartPathTests.RunUntilShown(Control + "Left_info/Person_info/tabel/Level/Label_value: label \"topfight re25sult 12\"");
            StartPathTests.RunUntilShown(Duel + "reward/RewardCommon/RewardTable/Reward1/Label_1: label \"1000\"");

            // Cancelled at once, the search finds no one.
            StartPathTests.Do("click " + Control + "Button_military/Button/Start_Button");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Mater_time/Label_Time1: label ")), "the search's time");
            StartPathTests.Do("click " + Control + "Button_military/Button/Sbolish_Button");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Mater_time/")), "the search stopped");
            System.Threading.Thread.Sleep(2500);
            StartPathTests.RunFor(1f);
            Assert.Contains(Control + "Right_info/Person_info/tabel/Role_info/Label_name: label \"???\"", StartPathTests.Screen());

            // Searched again, it finds the first role.
            StartPathTests.Do("click " + Control + "Button_military/Button/Start_Button");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Right_info/Person_info/tabel/Role_info/Label_name: label ") && line.Contains(" Duela ")), "the opponent found");

            StartPathTests.Do("click " + Control + "rankbtn");
            string list = Duel + "rankList/Panel/Anchor/Panel-Content/rankList/";
            StartPathTests.RunUntilShown(list + "list1/L_roleName: label \"[FFA200]Duela\"");
            StartPathTests.RunUntilShown(list + "list2/L_roleName: label \"[FFA200]Duelb\"");
            StartPathTests.Do("click " + Duel + "rankList/Panel/Anchor/btn-close");

            StartPathTests.Do("click " + Control + "Button_Buy");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"topfight result 4\"");
            StartPathTests.Do("click " + Main + "ui_scene_kessen_ui/Camera/Anchor/btn_close");
            StartPathTests.RunUntilClosed(Main + "ui_scene_kessen_ui/");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"970\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
