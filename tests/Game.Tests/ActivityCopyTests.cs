using GameServer;
using Xunit;

// The goblin and trap activity copies, from the activity hall (a role of level 20, the first
// difficulty's, by the test's server settings): the difficulty chooser refuses a difficulty above
// the role's level; the one it may play is entered into the copy's scene with the battle HUD; its
// goblin killed, the result window shows the win's badge and the goods the server gave for the
// difficulty, which the bag holds back in the city.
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

            // The HUD's attack kills the copy's goblin; the result window shows the win's badge and
            // what the server gave.
            string account = Main + "ui_scene_activefb_choosefb_account/Camera/Anchor/Panel/Win_scene/TowWin/";
            for (int i = 0; i < 60 && !StartPathTests.Screen().Exists(line => line.StartsWith(account)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            StartPathTests.RunUntilShown(account + "panel/Drag_panel/Page/0/Label: label \"2Reinforce Stone\"");
            Assert.Contains(account + "panel/Drag_panel/Page/1/Label: label \"1Small Healing Potion\"", StartPathTests.Screen());
            Assert.Contains(account + "winorlose/sprite_result: sprite label_ZDJG_1", StartPathTests.Screen());

            // Its OK goes back to the city, where the stones are in the bag.
            StartPathTests.Do("click " + account + "Button/ImageButtonok");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]Gobby\"")), "the role in the city");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/bag");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Main + "ui_scene_role_info_Package/Panel bag_goods/Panel button_row/Checkbox consum"), "the bag's consumables");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Main + "ui_scene_role_info_Package/") && line.EndsWith("/ico: texture 1307130003")), "the stones in the bag");
        }
        finally
        {
            servers.Stop();
        }
    }
}
