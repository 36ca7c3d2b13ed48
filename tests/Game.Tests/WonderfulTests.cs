using GameServer;
using Xunit;

// The city's events button opens the server's events: the seven-day sign-in, whose day's gift is
// claimed through the server (another day's cell only shows its goods, closed by their button), and
// the hero investment, whose plan is bought with diamonds.
public class WonderfulTests
{
    const string Scene = "FTSceneManager/FTSceneMain/";
    const string Panel = Scene + "ui_scene_Wonderful_WonderfulUI/Camera/Anchor/Panel/";
    const string Days = Panel + "ActiveUI/sign/RewardContent/itemPanel/itemTable/";
    const string Details = Scene + "ui_scene_role_info_material_details_ui/";

    [Fact]
    public void TodaysSignInGiftIsClaimedAndAPlanIsBought()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("events01", "Eventa");
            StartPathTests.Do("click " + Scene + "ui/Camera/Panel/RightTop_AnChor/Grid/wonderful");
            StartPathTests.RunUntilShown(Days + "1_item/label_Name: label \"[FFFFFF]Small Mana Potion[-]\"");
            Assert.Contains(Days + "0_item/Label_Count: label \"5\"", StartPathTests.Screen());

            // Day 4 is not reached yet: its cell shows the goods, which close by their button, and
            // nothing is claimed.
            StartPathTests.Do("click " + Days + "3_item");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Details) && line.EndsWith("Label details: label \"Restores 200 HP.\"")), "the goods of day 4");
            Assert.DoesNotContain(Days + "0_item/imgState: sprite signed", StartPathTests.Screen());
            StartPathTests.Do("click " + Details + "Camera/Anchor/Panel out_details/details/bk/close");
            StartPathTests.RunUntilClosed(Details);
            StartPathTests.Do("click " + Days + "0_item");
            StartPathTests.RunUntilShown(Scene + "PromptMessage: label \"everyday Reward_Success\"");
            StartPathTests.RunUntilShown(Days + "0_item/imgState: sprite signed");

            // The hero investment: the cheaper plan bought with 50 of the role's 1,000 diamonds.
            StartPathTests.Do("click " + Panel + "btnTitleUI/btnTablePanel/btnTable/hero");
            StartPathTests.RunUntilShown(Panel + "ActiveUI/hero/titleUI/Label_TitleDes: label \"Invest diamonds once; the plan pays its gifts as your level grows.\"");
            StartPathTests.Do("click " + Panel + "ActiveUI/hero/RewardUI/oneInvest/btn_Buy");
            StartPathTests.Do("click " + Scene + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"950\"");
            StartPathTests.RunUntilShown(Panel + "ActiveUI/hero/scaleUI/slider/thumb/labelDes: label \"LV1\"");

            StartPathTests.Do("click " + Panel + "close");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Panel)), "the events window closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
