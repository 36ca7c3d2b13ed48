using System.Linq;
using GameServer;
using Xunit;

// The warehouse, as the player meets it: the storekeeper's button opens the bag beside the
// warehouse, and a potion dragged from the bag onto a warehouse grid is stored by the server,
// and dragged back onto the bag it returns. The warehouse closes by its own button.
public class StorageTests
{
    const string Talk = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/";
    const string Page = Bag + "Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_role_info_Storage/";
    const string Storage = Window + "Panel storagegoods/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Shop = "FTSceneManager/FTSceneMain/ui_scene_NPC_Shop_ui/Camera/Anchor/";

    [Fact]
    public void APotionDraggedFromTheBagIsStoredInTheWarehouseAndTakenBack()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("keeper01", "Keepa");
            string keeperIcon = null;
            StartPathTests.RunUntil(() => (keeperIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_storage"))) != null, "the storekeeper's icon");
            StartPathTests.Do("click " + keeperIcon.Substring(0, keeperIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Talk + "Panel-Store-btn/btn-weapon/icon: sprite 79");
            StartPathTests.Do("click " + Talk + "Panel-Store-btn/btn-weapon");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + Bag + "Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1305610001");

            StartPathTests.Do("drag " + Page + "dragobject 0 " + Storage + "grid(Clone)_0_0");
            StartPathTests.RunUntilShown(Storage + "dragobject 0/ico: texture 1305610001");
            Assert.Contains(Storage + "dragobject 0/Label: label \"5\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(Page + "dragobject 1/ico: texture 1305710001");
            Assert.DoesNotContain(Page + "dragobject 0/ico: texture 1305610001", StartPathTests.Screen());

            // Taken back: dragged onto the bag, the potion returns to its first free grid.
            StartPathTests.Do("drag " + Storage + "dragobject 0 " + Page + "grid(Clone)_0_0");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1305610001");
            Assert.DoesNotContain(Storage + "dragobject 0/ico: texture 1305610001", StartPathTests.Screen());

            // The warehouse closes by its own button, the bag by its own; then the merchant's store
            // and the role window (of the warehouse's window type) open again.
            StartPathTests.Do("click " + Window + "Image Button close");
            StartPathTests.RunUntilClosed(Window);
            StartPathTests.Do("click " + Bag + "Image Button close");
            StartPathTests.RunUntilClosed(Bag);
            string merchantIcon = StartPathTests.Screen().Find(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_shop"));
            StartPathTests.Do("click " + merchantIcon.Substring(0, merchantIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Talk + "Panel-Store-btn/btn-weapon/sp: sprite 42");
            StartPathTests.Do("click " + Talk + "Panel-Store-btn/btn-weapon");
            StartPathTests.RunUntilShown(Shop + "shop_panel/drag_panel/item_table/item0/label_name: label \"[FFFFFF]Small Healing Potion[-]\"");
            StartPathTests.Do("click " + Shop + "button_return");
            StartPathTests.RunUntilClosed(Shop);
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Panel property/Panel/first/name: label \"Keepa\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
