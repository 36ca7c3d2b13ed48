using GameServer;
using Xunit;

// The main menu's rise button gets its red mark from the server's rise data when the menu opens:
// not while the role falls short of the next level's demand (experience), and once a quest handed
// in has brought it there.
public class RiseTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Mark = Menu + "UI/Grid/rise/icon: sprite red_point";
    const string Quests = "FTSceneManager/FTSceneMain/ui_scene_task_ui/Camera/Panel Right/Group/Btn/";

    [Fact]
    public void TheRiseMarkShowsOnceTheRoleMeetsTheNextLevelsDemand()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("riser01", "Risa");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.RunFor(1f);
            Assert.DoesNotContain(Mark, StartPathTests.Screen());

            // The first quest's 50 experience meets the first rise's demand.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/taskQuick/taskList/taskPanel/allTask/1");
            StartPathTests.RunUntilShown(Quests + "Button_Auto/Label: label \"task sendnow\"");
            StartPathTests.Do("click " + Quests + "Button_accept");
            StartPathTests.RunUntilShown(Quests + "Button_Auto/Label: label \"task complete\"");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/taskQuick/taskList/taskPanel/allTask/1/name: label \"[1EFF00]The Captain's Call\""); // the server's finish: the window marks any quest ready on the accept's result alone
            StartPathTests.Do("click " + Quests + "Button_Auto");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,100\"");

            StartPathTests.Do("click " + Menu + "ui_btnClose");
            StartPathTests.RunFor(1f); // the menu shrinks away before it opens again
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.RunUntilShown(Mark);
        }
        finally
        {
            servers.Stop();
        }
    }
}
