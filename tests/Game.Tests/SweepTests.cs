using GameServer;
using Xunit;

// Copy 1101, won with three stars, is swept from the chooser: the hard difficulty, not won, is
// refused by the client; the normal one, swept twice (the count set by the arrows), for want of
// sweep scrolls costs diamonds and stamina, and its rewards are listed and paid. The experience of
// two wins raises the role to level 2, and the sweeps' adds to it.
public class SweepTests
{
    const string Chooser = FightTests.Main + "ui_scene_chooseFB_ui/Camera/";
    const string Result = Chooser + "ClearFBUI/mopupResult/offset/Body/";

    [Fact]
    public void ACopyWonWithThreeStarsIsSweptForStaminaAndDiamonds()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("sweeper01", "Swea");
            FightTests.WinCopyAndReturn();

            // The second win's 60 experience makes the role's 120, past the 100 where level 1 ends
            // (type_playerupgrade's totalexp), which the server tells as the client's level-up. The
            // bar is the client's share: the experience less the last level's totalexp (100), of
            // the 250 that level 2 asks.
            FightTests.WinCopyAndLeave("380/380");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Level/Label: label \"2\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 8%\"");
            FightTests.OpenCopy();

            // Sweeping hard needs six stars.
            StartPathTests.Do("click " + Chooser + "ChooseDiff/offset/Kind/btn_2");
            StartPathTests.Do("click " + Chooser + "ChooseDiff/btnsTable/ClearFB");
            StartPathTests.RunUntilShown(FightTests.Main + "PromptMessage: label \"dungeon mopup diff 0\"");

            // Normal: two sweeps (the arrows raise and lower the count) for 10 stamina each, and 10
            // diamonds for each scroll the bag lacks.
            StartPathTests.Do("click " + Chooser + "ChooseDiff/offset/Kind/btn_1");
            StartPathTests.Do("click " + Chooser + "ChooseDiff/btnsTable/ClearFB");
            StartPathTests.RunUntilShown(Chooser + "ClearFBUI/mopup/chooseNum/tired/num: label \"10\"");
            StartPathTests.Do("click " + Chooser + "ClearFBUI/mopup/chooseNum/left");
            StartPathTests.Do("click " + Chooser + "ClearFBUI/mopup/chooseNum/left");
            StartPathTests.Do("click " + Chooser + "ClearFBUI/mopup/chooseNum/right");
            StartPathTests.RunUntilShown(Chooser + "ClearFBUI/mopup/chooseNum/tired/num: label \"20\"");
            StartPathTests.Do("click " + Chooser + "ClearFBUI/mopup/start_btn");
            string dialog = FightTests.Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
            StartPathTests.RunUntilShown(dialog + "Label text: label \"dungeon mopup 0\"");
            StartPathTests.Do("click " + dialog + "btnOK");

            // The wave's exp and gold twice, the mage's wand each time, the stamina left.
            StartPathTests.RunUntilShown(Result + "exp/num: label \"120\"");
            Assert.Contains(Result + "gold/num: label \"120\"", StartPathTests.Screen());
            Assert.Contains(Result + "Panel/table/1/name: label \"Oak Wand*1\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(Chooser + "Body/Anchor_TopLeft/offset/Trited/Label: label \"80/100\"");
            StartPathTests.Do("click " + Chooser + "ClearFBUI/mopupResult/offset/close_btn");

            // Closed, the city shows the bar with the sweeps' experience (240: 140 of the 250), and
            // the diamonds and money after them (the wins' gold and the sweeps').
            StartPathTests.Do("click " + Chooser + "Body/Anchor_TopRight/close_btn");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 56%\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,240\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
