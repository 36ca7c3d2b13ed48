using GameServer;
using UnityPlayer;
using Xunit;

// The VIP and settings windows, opened from the city's main menu.
public class VipTests
{
    const string Vip = "FTSceneManager/FTSceneMain/ui_scene_vip_ui/Camera/Panel/";

    // The VIP badge opens the window: the role's level and the experience to the next one from the
    // server's reply and type_vip, each level's privileges from type_vipdiscribe.
    [Fact]
    public void VipWindowShowsTheRolesLevelAndEachLevelsPrivileges()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("vipper01", "Vipa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Vip");
            StartPathTests.RunUntilShown(Vip + "vip_detail/content/left/text/text: label \"1.Fatigue cap raised to 1202.Tree shop opens\"");
            StartPathTests.RunUntilShown(Vip + "vip_exp/noFullLevel/inform/moreCharge: label \"VIP_text1 100\"");
            Assert.Contains(Vip + "vip_exp/noFullLevel/level/num: label \"0\"", Player.Screen());

            StartPathTests.Do("click " + Vip + "vip_detail/list/table/2");
            StartPathTests.RunUntilShown(Vip + "vip_detail/content/left/text/text: label \"1.Fatigue cap raised to 1402.Mystery shop opens\"");
            Assert.Contains(Vip + "vip_detail/content/left/title/vip/2 number: label \"2\"", Player.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
