using System;
using GameServer;
using Xunit;

// The relics tower, from the activity hall: the tower shows the role's floor, its foes and rewards
// and the fights left; three floors are fought and cleared (each clearing shows the floor's rewards
// and the tower opens again on the next floor); the fourth, above the role's level, is refused by
// the client; a reset takes the role back to the first floor for its diamonds, and a sweep climbs
// the floors reached again until it is cancelled; the last fight, lost (killed and not revived),
// fails its clearing and leaves the floor unclimbed.
public class RelicsTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Tower = Main + "ui_scene_relics_ui/Camera/Panel/";
    const string Clearing = Main + "ui_scene_relics_battle_Clearing/Camera/Anchor/Panel/normal/";

    // The floor's fight: its copy entered, its wave killed by the HUD's attack, its clearing shown
    // and left for the city, where the tower opens again.
    static void ClearFloor(string reward)
    {
        StartPathTests.Do("click " + Tower + "btn/fight");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(FightTests.Head + "hp_label: ")), "the battle HUD");
        for (int i = 0; i < 60 && !StartPathTests.Screen().Exists(line => line.StartsWith(Clearing)); i++)
        {
            StartPathTests.Do("click " + FightTests.Skills + "attack/action");
            FightTests.Play(0.3f);
        }
        StartPathTests.RunUntilShown(Clearing + "win/ItemTable/Item_0/Label: label \"" + reward + "\"");
        StartPathTests.Do("click " + Clearing + "ok");
    }

    [Fact]
    public void TheTowersFloorsAreClearedResetAndSwept()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("relics01", "Relia");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_4");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 1\"");
            Assert.Contains(Tower + "info/normal/reward/item_list/item_0/name: label \"[FFFFFF]Small Healing Potion*2\"", StartPathTests.Screen());
            Assert.Contains(Tower + "btn/count/num: label \"4\"", StartPathTests.Screen());

            ClearFloor("[FFFFFF]Small Healing Potion*2");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 2\"");
            ClearFloor("[FFFFFF]Small Healing Potion*3");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 3\"");
            ClearFloor("[FFFFFF]Reinforce Stone*3");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 4\"");

            // The fourth floor opens at level 10: the client refuses the fight.
            StartPathTests.Do("click " + Tower + "btn/fight");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Opens at level 10\"");

            // A reset, for its diamonds, takes the role back to the first floor; a sweep clears the
            // floors reached again, floor by floor, each with its rewards, until it is cancelled.
            StartPathTests.Do("click " + Tower + "btn/reset");
            string relicsDialog = Main + "ui_dialog-Relics_dialogTipUI/Camera/Panel/dialog/";
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + relicsDialog + "btn-ok"), "the reset's dialog");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 1\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            StartPathTests.Do("click " + Tower + "btn/sweep");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK"), "the sweep's dialog");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Tower + "btn/cancel_sweep"), "the sweep going on");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"The sweep has ended.\"");
            // Cancelled on the way, the sweep ended on the third floor, under the fourth reached.
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 3\"");

            // The last fight lost: killed on the third floor and not revived, once the countdown has
            // run out the clearing fails, with no rewards; its ok leads back to the tower, still on
            // the third floor, the fight spent.
            StartPathTests.Do("click " + Tower + "btn/fight");
            StartPathTests.RunUntilShown(Main + "ui_scene_fb_battle_deathCountdownUI/Camera/Anchor/Panel/BtnRevive/Label-ZuanshiNum: label \"10\"");
            StartPathTests.RunUntilShown(Clearing + "fail: sprite img_Lose");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Clearing + "win"));
            StartPathTests.Do("click " + Clearing + "ok");
            StartPathTests.RunUntilShown(Tower + "btn/count/num: label \"0\"");
            Assert.Contains(Tower + "info/normal/title/text: label \"Tower 1:Floor 3\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
