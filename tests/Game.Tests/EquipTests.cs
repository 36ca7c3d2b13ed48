using GameServer;
using Xunit;

// The bag's items put to use: the role's weapon put on from the bag beside the role window (the city's
// head button), which the server moves to the worn bag, so the window shows it worn (and again when
// opened again), and dragged back onto the bag to take it off; the new role's sealed ring unsealed for gold; a healing potion
// used from the bag's consumables, which the server takes one off.
public class EquipTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Outfit = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel outfit/";
    const string RoleBag = "FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/";
    const string RolePage = RoleBag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string PotionDetails = "FTSceneManager/FTSceneMain/ui_scene_role_info_material_details_ui/Camera/Anchor/Panel out_details/details/";
    const string EquipDetails = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/";
    const string Seal = "FTSceneManager/FTSceneMain/ui_scene_role_info_relieve_seal_ui/Camera/Anchor/Panel/";

    // The role window open (the head button), the wand in the bag beside it put on.
    public static void PutOnTheWand()
    {
        StartPathTests.RunUntilShown(RolePage + "dragobject 0/ico: texture 1100000003");
        StartPathTests.Do("click " + RolePage + "dragobject 0");
        StartPathTests.RunUntilShown(EquipDetails + "first/Label name: label \"[FFFFFF]Oak Wand[-]\"");
        StartPathTests.Do("click " + EquipDetails + "btn/equip");
        StartPathTests.RunUntilShown(Outfit + "Image Button 0/dragitem/icon: texture 1100000003");
    }

    [Fact]
    public void TheWandIsPutOnFromTheBagBesideTheRoleWindow()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("equipper01", "Equipa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(RolePage + "dragobject 0/ico: texture 1100000003");
            // The server's grade of the wand (its fight value) beats the nothing worn: the bag marks it.
            StartPathTests.RunUntilShown(RolePage + "dragobject 0/Sprite kuang: sprite 112");

            PutOnTheWand();
            Assert.DoesNotContain(RolePage + "dragobject 0/ico: texture 1100000003", StartPathTests.Screen());
            // The wand's figures join the role's: its fight value on the city's head rises from 238.
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "Figth_Val/figth_val: label \"266\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void TheWornWandIsTakenOffAndTheSealedRingUnsealed()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("stripper01", "Stripa");
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            PutOnTheWand();

            // The role window opened again shows the worn wand in its slot.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.Do("click " + RoleBag + "Image Button close");
            StartPathTests.RunUntilClosed(Outfit);
            StartPathTests.RunUntilClosed(RoleBag);
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(Outfit + "Image Button 0/dragitem/icon: texture 1100000003");

            // Dragged from its worn slot onto the bag, the wand goes back to the bag's first free grid.
            StartPathTests.Do("drag " + Outfit + "Image Button 0/dragitem " + RolePage + "grid(Clone)_0_0");
            StartPathTests.RunUntilShown(RolePage + "dragobject 0/ico: texture 1100000003");
            Assert.DoesNotContain(Outfit + "Image Button 0/dragitem/icon: texture 1100000003", StartPathTests.Screen());

            // The sealed ring's unseal button opens the unsealing; sure with nothing dropped is refused.
            StartPathTests.Do("click " + RolePage + "dragobject 1");
            StartPathTests.RunUntilShown(EquipDetails + "first/Label seal: label \"seal\"");
            StartPathTests.Do("click " + EquipDetails + "btn/unseal");
            StartPathTests.RunFor(0.5f); // the unsealing window loads on a later frame
            StartPathTests.Do("click " + Seal + "Button sure");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"seal choose\"");
            // Dropped there, the level 3 ring costs 90 gold, which the server takes.
            StartPathTests.Do("drag " + RolePage + "dragobject 1 " + Seal + "seal");
            StartPathTests.RunUntilShown(Seal + "money/Label yinbi: label \"90\"");
            StartPathTests.Do("click " + Seal + "Button sure");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"deseal result 0\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"910\"");
            StartPathTests.Do("click " + Seal + "Button close");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void AHealingPotionIsUsedFromTheBagAndTheStackDrops()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("user01", "Usa");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + Bag + "Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(Page + "dragobject 0/Label: label \"5\"");

            StartPathTests.Do("click " + Page + "dragobject 0");
            StartPathTests.RunUntilShown(PotionDetails + "first/Label name: label \"[FFFFFF]Small Healing Potion\"");
            StartPathTests.Do("click " + PotionDetails + "btn/use");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"Use to restore 200 HP.\"");
            StartPathTests.RunUntilShown(Page + "dragobject 0/Label: label \"4\"");
            Assert.Contains(Page + "dragobject 0/ico: texture 1305610001", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
