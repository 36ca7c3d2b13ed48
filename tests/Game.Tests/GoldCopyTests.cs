using GameServer;
using Xunit;

// The gold-pig trial, from the activity hall: in its copy the VIP box refuses a role without VIP
// (the server's notice, shown by the client); the level-1 role, standing, is killed by the wolf and
// the scout, the death countdown's revive, for the server's fee, brings it back, and the trial's own
// return leaves the copy (its pause opens nothing: a scene holds one window of a class, and the
// trial's window is of the pause's). At its second try the wolf and the scout broken, and the
// trial's minute run out, its result lists the silver the server gave for them; its return goes back
// to the city.
public class GoldCopyTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    static void EnterTrial()
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_10");
        StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
    }

    // Back in the city, the role in it.
    static void InCity()
    {
        StartPathTests.RunUntilShown(Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[00FF00]Golda\"");
    }

    [Fact]
    public void TheTrialsBoxesGiveSilverAndItsVipBoxRefusesARoleWithoutVip()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("gold01", "Golda");
            EnterTrial();
            // The box before the role takes no hit from a role without VIP: the server's notice shows.
            string refused = Main + "PromptMessage: label \"Only a VIP can open this box.\"";
            for (int i = 0; i < 60 && !StartPathTests.Screen().Contains(refused); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            Assert.Contains(refused, StartPathTests.Screen());

            // Standing, the role dies; revived for its fee, it has its full health again, and the
            // trial's own return takes it back to the city.
            string countdown = Main + "ui_scene_fb_battle_deathCountdownUI/Camera/Anchor/Panel/";
            StartPathTests.RunUntilShown(countdown + "BtnRevive/Label-ZuanshiNum: label \"10\"");
            Assert.Contains(FightTests.Head + "hp_label: label \"0/380\"", StartPathTests.Screen());
            StartPathTests.Do("click " + countdown + "BtnRevive");
            StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"380/380\"");
            string trial = Main + "ui_scene_fb_battle_Boxfb_battle/Camera/Anchor/";
            Assert.Contains(trial + "return/Label: label \"Return\"", StartPathTests.Screen());
            StartPathTests.Do("click " + trial + "return");
            InCity();

            // The second try: the wolf and the scout broken, and the trial's time run out, its
            // result lists the silver they gave.
            EnterTrial();
            string result = Main + "ui_scene_fb_battle_goldFB_GoldFB_battleResult/Camera/Anchor/goods/goods_list/";
            for (int i = 0; i < 400 && !StartPathTests.Screen().Exists(line => line.StartsWith(result)); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            StartPathTests.RunUntilShown(result + "sample(Clone)/Image Button/Label: label \"[FFFFFF]Silver ×40\"");
            StartPathTests.Do("click " + Main + "ui_scene_fb_battle_goldFB_GoldFB_battleResult/Camera/Anchor/return");
            InCity();
        }
        finally
        {
            servers.Stop();
        }
    }
}
