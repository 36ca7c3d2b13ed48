using GameServer;
using Xunit;

// The world map from the city's map button (NPG_MAP; Map_Model's handler, the last registered, opens it).
public class MapTests
{
    const string Map = "FTSceneManager/FTSceneMain/ui_scene_map_ui/Camera/Anchor/";

    // The town map's guide lists the city's NPCs by their type_npc names and remarks.
    [Fact]
    public void MapButtonOpensTheTownMapWithTheCitysNpcs()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mapper01", "Mappa");
            StartPathTests.RunFor(1f); // the city's NPCs come in
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/map");
            StartPathTests.RunUntilShown(Map + "background/map_type: sprite ditu-chengzhenditu");

            StartPathTests.Do("click " + Map + "panel_town/direct");
            StartPathTests.RunUntilShown(Map + "panel_town/npc_list/panel/table/1105001/npc_name: label \"Captain Aldric(Captain of the town guard)\"");
            Assert.Contains(Map + "panel_town/npc_list/panel/table/1105012/npc_name: label \"Mira the Merchant(Sells potions and supplies)\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
