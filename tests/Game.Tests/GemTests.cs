using GameServer;
using Xunit;

// Gems from the city's gem button (GemstoneModel.OpenGenstoneUI, the gem window on its inlay tab):
// the wand's first hole opened through the server for 20 diamonds after the model's confirmation,
// a Chipped Ruby of the new role's gem bag inlaid in it (type_gemappend's bonus shown), an inlay
// without a chosen hole refused; then on the compose tab three rubies composed into a Ruby for the
// 50 diamonds the dialog shows (type_gemcompose); the bonus still named at the next login.
public class GemTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Gem = "FTSceneManager/FTSceneMain/ui_scene_smithy_gem/Camera/Anchor/Panel/";
    const string Sure = "FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
    const string Prompt = "FTSceneManager/FTSceneMain/PromptMessage: label ";

    [Fact]
    public void ARubyIsInlaidInTheWandAndThreeComposed()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("jeweller01", "Jewella");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/gem");
            StartPathTests.RunUntilShown(Gem + "beset/equip/0/name: label \"[FFFFFF]Oak Wand\"");
            Assert.Contains(Gem + "gems/0/name: label \"[FFFFFF]Chipped Ruby[-] x5\"", StartPathTests.Screen());
            // No hole chosen: the window refuses the inlay.
            StartPathTests.Do("click " + Gem + "gems/0/btn");
            StartPathTests.RunUntilShown(Prompt + "\"gem choose hole\"");

            StartPathTests.Do("click " + Gem + "beset/equip/0");
            StartPathTests.RunUntilShown(Gem + "beset/hole/0/Label: label \"gem hole locked\"");
            StartPathTests.Do("click " + Gem + "beset/hole/0");
            StartPathTests.RunUntilShown(Sure + "Label text: label \"gem open hole20gem diamond\"");
            StartPathTests.Do("click " + Sure + "btnOK");
            StartPathTests.RunUntilShown(Gem + "beset/hole/0/Label: label \"gem hole empty\"");
            Assert.Contains(StartPathTests.CityHead + "ResUI/diamond/Label: label \"980\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Gem + "beset/hole/0");
            StartPathTests.RunUntilShown(Gem + "beset/hole/0/Label: label \"gem hole chosen\"");
            StartPathTests.Do("click " + Gem + "gems/0/btn");
            StartPathTests.RunUntilShown(Gem + "beset/hole/0/Label: label \"[FFFFFF]Chipped Ruby[-] magattack + 10\"");
            StartPathTests.RunUntilShown(Gem + "gems/0/name: label \"[FFFFFF]Chipped Ruby[-] x4\"");

            StartPathTests.Do("click " + Gem + "top/compose");
            StartPathTests.RunUntilShown(Gem + "gems/title: label \"gem tab 1\"");
            StartPathTests.Do("click " + Gem + "gems/0/btn");
            StartPathTests.RunUntilShown(Sure + "Label text: label \"gem compose sure50\"");
            StartPathTests.Do("click " + Sure + "btnOK");
            StartPathTests.RunUntilShown(Prompt + "\"gem compose result 0[00F0FF]Ruby\"");
            StartPathTests.RunUntilShown(Gem + "gems/1/name: label \"[00F0FF]Ruby[-] x1\"");
            // The price shown is the price taken; the list holds one row a gem.
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"930\"");
            Assert.Equal(new[] { Gem + "gems/0/name: label \"[FFFFFF]Chipped Ruby[-] x1\"", Gem + "gems/1/name: label \"[00F0FF]Ruby[-] x1\"" },
                StartPathTests.Screen().FindAll(line => line.StartsWith(Gem + "gems/") && line.Contains("/name: ")));
            StartPathTests.Do("click " + Gem + "bk/close");

            // At the next login (switch role, the same role again) the inlaid ruby's bonus keeps
            // its attribute's name.
            RankTests.SwitchRole("Jewella");
            RankTests.EnterListedRole(0, "Jewella");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/gem");
            StartPathTests.RunUntilShown(Gem + "beset/equip/0/name: label \"[FFFFFF]Oak Wand\"");
            StartPathTests.Do("click " + Gem + "beset/equip/0");
            StartPathTests.RunUntilShown(Gem + "beset/hole/0/Label: label \"[FFFFFF]Chipped Ruby[-] magattack + 10\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
