using System;
using GameServer;
using Xunit;

// The world map from the city's map button (NPG_MAP; Map_Model's handler, the last registered, opens it),
// and the walk through the city's portal to the harbor.
public class MapTests
{
    const string Map = "FTSceneManager/FTSceneMain/ui_scene_map_ui/Camera/Anchor/";
    const string Stick = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base";

    // The front (z) of the role's body in the engine's physics.
    static float BodyFront()
    {
        object go = StartPathTests.EngineCall("UnityEngine.GameObject", "Find", "character 1");
        object body = go.GetType().GetMethod("GetComponent", new[] { typeof(Type) }).Invoke(go, new object[] { go.GetType().Assembly.GetType("UnityEngine.CharacterController") });
        object bounds = body.GetType().GetProperty("bounds").GetValue(body);
        object front = bounds.GetType().GetProperty("max").GetValue(bounds);
        return (float)front.GetType().GetField("z").GetValue(front);
    }

    // The town map's guide lists the city's NPCs by their type_npc names and remarks.
    [Fact]
    public void TheTownMapListsTheCitysNpcsAndThePortalLeadsToTheHarbors()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mapper01", "Mappa");
            StartPathTests.RunFor(1f); // the city's NPCs come in
            // The map button sends the client's note of the function entered, which the server takes.
            Assert.Equal("[logic] request GM_ENTERSYSTEM_REQUEST", StartPathTests.LoggedRequest("GM_ENTERSYSTEM_REQUEST",
                () => StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/map")));
            StartPathTests.RunUntilShown(Map + "background/map_type: sprite ditu-chengzhenditu");

            StartPathTests.Do("click " + Map + "panel_town/direct");
            StartPathTests.RunUntilShown(Map + "panel_town/npc_list/panel/table/1105001/npc_name: label \"Captain Aldric(Captain of the town guard)\"");
            Assert.Contains(Map + "panel_town/npc_list/panel/table/1105012/npc_name: label \"Mira the Merchant(Sells potions and supplies)\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Map + "button_return");
            StartPathTests.RunUntilClosed(Map);

            // The role walks ahead (the joystick pushed up) into the city's portal to the harbor:
            // the server lets it in, and the harbor's scene text brings its NPCs, which the map lists.
            StartPathTests.RunFor(1.5f); // the client takes the next city only 1.5 s after the last
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 60");
            // The finger is lifted as the role's body reaches the portal, which takes it the next frame.
            StartPathTests.RunUntil(() => BodyFront() >= 8f, "the role at the portal");
            StartPathTests.Do("release");
            StartPathTests.RunUntil(() =>
            {
                object characters = StartPathTests.ClientCall("FallenTitan.FTCharacterManager", "GetManager");
                object scene = characters.GetType().GetMethod("GetScene").Invoke(characters, null);
                return scene != null && (int)scene.GetType().GetProperty("id").GetValue(scene) == 2;
            }, "the role in the harbor");
            StartPathTests.RunFor(1f); // the harbor's NPCs come in
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/map");
            StartPathTests.RunUntilShown(Map + "background/map_type: sprite ditu-chengzhenditu");
            StartPathTests.Do("click " + Map + "panel_town/direct");
            StartPathTests.RunUntilShown(Map + "panel_town/npc_list/panel/table/1105020/npc_name: label \"Harbor Master Odell(Keeper of the harbor)\"");
            Assert.Contains(Map + "panel_town/npc_list/panel/table/1105021/npc_name: label \"Fishmonger Tess(Sells the catch of the day)\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Map + "panel_town/npc_list/panel/table/1105001/"));
        }
        finally
        {
            servers.Stop();
        }
    }
}
