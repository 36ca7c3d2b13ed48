using GameServer;
using Xunit;

// Story dialogue: the city's scene text holds a trigger on the second quest under way, which plays
// its dialogue when the role takes the quest up and when it comes into the city with it; each line
// shows in the story window and a click goes on to the next, and after the last the window closes
// and the city's interface is back.
public class StoryTests
{
    const string Row = "FTSceneManager/FTSceneMain/ui/Camera/taskQuick/taskList/taskPanel/allTask/1";
    const string Task = "FTSceneManager/FTSceneMain/ui_scene_task_ui/Camera/Panel Right/Group/Btn/";
    const string Story = "FTSceneManager/FTSceneMain/ui_story_dialoge_ui_middleblack";

    // The tracker's quest, taken up in the quest window.
    public static void Accept(string quest)
    {
        StartPathTests.RunUntilShown(Row + "/name: label \"[FF0000]" + quest + "\"");
        StartPathTests.Do("click " + Row);
        StartPathTests.RunUntilShown(Task + "Button_Auto/Label: label \"task sendnow\"");
        StartPathTests.Do("click " + Task + "Button_accept");
    }

    // The wolves' story, a click a line, up to the window's close.
    public static void WatchStory()
    {
        string line = Story + "/Camera/Panel_Middle/Anchor/Background/Label: label ";
        StartPathTests.RunUntilShown(line + "\"story_wolves_1\"");
        StartPathTests.RunFor(1f); // the line types out
        StartPathTests.Do("click " + Story);
        StartPathTests.RunUntilShown(line + "\"story_wolves_2\"");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Story);
        StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(shown => shown.StartsWith(Story)), "the story window closed");
    }

    [Fact]
    public void TheSceneTriggerPlaysItsLinesOneAClick()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("teller01", "Tella");
            Accept("The Captain's Call");
            StartPathTests.RunUntilShown(Task + "Button_Auto/Label: label \"task complete\"");
            StartPathTests.RunUntilShown(Row + "/name: label \"[1EFF00]The Captain's Call\""); // the server's finish: the window marks any quest ready on the accept's result alone
            StartPathTests.Do("click " + Task + "Button_Auto");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,100\"");
            Accept("Wolves at the Gate");
            WatchStory();

            RankTests.SwitchRole("Tella");
            StartPathTests.Do("click FTSceneManager/FTSceneLoginRole/ui_scene_login_select_role_ui/Camera/Panel/Anchor-bottom/Button (Enter)");
            WatchStory();
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Level/Label: label \"2\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
