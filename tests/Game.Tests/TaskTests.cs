using GameServer;
using Xunit;

// Quests, as the player meets them: the server gives the new role its first quest, the city's
// tracker shows it and opens the quest window on it, the player accepts it there and hands it in;
// the next quest, taken, shows under way, and a Forest Wolf killed in a copy counts for it; five
// finish it, and handed in, the last quest leaves the tracker.
public class TaskTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/";
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_task_ui/Camera/";

    // The tracker's finish effect, loaded under it when a quest is handed in.
    static bool FinishEffectShown()
    {
        object quick = StartPathTests.EngineCall("UnityEngine.FrameLoop", "Find", City + "taskQuick");
        foreach (object child in (System.Collections.IEnumerable)quick.GetType().GetProperty("transform").GetValue(quick))
            if ((string)child.GetType().GetProperty("name").GetValue(child) == "renwu_wenzi/renwu_wenzi")
                return true;
        return false;
    }

    [Fact]
    public void TheNewRolesQuestShowsAndIsAcceptedAndHandedIn()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("quester01", "Questa");
            string row = City + "taskQuick/taskList/taskPanel/allTask/1";
            StartPathTests.RunUntilShown(row + "/name: label \"[FF0000]The Captain's Call\"");

            // The tracker's quest not yet accepted opens the quest window on it.
            StartPathTests.Do("click " + row);
            StartPathTests.RunUntilShown(Window + "Panel Left/Anchor/Options/Page/Panel Blue/Panel Clip/Grid/lv001task_1/Checkbox/name: label \"The Captain's Call\"");
            Assert.Contains(Window + "Panel Right/Group/Panel Clip/descripe: label \"Captain Aldric waits for you at the town gate.\"", StartPathTests.Screen());
            Assert.Contains(Window + "Panel Right/Group/Panel Clip/Table/reward1/gold/Label: label \" x 100\"", StartPathTests.Screen());

            // Accepted, the talk quest has nothing left to do: it is ready to hand in.
            StartPathTests.Do("click " + Window + "Panel Right/Group/Btn/Button_accept");
            StartPathTests.RunUntilShown(Window + "Panel Right/Group/Btn/Button_Auto/Label: label \"task complete\"");
            StartPathTests.RunUntilShown(row + "/name: label \"[1EFF00]The Captain's Call\""); // the server's finish: the window marks any quest ready on the accept's result alone

            // Handed in: its money reaches the role and the next quest takes its place.
            StartPathTests.Do("click " + Window + "Panel Right/Group/Btn/Button_Auto");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,100\"");
            StartPathTests.RunUntil(FinishEffectShown, "the tracker's finish effect");
            StartPathTests.RunUntilShown(row + "/name: label \"[FF0000]Wolves at the Gate\"");

            // The next quest: its go-now before accepting sends the client's note of the click, which
            // the server takes. Taken, the hunt is under way (its goal, no wolf yet) once its story
            // has played (StoryTests), not finished.
            StartPathTests.RunUntilShown(Window + "Panel Right/Group/Panel Clip/descripe: label \"Wolves from the forest attack travellers at the gate.\"");
            Assert.Equal("[logic] request GM_TASK_GUIDE_LOG", StartPathTests.LoggedRequest("GM_TASK_GUIDE_LOG",
                () => StartPathTests.Do("click " + Window + "Panel Right/Group/Btn/Button_Auto")));
            StartPathTests.Do("click " + Window + "Panel Right/Group/Btn/Button_accept");
            StoryTests.WatchStory();
            StartPathTests.RunUntilShown(Window + "Panel Right/Group/Panel Clip/descripe: label \"Drive off the Forest Wolves.\"");
            Assert.Contains(Window + "Panel Right/Group/Btn/Button_Auto/Label: label \"task sendnow\"", StartPathTests.Screen());
            Assert.Contains(Window + "Panel Right/Group/Panel Clip/conditionText: label \"[ff0000]Forest Wolf  0/5\"", StartPathTests.Screen());

            // Copy 1101's wave holds a Forest Wolf: won (by the level-2 role), the hunt counts it,
            // which the tracker shows back in the city once the story has played again.
            StartPathTests.Do("click " + Window + "Panel Right/Button_Return");
            FightTests.WinCopyAndLeave("430/430");
            StoryTests.WatchStory();
            StartPathTests.RunUntilShown(row + "/detail: label \"[FFFFFF]Forest Wolf  1/5\"");

            // Four wins more finish the hunt, the last quest.
            for (int wolves = 2; wolves <= 5; wolves++)
            {
                FightTests.WinCopyAndLeave("430/430");
                if (wolves < 5)
                    StoryTests.WatchStory();
            }
            StartPathTests.RunUntilShown(row + "/detail: label \"[1EFF00]Forest Wolf  5/5\"");
            // Back in the city, the tracker's task button opens the quest window, whose hand-in
            // empties the tracker.
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]Questa\"")), "the role in the city");
            StartPathTests.Do("click " + City + "taskQuick/task_btn");
            StartPathTests.RunUntilShown(Window + "Panel Right/Group/Btn/Button_Auto/Label: label \"task complete\"");
            StartPathTests.Do("click " + Window + "Panel Right/Group/Btn/Button_Auto");
            StartPathTests.RunUntilClosed(row + "/");
        }
        finally
        {
            servers.Stop();
        }
    }
}
