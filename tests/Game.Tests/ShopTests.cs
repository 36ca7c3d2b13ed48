using System.Linq;
using GameServer;
using Xunit;

// The merchant's shop, as the player meets it: her store button opens the shop on the goods the
// server lists for her, and a potion bought there costs the role its price in money and lands in its bag.
// The shop closes by its return button.
public class ShopTests
{
    const string Talk = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/";
    const string Shop = "FTSceneManager/FTSceneMain/ui_scene_NPC_Shop_ui/";
    const string Row = Shop + "Camera/Anchor/shop_panel/drag_panel/item_table/item0/";
    const string Count = "FTSceneManager/FTSceneMain/ui_dialog-select-num_dialog-select-num/Camera/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";

    [Fact]
    public void TheMerchantSellsAPotionForItsPriceInMoneyIntoTheBag()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("shopper01", "Shoppa");
            string merchantIcon = null;
            StartPathTests.RunUntil(() => (merchantIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_shop"))) != null, "the merchant's icon");
            StartPathTests.Do("click " + merchantIcon.Substring(0, merchantIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Talk + "Panel-Store-btn/btn-weapon/sp: sprite 42");

            // Her store: the healing potion's tab opens first, the potion at type_object's price.
            StartPathTests.Do("click " + Talk + "Panel-Store-btn/btn-weapon");
            StartPathTests.RunUntilShown(Row + "label_name: label \"[FFFFFF]Small Healing Potion[-]\"");
            Assert.Contains(Row + "label_price: label \"20\"", StartPathTests.Screen());

            // One potion bought: the server takes 20 of the role's 1,000 and names what it gave.
            StartPathTests.Do("click " + Row + "btn_buy");
            StartPathTests.RunUntilShown(Count + "Panel/text/lb-para3-value: label \"20\"");
            StartPathTests.Do("click " + Count + "Panel/dialog/btn-ok");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"980\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Any(line => line.StartsWith("FTSceneManager/FTSceneMain/PromptMessage: ") && line.Contains("[Small Healing Potion]1")), "the purchase's prompt");
            // Her second tab (Shop_layer MP_harmacy 31) holds the mana potion.
            StartPathTests.Do("click " + Shop + "Camera/Anchor/shop_tag/tag31");
            StartPathTests.RunUntilShown(Row + "label_name: label \"[FFFFFF]Small Mana Potion[-]\"");

            // Her store closes by its return button; the head then opens the role window (a window
            // of the store's type) with the bag beside it, whose consumables show the bought potion
            // joined to the role's stack of five (stacks hold 99).
            StartPathTests.Do("click " + Shop + "Camera/Anchor/button_return");
            StartPathTests.RunUntilClosed(Shop);
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel property/Panel/first/name: label \"Shoppa\"");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + Bag + "Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1305610001");
            Assert.Contains(Page + "dragobject 0/Label: label \"6\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Page + "dragobject 2/"));
        }
        finally
        {
            servers.Stop();
        }
    }
}
