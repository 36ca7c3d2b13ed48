using GameServer;
using Xunit;

// The ladder arena, from the activity hall: a second role challenges the first, above it, fights it
// in the arena and takes its place; the cooldown is cleared for diamonds, a challenge with no tries
// left is refused and tries are bought. With the honor won the honor shop is refreshed and sells.
public class ArenaTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    public const string Arena = Main + "ui_scene_arena_ui/";
    const string Result = Main + "ui_scene_fb_battle_jjc_result/Camera/Anchor/Panel/";
    const string Dialog = Main + "ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
    const string Prompt = Main + "PromptMessage: label ";

    public static void OpenArena(string role)
    {
        StartPathTests.Do("click " + FightTests.Hud + "RightTop_AnChor/Grid/2_template");
        StartPathTests.RunFor(1f);
        StartPathTests.Do("click " + Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_3");
        StartPathTests.RunUntilShown(Arena + "JJCPanel/MyInfo/name: label \"" + role + "\"");
    }

    // Two roles of the area, the second below the first on the ladder; the second challenges the
    // first and beats it with the HUD's attack, and is back in the city from the result.
    public static void WinAChallenge(GameServers servers)
    {
        StartPathTests.EnterCity("arena01", "Arina");
        servers.Settings.newRoleLevel = 10; // the challenger's level (see ChallengeTheFirst)
        RankTests.SwitchToNewRole("Arina", "Arinb");
        ChallengeTheFirst("Arinb", "Arina");
    }

    // The role, second on the ladder and made at level 10, challenges the first one (role id 1, a
    // mage of level 1) and beats it. Its win does not rest on the hits' chance (a miss 1 in 95, the
    // first's critical 1 in 39 at 1.55 times, a spread of 0.98 to 1.02): from the scene's load each
    // attacks once in 0.67 s (the taps below keep the role's attack going); the role's least hit (104)
    // takes the first's 380 in 4 hits, the first's greatest (a critical, 72) takes the role's 875 in
    // 13. The role loses only if 9 of its first 12 attacks miss (less than once in 10^15).
    public static void ChallengeTheFirst(string role, string first)
    {
        StartPathTests.CloseNotice();
        OpenArena(role);
        StartPathTests.RunUntilShown(Arena + "JJCPanel/OtherInfo/name: label \"" + first + "\"");
        Assert.Contains(Arena + "JJCPanel/MyInfo/Rankvalue/clonenum: sprite 2", StartPathTests.Screen());
        // The challenger's row: its fight value (its level's figures) and the mage's head, as the city's.
        Assert.Contains(Arena + "JJCPanel/ChallengePlayers/0/fightvalue: label \"238\"", StartPathTests.Screen());
        Assert.Contains(Arena + "JJCPanel/ChallengePlayers/0/headicon: sprite profession_2", StartPathTests.Screen());

        StartPathTests.Do("click " + Arena + "JJCPanel/Btn_Challenge");
        StartPathTests.RunUntilShown(FightTests.Head + "hp_label: label \"875/875\"");
        StartPathTests.RunUntilShown(Main + "ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[FFFFFF]" + first + "\"");
        for (int i = 0; i < 80 && !StartPathTests.Screen().Exists(line => line.StartsWith(Result)); i++)
        {
            StartPathTests.Do("click " + FightTests.Skills + "attack/action");
            FightTests.Play(0.3f);
        }
        StartPathTests.RunUntilShown(Result + "success/Label show: label \"" + first + "\"");
        Assert.Contains(Result + "success/Label prestige: label \"arena_fight_result 250\"", StartPathTests.Screen());
        Assert.Contains(Result + "success/Label rank: label \"arena_fight_result 5[FFFFFF]1。\"", StartPathTests.Screen());
        StartPathTests.Do("click " + Result + "Image Button");
        StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,000\"");
        StartPathTests.RunFor(3f); // the city's scene loads behind its head
    }

    [Fact]
    public void AChallengeWonTakesThePlaceAboveAndTriesAreBoughtOnceUsed()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings => settings.arenaTries = 1);
        try
        {
            WinAChallenge(servers);
            OpenArena("Arinb");
            // First now, the role sees the one it beat below it; its try is spent and the cooldown runs.
            StartPathTests.RunUntilShown(Arena + "JJCPanel/MyInfo/Rankvalue/clonenum: sprite 1");
            StartPathTests.RunUntilShown(Arena + "JJCPanel/OtherInfo/Rankvalue/clonenum: sprite 2");
            Assert.Contains(Arena + "JJCPanel/Times: label \"0arena_fight_result 9\"", StartPathTests.Screen());
            Assert.Contains(StartPathTests.Screen(), line => line.StartsWith(Arena + "JJCPanel/Btn_Challenge/HaveCDTime: label "));

            // While the cooldown runs the challenge button offers to clear it for diamonds.
            StartPathTests.Do("click " + Arena + "JJCPanel/Btn_Challenge");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"arena_tips 1\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Prompt + "\"arena_ClearCDtime_result 0\"");
            StartPathTests.RunUntilShown(Arena + "JJCPanel/Btn_Challenge/Label: label \"arena_buttonname 3\"");

            // No tries left: the challenge is refused; five tries are bought.
            StartPathTests.Do("click " + Arena + "JJCPanel/Btn_Challenge");
            StartPathTests.RunUntilShown(Prompt + "\"arena result 2\"");
            StartPathTests.Do("click " + Arena + "JJCPanel/Btn_AddTimes");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"arena_buy_challengetimesTips\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown(Arena + "JJCPanel/Times: label \"5arena_fight_result 9\"");

            StartPathTests.Do("click " + Arena + "Panelbg/Btn_Close");
            StartPathTests.RunUntilClosed(Arena);
            // 10 diamonds for the cooldown, 20 for the tries.
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"970\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
