using GameServer;
using Xunit;

// The forge from the city's menu: the role's weapon chosen, with its forge level from the server
// and its stats' forge bonus from game.db.
public class ForgeTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Forge = "FTSceneManager/FTSceneMain/ui_scene_forge_ui/Camera/Anchor/Panel/";

    [Fact]
    public void TheWandIsChosenAtTheForgeWithItsLevelAndStats()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("forger01", "Forga");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/forge");
            StartPathTests.Do("click " + Forge + "left/equip_btn");
            StartPathTests.RunUntilShown(Forge + "optEquip/Panel/grid/0/name: label \"[FFFFFF]Oak Wand\"");
            StartPathTests.Do("click " + Forge + "optEquip/Panel/grid/0");
            StartPathTests.RunUntilShown(Forge + "right/equip/top/name: label \"[FFFFFF]Oak Wand\"");
            Assert.Contains(Forge + "right/equip/bottom/level: label \"0\"", StartPathTests.Screen());
            Assert.Contains(Forge + "right/equip/top/property/table/0/1name: label \"mp\"", StartPathTests.Screen());
            Assert.Contains(Forge + "right/equip/top/property/table/0/later: label \"1\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
