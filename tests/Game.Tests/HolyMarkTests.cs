/*
 * Drives the holy mark window through StartPathTests: each step clicks or types at a UI path, then
 * waits until the screen dump shows the expected line, so every wait ties a client action to the
 * server's answer. The blessed marks must be picked into the bag before they can be locked, eaten
 * or worn, and the lock must be taken off before the eating goes through. One server set is
 * started at the top, and the finally block stops it whether the steps pass or throw. Angels, Bag
 * and Eat are built under Window; Detail lies under a window of its own.
 */
using GameServer;
using Xunit;

// Holy marks from the city's hall menu: two angels bless for gold, their marks picked into the mark
// bag, one mark locked, then fed the other (type_wish experience levels it by type_wishupdateexp)
// and worn in a hole; one-key blessing, for VIP roles, is refused by the client.
public class HolyMarkTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Window = "FTSceneManager/FTSceneMain/ui_ShengHen_ui/Camera/Anchor/";
    const string Angels = Window + "PanelMain/Anchor/Background/";
    const string Bag = Window + "PanelLaoYing/";
    const string Eat = Window + "PanelEate/";
    const string Detail = "FTSceneManager/FTSceneMain/ui_ShengHen_ui_detail/Camera/Anchor/Panel out_details/";

    // The detail's lock button gives way to its unlock button once the server has locked the mark.
    static bool MarkLocked(bool locked)
    {
        // Looks for the label of the button that should now show: Unlock when locked is true, Lock
        // when it is false. It only reports whether that one line is on screen, so callers poll it
        // through RunUntil.
        return StartPathTests.Screen().Contains(Detail + "button_row/Image Button " + (locked ? "unlock/Label: label \"Unlock\"" : "lock/Label: label \"Lock\""));
    }

    [Fact]
    public void MarksAreBlessedPickedLockedEatenAndWorn()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("marker01", "Marka");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/wish");
            // The window counts as loaded once Role_1's number label reads 200 with its color tag.
            StartPathTests.RunUntilShown(Angels + "CheckBoxList/Role_1/LabelNum: label \"[ffffff]200\"");
            // The angels' boxes have started (the others off) and the server's current angel is checked.
            StartPathTests.RunUntil(() => StartPathTests.Screen().Contains(Angels + "CheckBoxList/Role_1: checkbox off") && StartPathTests.Screen().Contains(Angels + "CheckBoxList/Role_0: checkbox on"), "the current angel");

            // Cancel closes the refusal dialog before the angel boxes are clicked.
            StartPathTests.Do("click " + Angels + "Btn/ButtonAutoQiFu");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"angel vip 0\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnCancel");

            // Clicking the checked Role_0 moves the check to Role_1; clicking Role_1 then blesses,
            // and the blessed mark appears in the table's row 1.
            StartPathTests.Do("click " + Angels + "CheckBoxList/Role_0");
            StartPathTests.RunUntilShown(Angels + "CheckBoxList/Role_1: checkbox on");
            StartPathTests.Do("click " + Angels + "CheckBoxList/Role_1");
            StartPathTests.RunUntilShown(Angels + "Table/1/bk/Label (name): label \"bless color 2Mark of Might\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"700\"", StartPathTests.Screen());
            // The pick takes every mark off the table, so the wait holds until no line under
            // Table/ is left.
            StartPathTests.Do("click " + Angels + "Btn/ButtonAutoShiQu");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Angels + "Table/")), "the table picked");

            StartPathTests.Do("click " + Angels + "Btn/ButtonQiFu");
            // The picked marks are expected in the bag's fixed slots Item_7 and Item_8.
            string might = Bag + "View UI/AnchorCenter/Right/Item_7/";
            string vigor = Bag + "View UI/AnchorCenter/Right/Item_8/";
            StartPathTests.RunUntilShown(vigor + "LabelName: label \"bless color 1Mark of Vigor\"");

            // The Mark of Vigor locked cannot be eaten.
            StartPathTests.Do("click " + vigor + "Effect/Life_green(Clone)");
            StartPathTests.RunUntilShown(Detail + "first/Label name: label \"bless color 1Mark of Vigor\"");
            // The lock goes to the server; MarkLocked waits for the detail's buttons to swap
            // before the detail is closed.
            StartPathTests.Do("click " + Detail + "button_row/Image Button lock");
            StartPathTests.RunUntil(() => MarkLocked(true), "the mark locked");
            StartPathTests.Do("click " + Detail + "first/Sprite (pb-guanbi-3)");
            // The upgrade button of the Mark of Might opens the eat panel, where the Mark of Vigor
            // is listed as food in row Item_1.
            StartPathTests.Do("click " + might + "ButtonUpgrate");
            StartPathTests.RunUntilShown(Eat + "View UI/AnchorCenter/Right/Item_1/LabelName: label \"bless color 1Mark of Vigor\"");
            StartPathTests.Do("click " + Eat + "View UI/AnchorCenter/Right/Item_1/Checkbox");
            StartPathTests.Do("click " + Eat + "Buttons/ButtonConfirm");
            // This answer from the server shows that the lock held and nothing was eaten.
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"angel bless result EAngel_BlessLocked\"");
            StartPathTests.Do("click " + Eat + "Buttons/ButtonReturn");

            // Unlocked, it is eaten by the Mark of Might (50 experience): level 2, 50 of 100.
            StartPathTests.RunUntilShown(vigor + "LabelName: label \"bless color 1Mark of Vigor\"");
            StartPathTests.Do("click " + vigor + "Effect/Life_green(Clone)");
            StartPathTests.Do("click " + Detail + "button_row/Image Button unlock");
            StartPathTests.RunUntil(() => MarkLocked(false), "the mark unlocked");
            StartPathTests.Do("click " + Detail + "first/Sprite (pb-guanbi-3)");
            StartPathTests.Do("click " + might + "ButtonUpgrate");
            // The rows are drawn again: the one checked before is gone.
            StartPathTests.RunUntil(() => StartPathTests.Screen().Contains(Eat + "View UI/AnchorCenter/Right/Item_1/Checkbox: checkbox off") && !StartPathTests.Screen().Contains(Eat + "View UI/AnchorCenter/Right/Item_1/Checkbox: checkbox on"), "the food's row");
            StartPathTests.Do("click " + Eat + "View UI/AnchorCenter/Right/Item_1/Checkbox");
            StartPathTests.Do("click " + Eat + "Buttons/ButtonConfirm");
            StartPathTests.RunUntilShown(Eat + "progress: label \"50/100\"");
            Assert.Contains(Eat + "Label: label \"bless color 2Mark of Might  +8\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Eat + "Buttons/ButtonReturn");
            StartPathTests.RunUntilShown(might + "LabelName: label \"bless color 2Mark of Might\"");
            // Equipping puts the Mark of Might in the first hole, Item_0 on the left, showing its
            // new level 2.
            StartPathTests.Do("click " + might + "ButtonEquip");
            StartPathTests.RunUntilShown(Bag + "Anchor/Left/Item_0/LabelLv: label \"bless color 2lv2\"");
            StartPathTests.Do("click " + Window + "close");
            // The window counts as closed once no screen line starts with its path.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Window)), "the window closed");
        }
        finally
        {
            // Stopping here ends the servers even when an assertion or wait above has thrown.
            servers.Stop();
        }
    }
}
