using GameServer;
using Xunit;

// Attribute training from the city's practice button: the profession's attributes of type_soul
// at level 0; with no Soul Stone the training offers the quick buy, which sells them for the
// role's diamonds; a training through the server starts its cooldown, and a Soul Stone clears it,
// so the attribute shows its next level's value. The window closes by its button.
public class TrainingTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Practice = "FTSceneManager/FTSceneMain/ui_scene_smithy_ui_practice/Camera/Anchor/Panel/";
    const string QuickBuy = "FTSceneManager/FTSceneMain/ui_dialog_dialog_quickbuy/Camera/AnchorCenter/Panel/";

    [Fact]
    public void AnAttributeIsTrainedAndItsCooldownCleared()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("trainer01", "Traina");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/practice");
            StartPathTests.RunUntilShown(Practice + "right/1/prop/Label (value): label \"0\"");
            Assert.Contains(Practice + "right/8/prop/Label (up): label \"up level after5\"", StartPathTests.Screen());

            // No Soul Stone: the training offers the quick buy; two are bought.
            StartPathTests.Do("click " + Practice + "right/1/Button");
            StartPathTests.RunUntilShown(QuickBuy + "tips/label_diamond: label \"10\"");
            StartPathTests.Do("click " + QuickBuy + "btn_buy");
            StartPathTests.RunUntilShown(Practice + "bottom/1/Label: label \"1\"");
            StartPathTests.Do("click " + QuickBuy + "btn_buy");
            StartPathTests.RunUntilShown(Practice + "bottom/1/Label: label \"2\"");
            StartPathTests.Do("click " + QuickBuy + "btn_close");

            // The training takes a stone and starts its cooldown; another stone clears it.
            StartPathTests.RunFor(0.5f); // the button takes no second click within half a second
            StartPathTests.Do("click " + Practice + "right/1/Button");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Practice + "right/1/Button/time/Label: label \"00:00:5")), "the cooldown");
            Assert.Contains(Practice + "bottom/1/Label: label \"1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Practice + "right/1/Button");
            StartPathTests.RunUntilShown(Practice + "right/1/prop/Label (value): label \"50\"");
            Assert.Contains(Practice + "bottom/1/Label: label \"0\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"", StartPathTests.Screen());

            // The window closes by its button; the break-down window (of the same window type) then opens.
            StartPathTests.Do("click " + Practice + "bk/close");
            StartPathTests.RunUntilClosed(Practice);
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/resolve");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_smithy_equipShop/Camera/Anchor/Panel/resolve/material/Label: label \"2\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
