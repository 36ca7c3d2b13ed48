using GameServer;
using Xunit;

// Stamina bought from the city head's "+": the purchase window shows the role's stamina and the
// server's price and amount; the buy takes the diamonds and the city head shows the new stamina.
// Gold is bought with diamonds as well, until they run short.
public class StaminaTests
{
    const string Fatigue = "FTSceneManager/FTSceneMain/ui_scene_chooseFB_fatigue/Camera/Panel/";

    [Fact]
    public void StaminaAndGoldAreBoughtWithDiamonds()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("stamina01", "Stama");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_triedValue: label \"100/100\"");
            // The window reads the server's buy data (sent after the city's login) when it opens.
            StartPathTests.RunUntil(() =>
            {
                object buyData = StartPathTests.ClientCall("FBManage", "getInitialize");
                return (int)buyData.GetType().GetField("now_diamond").GetValue(buyData) == 20;
            }, "the server's stamina buy data");
            StartPathTests.Do("click " + StartPathTests.CityHead + "ScaleInfo/add");
            StartPathTests.RunUntilShown(Fatigue + "bar/value: label \"100/100\"");
            Assert.Contains(Fatigue + "detail/price: label \"20\"", StartPathTests.Screen());
            Assert.Contains(Fatigue + "detail/price1: label \"60\"", StartPathTests.Screen());
            // The window closes by its return button, and the "+" opens it again.
            StartPathTests.Do("click " + Fatigue + "return");
            StartPathTests.RunUntilClosed(Fatigue);
            StartPathTests.Do("click " + StartPathTests.CityHead + "ScaleInfo/add");
            StartPathTests.RunUntilShown(Fatigue + "bar/value: label \"100/100\"");

            StartPathTests.Do("click " + Fatigue + "buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_triedValue: label \"160/100\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"");

            // Gold from the gold's "+": the quick buy of silver (10,000 gold for 600 diamonds, the
            // server's price); a second buy, with 380 diamonds left, is refused.
            string quickBuy = "FTSceneManager/FTSceneMain/ui_dialog_dialog_quickbuy/Camera/AnchorCenter/Panel/";
            StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
            StartPathTests.RunUntilShown(quickBuy + "tips/label_diamond: label \"600\"");
            Assert.Contains(quickBuy + "tips/label_goods: label \"10000\"", StartPathTests.Screen());
            StartPathTests.Do("click " + quickBuy + "btn_buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"11,000\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"380\"");
            StartPathTests.Do("click " + quickBuy + "btn_buy");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"quickbuy_result 2\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"11,000\"", StartPathTests.Screen());
            StartPathTests.Do("click " + quickBuy + "btn_close");
            StartPathTests.RunUntilClosed(quickBuy);
        }
        finally
        {
            servers.Stop();
        }
    }
}
