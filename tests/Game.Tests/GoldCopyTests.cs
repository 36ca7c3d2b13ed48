using GameServer;
using Xunit;

// The gold-pig trial, from the activity hall: in its copy the VIP box refuses a role without VIP
// (the server's notice, shown by the client); the wolf and the scout broken, and the trial's minute
// run out, its result lists the silver the server gave for them; its return goes back to the city.
public class GoldCopyTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    [Fact]
    public void TheTrialsBoxesGiveSilverAndItsVipBoxRefusesARoleWithoutVip()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("gold01", "Golda");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_10");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            // The box before the role takes no hit from a role without VIP: the server's notice shows.
            string refused = Main + "PromptMessage: label \"Only a VIP can open this box.\"";
            for (int i = 0; i < 60 && !StartPathTests.Screen().Contains(refused); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            Assert.Contains(refused, StartPathTests.Screen());

            // The wolf and the scout broken, and the trial's time run out: its result lists the
            // silver they gave.
            string result = Main + "ui_scene_fb_battle_goldFB_GoldFB_battleResult/Camera/Anchor/goods/goods_list/";
            for (int i = 0; i < 400 && !StartPathTests.Screen().Exists(line => line.StartsWith(result)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            StartPathTests.RunUntilShown(result + "sample(Clone)/Image Button/Label: label \"[FFFFFF]Silver ×40\"");
            StartPathTests.Do("click " + Main + "ui_scene_fb_battle_goldFB_GoldFB_battleResult/Camera/Anchor/return");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(StartPathTests.CityHead + "ResUI/")), "the city");
        }
        finally
        {
            servers.Stop();
        }
    }
}
