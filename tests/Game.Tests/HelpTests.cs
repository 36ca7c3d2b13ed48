using GameServer;
using UnityEngine;
using UnityPlayer;
using Xunit;

// Help, the activity hall and the growing-up hints, opened from the city's buttons.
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
            StartPathTests.RunUntil(() => Player.Find(Main + "ui_scene_vip_ui/Camera/Panel/help") != null, "the VIP window");
            FrameLoop.Frame(); // the window's Start hooks its buttons
            StartPathTests.Do("click " + Main + "ui_scene_vip_ui/Camera/Panel/help");
            // The VIP topic's row of type_systemremark, its "\t" shown as spaces.
            StartPathTests.RunUntilShown(Main + "ui_scene_help_ui/Camera/Panel/Anchor/Panel/Label: label \"VIP      Top up diamonds to raise your VIP level and open more privileges.\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void ActivityHallShowsItsUnlockedEntriesAndClosesOnTheOneChosen()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("hall01", "Halla");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            string relics = Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_4";
            StartPathTests.RunUntil(() => Player.Find(relics + "/lockUI") != null, "the activity hall");
            FrameLoop.Frame(); // the window's Start listens for a chosen entry
            // The server has unlocked the relics: its entry shows no lock.
            Assert.False(Player.Find(relics + "/lockUI").activeSelf);

            StartPathTests.Do("click " + relics);
            StartPathTests.RunUntil(() => Player.Find(Main + "ui_scene_relics_ui") != null && Player.Find(Main + "ui_scene_main_Campaign") == null, "the relics window instead of the hall");
        }
        finally
        {
            servers.Stop();
        }
    }
}
