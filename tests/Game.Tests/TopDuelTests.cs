using GameServer;
using Xunit;

// The top duel, from the activity hall: the role's duel level and record and the rewards of its
// level; a search cancelled, after which another role searching finds no one; a second search that
// matches the two, who fight the duel on the duel's battle server: the winner gains a star, both
// records change, and each is back in the city; the duel ranking, and duels bought for diamonds.
public class TopDuelTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Duel = Main + "ui_scene_kessen_ui/Camera/Anchor/Center Panel/";
    const string Control = Duel + "TopfightControl/";
    const string Foe = Main + "ui/Camera/Panel/Anchor TopRight/hero/";
    const string Result = Main + "ui_scene_kessen_result_ui/Camera/Anchor/Panel/";
    const string Record = Main + "ui_scene_kessen_dialog_ui/Camera/Panel/Anchor/center_Panel/";
    const string Stats = Record + "Right_info/Roleinfo/Statistics_militer/";

    static void OpenDuel()
    {
        StartPathTests.Do("click " + FightTests.Hud + "RightTop_AnChor/Grid/2_template");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_5");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Left_info/Person_info/tabel/Level/Label_value: ")), "the duel window");
    }

    static void Search()
    {
        StartPathTests.Do("click " + Control + "Button_military/Button/Start_Button");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Mater_time/Label_Time1: label ")), "the search's time");
    }

    // The duel found: the foe's name in the window, then its role in the duel's scene.
    static void EnterDuel(string foe)
    {
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Right_info/Person_info/tabel/Role_info/Label_name: label ") && line.Contains(" " + foe + " ")), "the opponent found");
        StartPathTests.RunUntilShown(Foe + "name: label \"" + foe + "\"");
        StartPathTests.RunUntilShown(Foe + "blood/Label: label \"380/380\"");
    }

    // The duel's record: its level and stars (sprite 23 won, 24 not), the win rate; back to the city.
    static void LeaveDuel(string rate, params string[] stars)
    {
        StartPathTests.RunUntilShown(Stats + "winRate/Labe0: label \"" + rate + "\"");
        Assert.Contains(Stats + "RankLevel/Label_RankLevel: label \"DuelWar Rank1 1\"", StartPathTests.Screen());
        Assert.Equal(stars, StartPathTests.Screen().FindAll(line => line.StartsWith(Stats + "StarNuml/imgStar(Clone): ")).ConvertAll(line => line.Substring(line.LastIndexOf(' ') + 1)).ToArray());
        StartPathTests.Do("click " + Record + "btn_return");
        StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,000\"");
        StartPathTests.RunFor(3f); // the city's scene loads behind its head
    }

    [Fact]
    public void TwoRolesAreMatchedAndFightTheDuelWhoseWinnerGainsAStar()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("duel01", "Duela");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("duel02", "Duelb");
            OpenDuel();
            // A new role stands on the lowest level, 25, with no stars; its level's reward shows.
            StartPathTests.RunUntilShown(Control + "Left_info/Person_info/tabel/Level/Label_value: label \"topfight re25sult 12\"");
            StartPathTests.RunUntilShown(Duel + "reward/RewardCommon/RewardTable/Reward1/Label_1: label \"1000\"");
            // A search cancelled: the other role's search, alone, finds no one.
            Search();
            StartPathTests.Do("click " + Control + "Button_military/Button/Sbolish_Button");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Control + "Mater_time/")), "the search stopped");
            StartPathTests.SwitchPlayer();
            OpenDuel();
            Search();
            StartPathTests.RunFor(1f);
            Assert.Contains(Control + "Right_info/Person_info/tabel/Role_info/Label_name: label \"???\"", StartPathTests.Screen());

            // Searched again, the two are matched; each enters the duel's scene, the foe before it.
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("click " + Control + "Button_military/Button/Start_Button");
            EnterDuel("Duela");
            StartPathTests.SwitchPlayer();
            EnterDuel("Duelb");

            // The second walks up to the first and beats it with the HUD's attack; it rises a star.
            StartPathTests.SwitchPlayer();
            const string Stick = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base";
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 60");
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("release");
            for (int i = 0; i < 80 && !StartPathTests.Screen().Exists(line => line.StartsWith(Result)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            Assert.Contains(Foe + "blood/Label: label \"0/380\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(Result + "StarsUI3/Star1: sprite 26");
            Assert.Contains(Result + "Base/ImgL: sprite count_2", StartPathTests.Screen());
            Assert.Contains(Result + "Base/ImgR: sprite count_5", StartPathTests.Screen());
            LeaveDuel("100%", "23", "24", "24");

            // The first has fallen in its own duel: its loss, with no star to lose.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"0/380\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Result)), "the result");
            LeaveDuel("0%", "24", "24", "24");

            OpenDuel();
            StartPathTests.RunUntilShown(Control + "Left_info/Person_info/tabel/Military/Label_value: label \"topfight res1ult 14\"");
            StartPathTests.Do("click " + Control + "rankbtn");
            string list = Duel + "rankList/Panel/Anchor/Panel-Content/rankList/";
            StartPathTests.RunUntilShown(list + "list1/L_roleName: label \"[FFA200]Duelb\"");
            StartPathTests.RunUntilShown(list + "list2/L_roleName: label \"[FFA200]Duela\"");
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
