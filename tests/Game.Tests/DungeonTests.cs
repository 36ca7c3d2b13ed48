using GameServer;
using Xunit;

// A story dungeon, reached as the client offers it: the gold's "not enough" dialog lists the ways to
// get gold (type_objectguid), whose "Forest Edge" opens the dungeon chooser on chapter 1's copies;
// the first copy is chosen, its difficulty panel shows its game.db remark, and the player enters it
// through the server (PVE battle request, dungeon login) into the copy's scene and its battle HUD.
public class DungeonTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Chooser = Main + "ui_scene_chooseFB_ui/Camera/";

    // The dungeon chooser from the city, by the gold's "not enough" dialog and its way to Forest Edge.
    public static void OpenChooser()
    {
        StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
        string way = Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox";
        StartPathTests.RunUntilShown(way + "/Label: label \"1.Forest Edge\"");
        StartPathTests.Do("click " + way);
    }

    // Enters the chosen copy from its difficulty panel; the battle HUD's head then shows. Its path.
    public static string EnterFB()
    {
        StartPathTests.Do("click " + Chooser + "ChooseDiff/btnsTable/EnterFB");
        string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
        StartPathTests.RunUntilShown(head + "hp_label: label \"380/380\"");
        return head;
    }

    // From the city into Forest Edge, its battle HUD shown.
    public static void EnterForestEdge()
    {
        OpenChooser();
        StartPathTests.RunUntilShown(Chooser + "ChooseChapter/offset/Panel/Table/1101/name: label \"Forest Edge\"");
        StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/Panel/Table/1101");
        StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/enter_btn");
        EnterFB();
    }

    [Fact]
    public void TheFirstCopyOfTheChapterIsChosenAndEntered()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("diver01", "Diva");
            OpenChooser();

            // The chapter's copies, by the server's chapter info, with the role's stars.
            StartPathTests.RunUntilShown(Chooser + "ChooseChapter/offset/Panel/Table/1101/name: label \"Forest Edge\"");
            Assert.Contains(Chooser + "ChooseChapter/offset/Panel/Table/1102/name: label \"Wolf Den\"", StartPathTests.Screen());
            Assert.Contains(Chooser + "ChooseChapter/offset/Panel/Table/1103/name: label \"Ruined Watchtower\"", StartPathTests.Screen());
            Assert.Contains(Chooser + "ChooseChapter/offset/title: label \"The Dark Forest\"", StartPathTests.Screen());
            Assert.Contains(Chooser + "Body/Anchor_TopLeft/offset/Star/Label: label \"0/495\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/Panel/Table/1101");
            StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/enter_btn");
            StartPathTests.RunUntilShown(Chooser + "ChooseDiff/Title: label \"Forest Edge\"");
            Assert.Contains(Chooser + "ChooseDiff/Label_TipDes: label \"Wolves roam the edge of the forest.\"", StartPathTests.Screen());

            // The server lets the role in; the copy's scene takes the city's place, with the battle HUD
            // (its head shows the role's health from the server and its level) instead of the city's (gold, diamonds).
            string head = EnterFB();
            Assert.Contains(head + "Level/Label: label \"1\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Chooser) || line.StartsWith(head + "ResUI/"));
        }
        finally
        {
            servers.Stop();
        }
    }
}
