using GameServer;
using Xunit;

// The relics tower, from the activity hall.
public class RelicsTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Tower = Main + "ui_scene_relics_ui/Camera/Panel/";

    [Fact]
    public void TheTowersFloorIsJoined()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("relics01", "Relia");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_4");
            StartPathTests.RunUntilShown(Tower + "info/normal/title/text: label \"Tower 1:Floor 1\"");
            Assert.Contains(Tower + "info/normal/reward/item_list/item_0/name: label \"[FFFFFF]Small Healing Potion*2\"", StartPathTests.Screen());
            Assert.Contains(Tower + "btn/count/num: label \"3\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Tower + "btn/fight");
            string head = Main + "ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(head + "hp_label: ")), "the battle HUD");
        }
        finally
        {
            servers.Stop();
        }
    }
}
