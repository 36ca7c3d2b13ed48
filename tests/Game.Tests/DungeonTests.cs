using System;
using GameServer;
using Xunit;

// A story dungeon: the gold's ways to get it lead to the dungeon chooser, which shows chapter 1's
// copies; the first is entered through the server.
public class DungeonTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    [Fact]
    public void TheFirstCopyOfTheChapterIsChosenAndEntered()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("diver01", "Diva");
            StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
            StartPathTests.RunUntilShown(Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox/Label: label \"1.Forest Edge\"");
            StartPathTests.Do("click " + Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox");
            StartPathTests.RunUntilShown(Main + "ui_scene_chooseFB_ui/Camera/ChooseChapter/offset/Panel/Table/1101/name: label \"Forest Edge\"");
            StartPathTests.Do("click " + Main + "ui_scene_chooseFB_ui/Camera/ChooseChapter/offset/Panel/Table/1101");
            StartPathTests.Do("click " + Main + "ui_scene_chooseFB_ui/Camera/ChooseChapter/offset/enter_btn");
            StartPathTests.RunUntilShown(Main + "ui_scene_chooseFB_ui/Camera/ChooseDiff/Title: label \"Forest Edge\"");
            StartPathTests.Do("click " + Main + "ui_scene_chooseFB_ui/Camera/ChooseDiff/btnsTable/EnterFB");
            StartPathTests.RunFor(3f);
            foreach (string line in StartPathTests.Screen()) Console.WriteLine("SCREEN " + line);
        }
        finally
        {
            servers.Stop();
        }
    }
}
