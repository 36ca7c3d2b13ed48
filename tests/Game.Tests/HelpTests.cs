using System;
using GameServer;
using Xunit;

// Help, the activity hall and the ways to grow stronger, opened from the city's buttons.
public class HelpTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    [Fact]
    public void HelpButtonShowsTheTopicsTextFromTheGameData()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("helper01", "Hela");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Vip");
            StartPathTests.RunFor(1f); // the window opens and its Start hooks its buttons
            StartPathTests.Do("click " + Main + "ui_scene_vip_ui/Camera/Panel/help");
            // The VIP topic's row of type_systemremark, its "\t" shown as spaces.
            string topic = Main + "ui_scene_help_ui/Camera/Panel/Anchor/Panel/Label: label \"VIP      Top up diamonds to raise your VIP level and open more privileges.\"";
            StartPathTests.RunUntilShown(topic);
            // Each window closes by its own button, and the help opens again.
            StartPathTests.Do("click " + Main + "ui_scene_help_ui/Camera/Panel/Anchor Top/close");
            StartPathTests.Do("click " + Main + "ui_scene_vip_ui/Camera/Panel/return");
            StartPathTests.RunUntilClosed(Main + "ui_scene_vip_ui/");
            StartPathTests.RunUntilClosed(Main + "ui_scene_help_ui/");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Vip");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_vip_ui/Camera/Panel/help");
            StartPathTests.RunUntilShown(topic);
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void ActivityHallOpensTheChosenEntryAndCloses()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("hall01", "Halla");
            // The hall (which shows no text) closes by its button, and the city's button opens it again.
            string hall = Main + "ui_scene_main_Campaign/Camera/Panel/";
            string relics = hall + "Table/btn_4";
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + hall + "close");
            StartPathTests.RunFor(0.5f);
            Assert.ThrowsAny<Exception>(() => StartPathTests.Do("click " + relics));
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + relics);
            StartPathTests.RunFor(1f);
            // The relics window is open (its help reads the relics topic), and the hall has closed.
            StartPathTests.Do("click " + Main + "ui_scene_relics_ui/Camera/Panel/help");
            StartPathTests.RunUntilShown(Main + "ui_scene_help_ui/Camera/Panel/Anchor/Panel/Label: label \"Relics      Climb the tower floor by floor; each floor cleared gives its reward.\"");
            Assert.ThrowsAny<Exception>(() => StartPathTests.Do("click " + relics));
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void StrongerButtonShowsTheWaysToGrowAndClosesOnTheOneChosen()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("grow01", "Growa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Figth_Val/fight_up_btn");
            string battlePoint = Main + "ui_scene_GrowUp_growUpUI/Camera/Anchor/Panel/Content/label_BattlePoint: label \"Battle Point 238\"";
            StartPathTests.RunUntilShown(battlePoint);
            // It closes by its button, and a second click on the stronger button opens it again.
            StartPathTests.Do("click " + Main + "ui_scene_GrowUp_growUpUI/Camera/Anchor/Panel/close");
            StartPathTests.RunUntilClosed(Main + "ui_scene_GrowUp_growUpUI/");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Figth_Val/fight_up_btn");
            StartPathTests.RunUntilShown(battlePoint);

            // The forge opens in place of the ways to grow, and the role window opens after it.
            StartPathTests.Do("click " + Main + "ui_scene_GrowUp_growUpUI/Camera/Anchor/Panel/funContent/btnTable/forge");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Contains(battlePoint), "the forge instead of the ways to grow");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_forge_ui/Camera/Anchor/Panel/left/equip_btn");
            StartPathTests.RunUntilShown(Main + "ui_scene_forge_ui/Camera/Anchor/Panel/optEquip/Panel/grid/0/name: label \"[FFFFFF]Oak Wand\"");
            // The gold's quick buy, opened after the ways to grow went, stays open.
            string quickBuy = Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox/Label: label \"1.Forest Edge\"";
            StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
            StartPathTests.RunUntilShown(quickBuy);
            StartPathTests.RunFor(2f);
            Assert.Contains(quickBuy, StartPathTests.Screen());
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Main + "ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel property/Panel/first/name: label \"Growa\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
