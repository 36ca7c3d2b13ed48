using GameServer;
using Xunit;

// Stamina bought from the city head's "+": the purchase window shows the role's stamina and the
// server's price and amount; the buy takes the diamonds and the city head shows the new stamina.
public class StaminaTests
{
    const string Fatigue = "FTSceneManager/FTSceneMain/ui_scene_chooseFB_fatigue/Camera/Panel/";

    [Fact]
    public void StaminaIsBoughtWithDiamonds()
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

            StartPathTests.Do("click " + Fatigue + "buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_triedValue: label \"160/100\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
