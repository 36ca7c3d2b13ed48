using GameServer;
using Xunit;

// Mining in the city: the role's first steps bring its ore, which a second player in the city sees
// too; from afar the ore offers no button to tap, walked up to it does; tapped, it is mined, the
// stone is in the bag, the ore is gone for both players and the role's next ore appears.
public class MiningTests
{
    const string Stick = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/direction/joystick base";
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";

    static string Button(int mine)
    {
        return "FTSceneManager/FTSceneMain/scene/mines/mine" + mine + "/kuangshi(Clone)/uiButton/collider";
    }

    static bool Shown(int mine)
    {
        return StartPathTests.EngineCall("UnityEngine.GameObject", "Find", "mine" + mine) != null;
    }

    // The joystick pushed up for that much game time.
    internal static void Walk(float seconds)
    {
        StartPathTests.Do("press " + Stick);
        StartPathTests.Do("move 0 60");
        StartPathTests.RunFor(seconds);
        StartPathTests.Do("release");
    }

    [Fact]
    public void AnOreTappedIsMinedIntoTheBagAndGoesForEveryone()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("miner01", "Mina");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("seer01", "Seea");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[FFFFFF]Mina\"");

            // A step brings the role's ore, three steps on; from there it offers no button to tap.
            StartPathTests.SwitchPlayer();
            Walk(0.1f);
            StartPathTests.RunUntil(() => Shown(1), "the ore");
            StartPathTests.RunFor(0.2f);
            Assert.Contains("cannot tap", StartPathTests.Refused("tap " + Button(1)));
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => Shown(1), "the other role's ore");

            // Walked up to it, its button is tapped: three seconds of mining.
            StartPathTests.SwitchPlayer();
            Walk(0.2f);
            StartPathTests.RunUntil(() => StartPathTests.Try("tap " + Button(1)), "the ore's button");
            StartPathTests.RunFor(2.5f);
            Assert.True(Shown(1));
            StartPathTests.RunUntil(() => !Shown(1) && Shown(2), "the ore mined, the next one");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Bag + "Panel button_row/Checkbox consum"), "the bag's consumables");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Bag) && line.EndsWith("/ico: texture 1307130003")), "the stone in the bag");
            StartPathTests.Do("click " + Bag + "Image Button close");

            // The other player sees the ore go and the next one come.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => !Shown(1) && Shown(2), "the ore gone for the other player");
        }
        finally
        {
            servers.Stop();
        }
    }
}
