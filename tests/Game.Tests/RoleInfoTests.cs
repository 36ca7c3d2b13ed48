using GameServer;
using Xunit;

// The role window from the city's head button (NPG_EQUIP): the role's own data as the server gave
// it, its attribute rows and attack section (type_attributehide), and its fight value; the open
// window follows the wand put on and forged, as the city's head does.
public class RoleInfoTests
{
    internal const string Property = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel property/";

    // The window's fight value, a sprite a digit.
    static void RunUntilFightValue(string digits)
    {
        string[] names = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
        for (int i = 0; i < digits.Length; i++)
            StartPathTests.RunUntilShown(Property + "fight_val/" + (i + 1) + ": sprite " + names[digits[i] - '0']);
    }

    [Fact]
    public void HeadButtonOpensTheRoleWindowWithTheServersRoleData()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("viewer01", "Viewa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Property + "Panel/first/name: label \"Viewa\"");
            Assert.Contains(Property + "Panel/first/level: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Property + "Panel/first/profession: label \"professional 1\"", StartPathTests.Screen());
            // Experience 0 of the 100 that level 1 needs, then the mage's level figures
            // (type_playerupgrade): health, strength, intellect and stamina (with the client's
            // derived figures); its attack section: magic attack and the two defences.
            Assert.Contains(Property + "Panel/second/Label property: label \"0\n100\n[FFFFFF]380\n[FFFFFF]4\n[FFFFFF]12\n[00E4FF]60)\n[FFFFFF]6\n[00E4FF]240)\n\"", StartPathTests.Screen());
            Assert.Contains(Property + "Panel/third/Label property: label \"48\n15\n25\n\"", StartPathTests.Screen());
            RunUntilFightValue("238");

            // The wand put on from the bag beside: the open window shows its magic attack (18) and
            // intellect (3) and the fight value the head shows.
            EquipTests.PutOnTheWand();
            StartPathTests.RunUntilShown(Property + "Panel/third/Label property: label \"66\n15\n25\n\"");
            RunUntilFightValue("266");
            Assert.Contains(StartPathTests.CityHead + "Figth_Val/figth_val: label \"266\"", StartPathTests.Screen());

            // Forged once (the forge's ratio of 0.05 on its attack and mana, and its level's fight
            // of 20): the head and the open window show the rise.
            ForgeTests.ChooseTheWand();
            ForgeTests.BuyTheStone();
            StartPathTests.Do("click " + ForgeTests.Forge + "left/forge_btn");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"287\"");
            StartPathTests.RunUntilShown(Property + "Panel/third/Label property: label \"67\n15\n25\n\"");
            RunUntilFightValue("287");

            // The forge, the role window and the bag beside it close by their buttons, and the head
            // opens the role window again.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_forge_ui/Camera/Anchor/common/bk/return");
            StartPathTests.RunUntilClosed("FTSceneManager/FTSceneMain/ui_scene_forge_ui/");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/Image Button close");
            StartPathTests.RunUntilClosed(Property);
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Property + "Panel/first/name: label \"Viewa\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
