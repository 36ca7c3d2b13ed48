using GameServer;
using UnityEngine;
using UnityPlayer;
using Xunit;

public class MapTests
{
    const string Map = "FTSceneManager/FTSceneMain/ui_scene_map_ui/Camera/Anchor/";

    // The map button opens the town map (the functions the role's level unlocks come from the
    // server); its guide lists the city's NPCs by their type_npc names.
    [Fact]
    public void MapButtonOpensTheTownMapWithTheCitysNpcs()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mapper01", "Mappa");
            StartPathTests.RunUntil(() => FallenTitan.FTCharacterManager.GetManager().getNpcs().Count == 2, "the city's NPCs");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/map");
            StartPathTests.RunUntilShown(Map + "background/map_type: sprite ditu-chengzhenditu");

            StartPathTests.Do("click " + Map + "panel_town/direct");
            StartPathTests.RunUntilShown(Map + "panel_town/npc_list/panel/table/1105001/npc_name: label \"Captain Aldric(Captain of the town guard)\"");
            Assert.Contains(Map + "panel_town/npc_list/panel/table/1105012/npc_name: label \"Mira the Merchant(Sells potions and supplies)\"", Player.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
