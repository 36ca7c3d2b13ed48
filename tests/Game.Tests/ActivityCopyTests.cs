using GameServer;
using Xunit;

// The goblin and trap activity copies, from the activity hall: the difficulty chooser refuses a
// difficulty above the role's level; the one it may play is entered into the copy's scene with the
// battle HUD.
public class ActivityCopyTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Chooser = Main + "ui_scene_activefb_choose_fb/Camera/Panel/";

    [Fact]
    public void TheGoblinCopyIsEnteredAtTheDifficultyTheRoleMayPlay()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            servers.Settings.newRoleLevel = 20;
            StartPathTests.EnterCity("goblin01", "Gobby");
            StartPathTests.CloseNotice();
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_8");
            StartPathTests.RunUntilShown(Chooser + "Table/btn_2/level: label \"Opens at level 40\"");
            StartPathTests.Do("click " + Chooser + "Table/btn_2");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Opens at level 40\"");
            StartPathTests.Do("click " + Chooser + "Table/btn_1");
            StartPathTests.Do("click " + Chooser + "login");
            string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(head + "hp_label: ")), "the battle HUD");
        }
        finally
        {
            servers.Stop();
        }
    }
}
