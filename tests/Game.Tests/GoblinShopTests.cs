using System.Collections.Generic;
using System.Linq;
using GameServer;
using Xunit;

// The goblin shop from the city's hall menu: the low box opened once for free and ten times for
// gold, each item drawn by the server from the box's type_treasurebox_ratio rows and put in the
// bag; the high box once for diamonds, its ten opens, above the role's diamonds, refused by the client.
public class GoblinShopTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Shop = "FTSceneManager/FTSceneMain/ui_scene_DiJing_ui/Camera/Panel/Anchor/";
    const string Opened = "FTSceneManager/FTSceneMain/ui_scene_DiJing_ui_box/Camera/Panel/";
    static readonly string[] LowBoxGoods = { "Small Healing Potion", "Small Mana Potion", "Reinforce Stone", "Pet Biscuit" };

    // The names the opened box shows, one for each item it gave.
    static string[] Given()
    {
        return StartPathTests.Screen().Where(line => line.StartsWith(Opened + "top/offset/") && line.Contains("/name: label \"[FFFFFF]"))
            .Select(line => line.Substring(line.IndexOf("[FFFFFF]") + 8).TrimEnd('"')).ToArray();
    }

    // How many of the goods (by their icons) the bag's first page holds.
    static int Held(params string[] icons)
    {
        List<string> screen = StartPathTests.Screen();
        return screen.Where(line => line.Contains("/SampleScrollPanel 0/dragobject ") && icons.Any(icon => line.EndsWith("/ico: texture " + icon)))
            .Select(line => screen.Find(other => other.StartsWith(line.Substring(0, line.LastIndexOf("/ico: ")) + "/Label: label \"")))
            .Sum(label => label == null ? 1 : int.Parse(label.Substring(label.IndexOf("label \"") + 7).TrimEnd('"')));
    }

    static void CloseOpened()
    {
        StartPathTests.Do("click " + Opened + "bottom/offset/Button");
        StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Opened)), "the opened box closed");
    }

    [Fact]
    public void TheLowBoxOpensOnceAndTenTimesIntoTheBag()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("goblin01", "Gobla");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/goblin");
            StartPathTests.RunUntilShown(Shop + "box1/body/detail/page2/ten/Label: label \"900\"");
            Assert.Contains(Shop + "box1/body/detail/page2/one/Label: label \"chest free     \"", StartPathTests.Screen());

            StartPathTests.Do("click " + Shop + "box1/body/detail/page1/Button (look)");
            StartPathTests.Do("click " + Shop + "box1/body/detail/page2/Button1");
            StartPathTests.RunUntil(() => Given().Length == 1, "one item from the box");
            Assert.Contains(Given()[0], LowBoxGoods);
            int consumables = Given().Count(name => name != "Reinforce Stone");
            Assert.Contains(Shop + "box1/body/detail/page2/one/Label: label \"100\"", StartPathTests.Screen());
            CloseOpened();

            // The high box once for 150 of the role's 1,000 diamonds; ten times (1,350) is refused
            // by the client.
            StartPathTests.Do("click " + Shop + "box2/body/detail/page1/Button (look)");
            StartPathTests.Do("click " + Shop + "box2/body/detail/page2/Button1");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Opened + "top/offset/0/name: ")), "one item from the high box");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"850\"");
            CloseOpened();
            StartPathTests.Do("click " + Shop + "box2/body/detail/page2/Button2");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_Dialog_NoMoney/Camera/Anchor/Panel/tips/Label: label \"NoMoney Tip Why Limit\"");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_dialog_Dialog_NoMoney/Camera/Anchor/Panel/close");

            StartPathTests.Do("click " + Shop + "box1/body/detail/page2/Button2");
            StartPathTests.RunUntil(() => Given().Length == 10, "ten items from the box");
            Assert.All(Given(), name => Assert.Contains(name, LowBoxGoods));
            consumables += Given().Count(name => name != "Reinforce Stone");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"100\"");
            CloseOpened();
            StartPathTests.Do("click " + Shop + "bk/close");

            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/bag");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_Package/Panel bag_goods/Panel button_row/Checkbox consum");
            // The consumables the low box gave join the role's five and five potions (goods stack);
            // a stack of one shows no count.
            StartPathTests.RunUntil(() => Held("1305610001", "1305710001", "1306520001") >= 10 + consumables, "the box's goods in the bag");
        }
        finally
        {
            servers.Stop();
        }
    }
}
