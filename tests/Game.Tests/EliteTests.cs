using GameServer;
using Xunit;

// The elite and devil copies, from the activity hall: the devil window lists the server's copies
// with the tries left today, and one above the role's level is refused by the client; the elite
// window lists its copies (one above the role's level locked); an elite copy is entered into its
// scene with the battle HUD, its wolf and scout are killed, its result and account show, and back in
// the city the window shows the try taken and the role's win as the copy's record.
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

            // The wolf and the scout killed, the copy's result and its account; back in the city
            // the window shows the try taken and the role's win as the copy's record.
            FightTests.WinCopy();
            string cards = Main + "ui_scene_fbcardnew_OpenPlateNew/Camera/Panel/";
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + FightTests.Account + "AnchorBottomRight/GoOnUI"), "the result's end");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + cards + "Cards/ButtonCard_1"), "the cards dealt");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + cards + "background/Button/ButtonReturnCity"), "the way back");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,060\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]Elia\"")), "the role in the city");
            StartPathTests.Do("click " + Hall);
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_1");
            StartPathTests.RunUntilShown(Elite + "FBDetail/today: label \"Tries left today: 2\"");
            Assert.Contains(Elite + "FBDetail/record/name: label \"Elia\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Elite + "close");
            StartPathTests.RunUntilClosed(Elite);
        }
        finally
        {
            servers.Stop();
        }
    }
}
