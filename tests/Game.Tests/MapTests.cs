using System;
using System.Linq;
using GameServer;
using Xunit;

// The world map from the city's map button (NPG_MAP; Map_Model's handler, the last registered, opens it),
// and the walk through the city's portal to the harbor and back through the harbor's, a second
// player in the city.
public class MapTests
{
    const string Map = "FTSceneManager/FTSceneMain/ui_scene_map_ui/Camera/Anchor/";
    const string Stick = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base";
    const string Top = "FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/";

    // The city the client shows the role in.
    static int SceneId()
    {
        object characters = StartPathTests.ClientCall("FallenTitan.FTCharacterManager", "GetManager");
        object scene = characters.GetType().GetMethod("GetScene").Invoke(characters, null);
        return scene != null ? (int)scene.GetType().GetProperty("id").GetValue(scene) : 0;
    }

    // The function icons over the heads of the NPCs the player sees.
    static string[] NpcHeads()
    {
        return StartPathTests.Screen().Where(line => line.StartsWith(Top + "TopUi_CT_Npc_") && line.Contains("/funcIcon: "))
            .Select(line => line.Substring(line.LastIndexOf(' ') + 1)).OrderBy(icon => icon).ToArray();
    }

    // Whether the player sees the other role, its head over it, near that point of the ground.
    internal static bool Sees(int id, string name, float[] at)
    {
        if (!StartPathTests.Screen().Contains(Top + "TopUi_CT_Player_" + id + "/name: label \"[FFFFFF]" + name + "\""))
            return false;
        float[] ground = WalkTests.Ground("player " + id);
        return Math.Abs(ground[0] - at[0]) + Math.Abs(ground[1] - at[1]) < 0.7f;
    }

    // The stick let go: the role stops and stands where it stopped.
    static float[] Release()
    {
        StartPathTests.Do("release");
        StartPathTests.RunFor(0.5f);
        float[] stop = WalkTests.Ground("character 1");
        StartPathTests.RunFor(1f);
        Assert.Equal(stop, WalkTests.Ground("character 1"));
        return stop;
    }

    // The system menu's reset, which the server answers for the role's city: the role on its start point.
    static void Reset()
    {
        StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/system");
        StartPathTests.RunUntilShown(RankTests.Menu + "Checkbox4/Label: label \"reborn title\"");
        StartPathTests.Do("click " + RankTests.Menu + "Checkbox4");
        StartPathTests.RunUntil(() => WalkTests.Ground("character 1")[1] == 0f, "the role on the start point");
    }

    // The other player plays on for a moment, as the second program does beside this one.
    static void OtherPlaysOn(float seconds)
    {
        StartPathTests.SwitchPlayer();
        StartPathTests.RunFor(seconds);
        StartPathTests.SwitchPlayer();
    }

    // The town map's guide lists the city's NPCs by their type_npc names and remarks.
    [Fact]
    public void TheTownMapListsTheCitysNpcsAndThePortalLeadsToTheHarbors()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mapper01", "Mappa");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("watcher02", "Watcha");
            StartPathTests.SwitchPlayer();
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

            // The role walks ahead (the joystick pushed up) into the city's portal to the harbor,
            // the stick held through the change: the server lets it in, and it comes in on the
            // harbor's start point, whose portal lies behind it, and runs on ahead: it stays there.
            // Let go (the finger on the harbor's stick, which took the city's place), it stops among
            // the harbor's NPCs.
            StartPathTests.RunFor(1.5f); // the client sends no travel within 1.5 s of the last scene reply
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 60");
            StartPathTests.RunUntil(() => SceneId() == 2, "the role in the harbor");
            for (int i = 0; i < 30; i++)
            {
                StartPathTests.RunFor(0.05f);
                Assert.Equal(2, SceneId());
            }
            Assert.True(Release()[1] > 5f, "ran on ahead");
            StartPathTests.RunUntil(() => NpcHeads().SequenceEqual(new[] { "func_shop", "func_task" }), "the harbor's NPC heads");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.Contains("Watcha"));
            // The system menu's reset, which the server answers for the role's city, puts it back
            // on the harbor's start point.
            Reset();
            StartPathTests.RunFor(1f); // the harbor's NPCs come in
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/map");
            StartPathTests.RunUntilShown(Map + "background/map_type: sprite ditu-chengzhenditu");
            StartPathTests.Do("click " + Map + "panel_town/direct");
            StartPathTests.RunUntilShown(Map + "panel_town/npc_list/panel/table/1105020/npc_name: label \"Harbor Master Odell(Keeper of the harbor)\"");
            Assert.Contains(Map + "panel_town/npc_list/panel/table/1105021/npc_name: label \"Fishmonger Tess(Sells the catch of the day)\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Map + "panel_town/npc_list/panel/table/1105001/"));
            StartPathTests.Do("click " + Map + "button_return");
            StartPathTests.RunUntilClosed(Map);

            // Back (the stick pulled down) through the harbor's portal to the city, once: let go, the
            // role stops among the city's NPCs, and the two players see each other where they stand.
            // The other player plays on meanwhile, as the second program does: it sees the role come
            // in, run and stay where it stopped.
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 -60");
            StartPathTests.RunUntil(() => SceneId() == 1, "the role back in the city");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => StartPathTests.Screen().Contains(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Mappa\""), "the role come in");
            StartPathTests.SwitchPlayer();
            for (int i = 0; i < 30; i++)
            {
                StartPathTests.RunFor(0.05f);
                Assert.Equal(1, SceneId());
                OtherPlaysOn(0.05f);
            }
            float[] back = Release();
            StartPathTests.RunUntil(() => NpcHeads().SequenceEqual(new[] { "func_black", "func_shop", "func_storage", "func_task", "func_vip" }), "the city's NPC heads");
            Assert.True(Sees(2, "Watcha", new[] { 0f, 0f }), "the other role on the city's start point");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => Sees(1, "Mappa", back), "the role back where it stopped");
            StartPathTests.RunFor(2f);
            Assert.True(Sees(1, "Mappa", back), "the role stays where it stopped");

            // Pushed ahead, the role turns about from the way it came and walks ahead; the reset puts
            // it back on the city's start point, where the other player sees it too: both stand there
            // and see each other.
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("press " + Stick);
            StartPathTests.Do("move 0 60");
            StartPathTests.RunFor(0.2f);
            Assert.True(Release()[1] > back[1] + 0.5f, "walked ahead");
            Reset();
            Assert.True(Sees(2, "Watcha", new[] { 0f, 0f }), "the other role on the start point");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => Sees(1, "Mappa", new[] { 0f, 0f }), "the role reset to the start point");
            StartPathTests.RunFor(1f);
            Assert.True(Sees(1, "Mappa", new[] { 0f, 0f }), "the role stays on the start point");

            // A switch role and Enter bring the role back into the city, its start point, where it
            // stays; the other player, who did not play meanwhile, sees it leave and come back there.
            StartPathTests.SwitchPlayer();
            RankTests.SwitchRole("Mappa");
            RankTests.EnterListedRole(0, "Mappa");
            for (int i = 0; i < 60; i++)
            {
                StartPathTests.RunFor(0.05f);
                Assert.Equal(1, SceneId());
            }
            Assert.Equal(new[] { 0f, 0f }, WalkTests.Ground("character 1"));
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => Sees(1, "Mappa", new[] { 0f, 0f }), "the role back on the start point");
        }
        finally
        {
            servers.Stop();
        }
    }
}
