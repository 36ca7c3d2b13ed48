using GameServer;
using Xunit;

// The hall menu's achievement button opens the achievement window on its level tab, with each
// achievement's progress as the server counts it; the complete one's reward is claimed there. A
// level reached moves the open window's progress and completes the level's achievement.
// Its other tabs show the other kinds, and it closes by its button.
public class AchievementTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_achievement_ui/Camera/Panel/achievement/Anchor/";
    const string Table = Window + "LevelAchievement/table/";
    const string Task = "FTSceneManager/FTSceneMain/ui_scene_task_ui/Camera/Panel Right/Group/Btn/";

    // A tab clicked shows the line; its fill ends a frame after its last item (a click before
    // that is ignored).
    static void Tab(string tab, string line)
    {
        StartPathTests.Do("click " + Window + tab);
        StartPathTests.RunUntilShown(Window + line);
        StartPathTests.RunFor(0.1f);
    }

    [Fact]
    public void TheCompleteAchievementsRewardIsClaimedThroughTheServer()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("achiever01", "Achieva");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/achievement");
            // A level 1 role has reached 'First Steps' (its reward of 10 waits) and is at 10% of 'Seasoned'.
            StartPathTests.RunUntilShown(Table + "item2/info/progress_bar/proportion: label \"10%\"");
            Assert.Contains(Table + "item1/info/picname: label \"First Steps\"", StartPathTests.Screen());
            Assert.Contains(Table + "item1/info/goodsinfo: label \"10\"", StartPathTests.Screen());
            Assert.Contains(Window + "Achieve_Level/showcount/count: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Window + "Progress Bar/progressvalue: label \"0/70\"", StartPathTests.Screen());

            // The claim: the server pays the 10 diamonds, the achievement shows as claimed.
            StartPathTests.Do("click " + Table + "item1/info/button_reward");
            StartPathTests.RunUntilShown(Table + "item1/info/State: label \"Achievement_Btn 3\"");
            StartPathTests.RunUntilShown(Window + "Progress Bar/progressvalue: label \"10/70\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"1,010\"", StartPathTests.Screen());
            Assert.DoesNotContain(Table + "item1/info/goodsinfo: label \"10\"", StartPathTests.Screen());
            Assert.DoesNotContain(Window + "Achieve_Level/showcount/count: label \"1\"", StartPathTests.Screen());

            // The first quest, handed in, brings the role to level 2, which the open window shows:
            // 'Seasoned' at 20%, 'Risen' (level 2) complete with its reward waiting.
            StoryTests.Accept("The Captain's Call");
            StartPathTests.RunUntilShown(Task + "Button_Auto/Label: label \"task complete\"");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/taskQuick/taskList/taskPanel/allTask/1/name: label \"[1EFF00]The Captain's Call\""); // the server's finish
            StartPathTests.Do("click " + Task + "Button_Auto");
            StartPathTests.RunUntilShown(Table + "item2/info/progress_bar/proportion: label \"20%\"");
            StartPathTests.RunUntilShown(Table + "item6/info/button_reward/Label: label \"Achievement_Btn 4\"");
            Assert.Contains(Window + "Achieve_Level/showcount/count: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Window + "rewardcount: label \"Achievement 5 ( 2/3 )\"", StartPathTests.Screen());

            // Each tab shows its own kind of achievement; the window closes by its button.
            Tab("Achieve_normal", "NormalAchievement/table/item3/info/picname: label \"Friendly\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Table) || line == Window + "Achieve_Level: checkbox on");
            Tab("Achieve_pve", "FightAchievement/table/item4/info/picname: label \"Wolf Hunter\"");
            Tab("Achieve_pvp", "DangerAchievement/table/item5/info/picname: label \"Challenger\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.Contains("/NormalAchievement/") || line.Contains("/FightAchievement/"));
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_achievement_ui/Camera/Panel/Panelbg/bk/close");
            StartPathTests.RunUntilClosed("FTSceneManager/FTSceneMain/ui_scene_achievement_ui/");
        }
        finally
        {
            servers.Stop();
        }
    }
}
