using GameServer;
using Xunit;

// The mall, opened from the city's hall menu: the goods of its first tab as the server lists them,
// named from the game data, and one bought with the role's diamonds; the mall closes by its return
// button and opens again.
public class MallTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Count = "FTSceneManager/FTSceneMain/ui_dialog-Shoping_dialog-select-num/Camera/";
    const string Mall = "FTSceneManager/FTSceneMain/ui_scene_shopmall_ui/";
    const string Table = Mall + "Camera/Anchor/Body/public/table/";

    [Fact]
    public void AGoodOfTheMallIsBoughtWithDiamonds()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("maller01", "Malla");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/shop");
            StartPathTests.RunUntilShown(Table + "0000000001/name: label \"[00F0FF]Wish Gift Box\"");
            Assert.Contains(Table + "0000000001/2/name: label \"30\"", StartPathTests.Screen());
            Assert.Contains(Table + "0000000000/name: label \"[FFFFFF]Reinforce Stone\"", StartPathTests.Screen());

            // One gift box bought: the server takes its 30 of the role's 1,000 diamonds.
            StartPathTests.Do("click " + Table + "0000000001/2");
            StartPathTests.RunUntilShown(Count + "Panel/text/lb-para3-value: label \"30\"");
            StartPathTests.Do("click " + Count + "Panel/dialog/btn-ok");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"970\"");

            StartPathTests.Do("click " + Mall + "Camera/Anchor/bk/return");
            StartPathTests.RunUntilClosed(Mall);
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/shop");
            StartPathTests.RunUntilShown(Table + "0000000001/name: label \"[00F0FF]Wish Gift Box\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
