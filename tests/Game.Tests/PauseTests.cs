using GameServer;
using Xunit;

// In copy 1101 the HUD's pause stops the copy through the server, and its continue goes on; the
// auto-fight lets the role strike the monsters by itself; the pause's way back leaves the copy for
// the city.
public class PauseTests
{
    const string Pause = FightTests.Main + "ui_scene_fb_battle_Pause/Camera/Anchor/Panel/";

    [Fact]
    public void TheCopyPausesFightsByItselfAndIsLeftForTheCity()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("pauser01", "Pausa");
            FightTests.EnterCopy(1);
            StartPathTests.RunUntil(() => FightTests.HeadHp() < 380, "the monsters' bites");

            // Paused, the monsters bite no more; continued, they do.
            StartPathTests.Do("click " + FightTests.Hud + "Plugs/Pause/button");
            FightTests.Play(1f);
            int hp = FightTests.HeadHp(), bites = FightTests.Hits(true).Count;
            FightTests.Play(5f);
            Assert.Equal(hp, FightTests.HeadHp());
            Assert.Equal(bites, FightTests.Hits(true).Count);
            StartPathTests.Do("click " + Pause + "Continue");
            StartPathTests.RunUntil(() => FightTests.Hits(true).Count > bites, "the bites again");

            // Fighting by itself, the role strikes the monsters with no click on its attack.
            StartPathTests.Do("click " + FightTests.Hud + "Plugs/AutoBattle/button");
            StartPathTests.RunUntil(() => FightTests.Hits(false).Count > 0, "the role's own strikes");

            // The pause's way back: the city, with the role's money.
            StartPathTests.Do("click " + FightTests.Hud + "Plugs/Pause/button");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Pause + "BackToCity"), "the pause's way back");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "ResUI/Gold/Label: ")), "the city");
        }
        finally
        {
            servers.Stop();
        }
    }
}
