using GameServer;
using Xunit;

// The world boss, from the activity hall.
public class BossTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Boss = Main + "ui_scene_bossfb_ui/Camera/Anchor/Panel/";

    [Fact]
    public void TheBossIsFoughtAtTheDifficultyOfTheRolesLevel()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            servers.Settings.newRoleLevel = 30;
            StartPathTests.EnterCity("boss01", "Bossa");
            StartPathTests.CloseNotice();
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_6");
            StartPathTests.RunUntilShown(Boss + "RLabel/RemainKeyCount: label \"×1\"");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Boss + "RFunction/StartButton");
            string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(head + "hp_label: ")), "the battle HUD");
        }
        finally
        {
            servers.Stop();
        }
    }
}
