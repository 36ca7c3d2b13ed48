using GameServer;
using Xunit;

// The elite and devil copies, from the activity hall: the elite window lists the server's copies
// with the tries left today (a copy under the role's level locked); a devil copy under the role's
// level is refused by the client; an elite copy is entered, its scene loads with the battle HUD, and
// its try is taken.
public class EliteTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Hall = Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template";
    const string Elite = Main + "ui_scene_chooseFB_elite/Camera/Anchor/Panel/";
    const string Devil = Main + "ui_scene_chooseFB_Prince/Camera/Anchor/";

    [Fact]
    public void AnEliteCopyIsEnteredWithItsTriesAndALockedDevilCopyIsRefused()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("elite01", "Elia");
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_2");
            StartPathTests.RunUntilShown(Devil + "Body/Panel/page_1402/template/FBDetail/today: label \"Opens at level 15\"");
            Assert.Contains(Devil + "Body/Panel/page_1401/template/FBDetail/today: label \"Tries left today: 2\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Devil + "Body/Panel/page_1402/template/FBDetail/1402");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"dungeon ret 2\"");
            StartPathTests.Do("click " + Devil + "close");
            StartPathTests.RunUntilClosed(Devil);

            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_1");
            StartPathTests.RunUntilShown(Elite + "FBDetail/today: label \"Tries left today: 3\"");
            Assert.Contains(Elite + "AllElite/Grid/1301/name: label \"Forest Edge (Elite)\"", StartPathTests.Screen());
            Assert.Contains(Elite + "AllElite/Grid/1302/state: label \"elite unlock 0\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Elite + "FBReward/enter_btn");
            string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
            StartPathTests.RunUntilShown(head + "hp_label: label \"380/380\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Elite) || line.StartsWith(head + "ResUI/"));
        }
        finally
        {
            servers.Stop();
        }
    }
}
