using GameServer;
using Xunit;

// In copy 1101 when hard, the bandit chief kills the role; the death countdown shows the server's
// fee, and the revive the role pays for brings it back with its full health; the diamonds it paid
// are gone in the city. After a log out and a new login, killed there again and not revived, once
// the countdown has run out the role has lost the copy: the lose panel's continue leads to the city,
// its diamonds, gold and exp as they were.
public class DeathTests
{
    const string Countdown = FightTests.Main + "ui_scene_fb_battle_deathCountdownUI/Camera/Anchor/Panel/";

    [Fact]
    public void TheChiefKillsTheRoleWhichRevivesForItsFee()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("dier01", "Diea");
            FightTests.EnterCopy(2);

            // Dead: ten seconds to revive for 10 diamonds.
            StartPathTests.RunUntilShown(Countdown + "BtnRevive/Label-ZuanshiNum: label \"10\"");
            Assert.Contains(FightTests.Head + "hp_label: label \"0/380\"", StartPathTests.Screen());
            Assert.Contains(Countdown + "Sprite-NumCountdown-1: sprite zhandou-1", StartPathTests.Screen());

            // Revived with full health; the countdown closes.
            StartPathTests.Do("click " + Countdown + "BtnRevive");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Countdown));

            // Back in the city, 10 of the role's 1,000 diamonds are gone.
            StartPathTests.Do("click " + FightTests.Hud + "Plugs/Pause/button");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + FightTests.Main + "ui_scene_fb_battle_Pause/Camera/Anchor/Panel/BackToCity"), "the pause's way back");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"990\"");

            // Logged out and in again (the client's models made anew), killed in the copy again and
            // not revived: the copy is lost once the countdown has run out.
            StartPathTests.LogOutAndIn("dier01", "Diea");
            FightTests.EnterCopy(2);
            StartPathTests.RunUntilShown(Countdown + "BtnRevive/Label-ZuanshiNum: label \"10\"");
            string lost = FightTests.Main + "ui_scene_fb_battle_battle_result_ui/Camera/Anchor/Panel/lose/continue";
            StartPathTests.RunUntilShown(lost + "/Label: label \"Continue\"");

            // Back in the city, nothing paid or won: the diamonds, gold and exp as they were.
            StartPathTests.Do("click " + lost);
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"990\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,000\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 0%\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
