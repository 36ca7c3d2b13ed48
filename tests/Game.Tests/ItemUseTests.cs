using GameServer;
using Xunit;

// Boxes and cards bought in the mall and used from the bag: a gift bag and a wish box open in their
// windows and the server's goods show in the receive window and the bag; a rename card's window
// refuses an empty name itself, and the server's new name shows over the role, for a second player
// in the city too, and as the leader's in its guild's window, the role's own and a member's.
public class ItemUseTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Mall = "FTSceneManager/FTSceneMain/ui_scene_shopmall_ui/Camera/Anchor/Body/public/table/";
    const string Page = "FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
    const string Use = "FTSceneManager/FTSceneMain/ui_scene_role_info_material_details_ui/Camera/Anchor/Panel out_details/details/btn/use";
    const string Received = "FTSceneManager/FTSceneMain/ui_scene_goods_use_goodsrecieve_UI/Camera/Anchor/Panel/goodsinfo/";
    const string Rename = "FTSceneManager/FTSceneMain/ui_scene_goods_use_ChangeName_changename_ui/Camera/Anchor/Panel/windows/";
    const string Top = "FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/";
    const string Guild = "FTSceneManager/FTSceneMain/ui_scene_union_ui/Camera/Panel/";

    static void Buy(string good, string diamondsLeft)
    {
        StartPathTests.Do("click " + Mall + good);
        StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog-Shoping_dialog-select-num/Camera/Panel/dialog/btn-ok");
        StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"" + diamondsLeft + "\"");
    }

    static void UseFromBag(string grid)
    {
        StartPathTests.Do("click " + Page + "dragobject " + grid);
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Use.Replace("btn/use", "first/Label name"))), "the item's details");
        StartPathTests.Do("click " + Use);
    }

    [Fact]
    public void BoxesOpenIntoTheBagAndTheRenameCardRenamesTheRole()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("opener01", "Opena");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/shop");
            StartPathTests.RunUntilShown(Mall + "0000000004/name: label \"[00F0FF]Rename Card\"");
            Buy("0000000002/3", "990");
            Buy("0000000001/2", "960");
            Buy("0000000004/5", "940");
            GuildTests.FoundGuild("Brakovia");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            StartPathTests.RunUntilShown(Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(Page + "dragobject 2/ico: texture 1308230002");

            // The gift bag gives three healing potions, which join the role's five, and a Reinforce Stone.
            UseFromBag("2");
            StartPathTests.RunUntilShown(Received + "RecieveGoods/item0/GoodsName: label \"[FFFFFF]Small Healing Potion * 3\"");
            Assert.Contains(Received + "RecieveGoods/item1/GoodsName: label \"[FFFFFF]Reinforce Stone * 1\"", StartPathTests.Screen());
            Assert.Contains(Page + "dragobject 0/Label: label \"8\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Received + "Btn_sure");

            // The wish box (grid 3) gives two mana potions.
            UseFromBag("3");
            StartPathTests.RunUntilShown(Received + "RecieveGoods/item0/GoodsName: label \"[FFFFFF]Small Mana Potion * 2\"");
            StartPathTests.Do("click " + Received + "Btn_sure");

            // A second player in the city sees the role come into sight under its name.
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("watcher01", "Watcha");
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Opena\"");
            StartPathTests.SwitchPlayer();

            UseFromBag("4");
            StartPathTests.RunUntilShown(Rename + "name: label \"Opena\"");
            StartPathTests.Do("click " + Rename + "Image Button sure");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"change_name_error 0\"");
            StartPathTests.Do("type " + Rename + "Input Renamed");
            StartPathTests.Do("click " + Rename + "Image Button sure");
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_1/name: label \"[00FF00]Renamed\"");
            // The new name is told apart from the card's answer, which closes the window.
            StartPathTests.RunUntilClosed(Rename);

            // The second player is told the new name, and sees it again when it comes into the city anew.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Renamed\"");
            RankTests.SwitchRole("Watcha");
            StartPathTests.Do("click " + RankTests.Select + "role_list/role_0");
            StartPathTests.Do("click " + RankTests.Select + "Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_1/name: label \"[FFFFFF]Renamed\"");

            // The role's guild, founded before the rename, names its leader by the new name in the
            // leader's guild window and in that of the second player's role, which joins it.
            GuildTests.ApplyToFirstGuild("Brakovia");
            StartPathTests.SwitchPlayer();
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/guild");
            StartPathTests.RunUntilShown(Guild + "Index/Detail/name_table/boss: label \"Renamed\"");
            StartPathTests.Do("click " + Guild + "Kind/log_btn");
            StartPathTests.RunUntilShown(Guild + "Union_log/Applay/Panel/Table/2/name: label \"Watcha\"");
            StartPathTests.Do("click " + Guild + "Union_log/Applay/Panel/Table/2/yes");
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"Brakoviaunion warn 9\"");
            StartPathTests.RunFor(1f); // the notice's OK opens the guild window once the guild's answer is in
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
            StartPathTests.RunUntilShown(Guild + "Index/Detail/name_table/boss: label \"Renamed\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
