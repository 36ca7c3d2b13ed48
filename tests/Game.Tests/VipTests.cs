using GameServer;
using Xunit;

// The VIP and settings windows, opened from the city's main menu.
public class VipTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";
    const string Vip = "FTSceneManager/FTSceneMain/ui_scene_vip_ui/Camera/Panel/";
    const string Menu = "FTSceneManager/FTSceneMain/ui_scene_system_ui_system/Camera/Panel/Anchor/center/";
    const string Set = "FTSceneManager/FTSceneMain/ui_scene_system_set/Camera/Panel/";

    // The VIP badge opens the window: the role's level and the experience to the next one from the
    // server's reply and type_vip, each level's privileges, 1 to 10, from type_vipdiscribe.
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
            Assert.Contains(Vip + "vip_exp/noFullLevel/level/num: label \"0\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Vip + "vip_detail/list/table/2");
            StartPathTests.RunUntilShown(Vip + "vip_detail/content/left/text/text: label \"1.Fatigue cap raised to 1402.Mystery shop opens\"");
            Assert.Contains(Vip + "vip_detail/content/left/title/vip/2 number: label \"2\"", StartPathTests.Screen());
            // The last level the window lists has its privileges too.
            StartPathTests.Do("click " + Vip + "vip_detail/list/table/10");
            StartPathTests.RunUntilShown(Vip + "vip_detail/content/left/text/text: label \"1.Fatigue cap raised to 3002.Stamina bought up to 12 times a day\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    internal static void OpenSettings()
    {
        StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
        StartPathTests.RunUntilShown(Menu + "Checkbox7/Label: label \"set title\"");
        StartPathTests.Do("click " + Menu + "Checkbox7");
        StartPathTests.RunUntilShown(Set + "bk/title: label \"set title\"");
    }

    // The other players' pets are shown until the player switches them off, and the players shown
    // rise by five; closing the window sends the changes, and the server's answer is what the
    // window shows when opened again. Music and sound, switched off, are kept in the local config.
    [Fact]
    public void SettingsWindowShowsATogglesNewStateAsTheServerKeptIt()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("setter01", "Seta");
            OpenSettings();
            Assert.Contains(Set + "center/SET_SHOWPET/Button/open: sprite set_open", StartPathTests.Screen());

            StartPathTests.Do("click " + Set + "center/SET_SHOWPET/Button");
            Assert.Contains(Set + "center/music/Button/open: sprite set_open", StartPathTests.Screen());
            StartPathTests.Do("click " + Set + "center/music/Button");
            StartPathTests.Do("click " + Set + "center/sound/Button");
            StartPathTests.RunUntilShown(Set + "center/player/Label: label \"20\"");
            StartPathTests.Do("click " + Set + "center/player/Button (increase)");
            StartPathTests.RunUntilShown(Set + "center/player/Label: label \"25\"");
            StartPathTests.Do("click " + Set + "bk/close");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"screen show max player\"");

            OpenSettings();
            Assert.Contains(Set + "center/SET_SHOWPET/Button/close: sprite set_close", StartPathTests.Screen());
            Assert.DoesNotContain(Set + "center/SET_SHOWPET/Button/open: sprite set_open", StartPathTests.Screen());
            Assert.Contains(Set + "center/player/Label: label \"25\"", StartPathTests.Screen());
            Assert.Contains(Set + "center/music/Button/close: sprite set_close", StartPathTests.Screen());
            Assert.Contains(Set + "center/sound/Button/close: sprite set_close", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
