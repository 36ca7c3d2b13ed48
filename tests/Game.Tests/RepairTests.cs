using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// Repair at the merchant's shop: her repair list shows the role's equipment with its durability
// (the new role's old ring is worn down to 20 of type_equip's 80); with nothing chosen the client
// refuses, the ring chosen alone is repaired through the server for the 60 gold its confirmation
// shows, after which repairing all finds nothing worn. The wand, put on and worn down by the bites of
// a fight in copy 1101, is then repaired with all for the gold its durability lost.
public class RepairTests
{
    const string Talk = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/";
    const string Shop = "FTSceneManager/FTSceneMain/ui_scene_NPC_Shop_ui/Camera/Anchor/";
    const string Fix = "FTSceneManager/FTSceneMain/ui_scene_NPC_Shop_Fix/";
    const string Durable = "FTSceneManager/FTSceneMain/ui_scene_role_info_Durable/";
    const string RolePage = "FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string EquipDetails = "FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/";
    const string Prompt = "FTSceneManager/FTSceneMain/PromptMessage: label ";

    // The merchant's shop, by her icon and her store button.
    static void OpenShop()
    {
        string merchantIcon = null;
        StartPathTests.RunUntil(() => (merchantIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_shop"))) != null, "the merchant's icon");
        StartPathTests.Do("click " + merchantIcon.Substring(0, merchantIcon.IndexOf(": ")));
        StartPathTests.RunUntilShown(Talk + "Panel-Store-btn/btn-weapon/sp: sprite 42");
        StartPathTests.Do("click " + Talk + "Panel-Store-btn/btn-weapon");
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Shop)), "the shop");
    }

    [Fact]
    public void TheWornRingIsRepairedForGoldAtTheMerchant()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("repairer01", "Repaira");
            OpenShop();

            StartPathTests.Do("click " + Shop + "fix/btn_wear");
            StartPathTests.RunUntilShown(Fix + "DragPanel/ItemList/item1/naijiudu: label \"20/80\"");
            Assert.Contains(Fix + "DragPanel/ItemList/item1/name: label \"[00F0FF]Copper Ring\"", StartPathTests.Screen());
            Assert.Contains(Fix + "DragPanel/ItemList/item0/naijiudu: label \"100/100\"", StartPathTests.Screen());
            Assert.Contains(Fix + "money: label \"60\"", StartPathTests.Screen());
            // The repair page closes by its button and opens again.
            StartPathTests.Do("click " + Fix + "close");
            StartPathTests.RunUntilClosed(Fix);
            StartPathTests.Do("click " + Shop + "fix/btn_wear");
            StartPathTests.RunUntilShown(Fix + "DragPanel/ItemList/item1/naijiudu: label \"20/80\"");
            // Nothing chosen: the client refuses.
            StartPathTests.Do("click " + Fix + "DragPanel/ItemList/item0");
            StartPathTests.Do("click " + Fix + "DragPanel/ItemList/item1");
            StartPathTests.Do("click " + Fix + "sure");
            StartPathTests.RunUntilShown(Prompt + "\"npc_shop_fix_notchoose\"");

            StartPathTests.Do("click " + Fix + "DragPanel/ItemList/item1");
            StartPathTests.Do("click " + Fix + "sure");
            StartPathTests.RunUntilShown(Durable + "Label durable: label \"20/80\"");
            Assert.Contains(Durable + "Label money: label \"60\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Durable + "Button sure");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"940\"");

            StartPathTests.Do("click " + Shop + "fix/btn_all");
            StartPathTests.RunUntilShown(Prompt + "\"npc_shop_fix 3\"");
            // The shop closes by its return button.
            StartPathTests.Do("click " + Shop + "button_return");
            StartPathTests.RunUntilClosed(Shop);

            // The wand put on (head_btn, the wand in the bag beside, its equip button), the monsters
            // of copy 1101 bite the role, each bite wearing the wand down a point; back in the
            // city, repairing all pays a gold a point.
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown(RolePage + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + RolePage + "dragobject 0");
            StartPathTests.RunUntilShown(EquipDetails + "first/Label name: label \"[FFFFFF]Oak Wand[-]\"");
            StartPathTests.Do("click " + EquipDetails + "btn/equip");
            FightTests.EnterCopy(1);
            StartPathTests.RunUntil(() => FightTests.HeadHp() < 380, "the monsters' bites");
            StartPathTests.Do("click " + FightTests.Hud + "Plugs/Pause/button");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + FightTests.Main + "ui_scene_fb_battle_Pause/Camera/Anchor/Panel/BackToCity"), "the pause's way back");
            OpenShop();
            StartPathTests.Do("click " + Shop + "fix/btn_all");
            string worn = null;
            StartPathTests.RunUntil(() => (worn = StartPathTests.Screen().Find(line => line.StartsWith(Durable + "Label durable: "))) != null, "the repair of all");
            int left = int.Parse(Regex.Match(worn, "\"(\\d+)/100\"").Groups[1].Value);
            Assert.InRange(left, 0, 99);
            Assert.Contains(Durable + "Label money: label \"" + (100 - left) + "\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Durable + "Button sure");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"" + (940 - 100 + left) + "\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
