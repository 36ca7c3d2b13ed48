using GameServer;
using Xunit;

// The smithy's equipment shop from the city's break-down button: the new role's copper ring, a
// quality the shop checks at once, broken down through the server into the Machine Parts of
// game.db (type_equip_refine's resolvenum); then its exchange tab lists type_equip_store's gear,
// refuses by the client the ring the parts cannot pay for, and exchanges them for a Cloth Robe.
// The parts to come follow the pieces checked.
public class ResolveTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Shop = "FTSceneManager/FTSceneMain/ui_scene_smithy_equipShop/Camera/Anchor/Panel/";
    const string Bag = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Received = "FTSceneManager/FTSceneMain/ui_scene_goods_use_goodsrecieve_UI/Camera/Anchor/Panel/goodsinfo/";

    [Fact]
    public void TheRingIsBrokenDownAndItsPartsExchangedForARobe()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("resolver01", "Resolva");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/resolve");
            StartPathTests.RunUntilShown(Shop + "resolve/Panel/1/name: label \"[00F0FF]Copper Ring\"");
            // The shop opens the bag beside it as it starts; a player breaks down once both stand.
            // While the bag still loads the client opens no other window (the received goods).
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Bag)), "the bag beside the shop");
            Assert.Contains(Shop + "resolve/Panel/1: checkbox on", StartPathTests.Screen());
            Assert.Contains(Shop + "resolve/material/Label: label \"2\"", StartPathTests.Screen());
            // The total follows the rows' checks: nothing with the ring unchecked, its 2 parts again checked.
            StartPathTests.Do("click " + Shop + "resolve/Panel/1");
            StartPathTests.RunUntilShown(Shop + "resolve/material/Label: label \"0\"");
            StartPathTests.Do("click " + Shop + "resolve/Panel/1");
            StartPathTests.RunUntilShown(Shop + "resolve/material/Label: label \"2\"");

            StartPathTests.Do("click " + Shop + "resolve/Button");
            StartPathTests.RunUntilShown(Received + "Title: label \"GoodsRecieve_Title\"");
            Assert.DoesNotContain(Shop + "resolve/Panel/1/name: label \"[00F0FF]Copper Ring\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Received + "Btn_sure");

            StartPathTests.Do("click " + Shop + "top/tag1");
            StartPathTests.RunUntilShown(Shop + "exchange/Panel/table/1/name: label \"[00F0FF]Copper Ring\"");
            Assert.Contains(Shop + "exchange/Panel/table/0/name: label \"[FFFFFF]Cloth Robe\"", StartPathTests.Screen());
            Assert.Contains(Shop + "exchange/material/num: label \"2\"", StartPathTests.Screen());
            // The ring costs 3 parts: the client refuses it.
            StartPathTests.Do("click " + Shop + "exchange/Panel/table/1/btn_buy");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"equip exchange result 2\"");
            StartPathTests.Do("click " + Shop + "exchange/Panel/table/0/btn_buy");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog-select-num_dialog-select-num/Camera/Panel/text/lb-para1-value: label \"2\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog-select-num_dialog-select-num/Camera/Panel/dialog/btn-ok");
            StartPathTests.RunUntilShown(Shop + "exchange/material/num: label \"0\"");
            StartPathTests.RunUntilShown(Bag + "dragobject 1/ico: texture 1100000004");
            StartPathTests.RunUntilShown(Received + "Title: label \"GoodsRecieve_Title\"");
            StartPathTests.Do("click " + Received + "Btn_sure");

            // The window closes by its button and opens again, listing the robe.
            StartPathTests.Do("click " + Shop + "bk/close");
            StartPathTests.RunUntilClosed(Shop);
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/resolve");
            StartPathTests.RunUntilShown(Shop + "resolve/Panel/1/name: label \"[FFFFFF]Cloth Robe\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
