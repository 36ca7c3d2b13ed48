using System.Linq;
using GameServer;
using Xunit;

// The colosseum from the activity hall: two players join the round, each is sent into the arena,
// whose live report lists both; the first kills the second with the HUD's attack, the report counts
// the kill, and the second revives for its fee; at the round's end both get its result, which
// counts the kill, and leave for the city.
public class ColosseumTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Report = Main + "ui_scene_fb_battle_juedou_ui/Camera/Anchor left/left/Panel/Panel/grid/items/";
    const string Result = Main + "ui_scene_juedou_ui/";
    const string Countdown = Main + "ui_scene_fb_battle_deathCountdownUI/Camera/Anchor/Panel/";

    [Fact]
    public void ARoleKilledInTheColosseumRevivesAndTheRoundsResultCountsTheKill()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("fighter01", "Gladia");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("fighter02", "Brutus");
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(501);
            StartPathTests.RunUntilShown(Report + "1/Label name: label \"Gladia\"");
            Assert.Contains(StartPathTests.CityHead + "hp_label: label \"380/380\"", StartPathTests.Screen());

            // The second role comes into the same round: both reports list it, with its kills.
            StartPathTests.SwitchPlayer();
            TeamTests.JoinActivity(501);
            StartPathTests.RunUntilShown(Report + "2/Label name: label \"Brutus\"");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Report + "2/Label name: label \"Brutus\"");
            Assert.Contains(Report + "2/Label count: label \"0\"", StartPathTests.Screen());

            // The first role's attack hits the second, whose head loses the figures shown over it.
            FightTests.AttackUntil(() => FightTests.Hits(false).Count > 0, "a hit");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntil(() => FightTests.Hits(true).Sum() > 0 && FightTests.HeadHp() == 380 - FightTests.Hits(true).Sum(), "the other role's hit");

            // Attacked on, it dies: the report counts the kill, and the dead role is offered its revive.
            StartPathTests.SwitchPlayer();
            FightTests.AttackUntil(() => StartPathTests.Screen().Contains(Report + "1/Label count: label \"1\""), "the kill");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Countdown + "BtnRevive/Label-ZuanshiNum: label \"10\"");
            Assert.Contains(FightTests.Head + "hp_label: label \"0/380\"", StartPathTests.Screen());
            Assert.Contains(Report + "1/Label count: label \"1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Countdown + "BtnRevive");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");

            // The round ends: the result ranks both (kills/deaths), then the way back to the city.
            StartPathTests.RunUntilShown(Result + "Dragpanel/List/2/Label1: label \"Brutus\"");
            Assert.Contains(Result + "Dragpanel/List/2/Label2: label \"0/1\"", StartPathTests.Screen());
            Assert.Contains(Result + "Dragpanel/List/1/Label1: label \"Gladia\"", StartPathTests.Screen());
            Assert.Contains(Result + "Dragpanel/List/1/Label2: label \"1/0\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Result + "BgPanel/Btn_return");
            // Back in the city, the revive's 10 of its 1,000 diamonds are gone.
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"990\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Result));
        }
        finally
        {
            servers.Stop();
        }
    }
}
