using System.Linq;
using GameServer;
using Xunit;

// The VIP vending machine, as the player meets it: a tap on the machine opens its window with the
// server's goods spinning and the role's diamonds; a spin is refused to a VIP 0 role.
public class VendingTests
{
    const string Machine = "FTSceneManager/FTSceneMain/ui_scene_vip_machine_ui/Camera/Anchor/machine/";

    [Fact]
    public void TheMachineShowsItsGoodsAndRefusesAVipZeroRole()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("vendor01", "Venda");
            string machineIcon = null;
            StartPathTests.RunUntil(() => (machineIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_vip"))) != null, "the machine's icon");
            StartPathTests.Do("click " + machineIcon.Substring(0, machineIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Machine + "Panel/left_panel/rest/Label: label \"vip_machine 1  1000\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Any(line => line.StartsWith(Machine + "Panel/left_panel/reward/name: label ") && line.Contains("Potion x ")), "a good under the pointer");

            StartPathTests.Do("click " + Machine + "Panel/left_panel/button_start");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"vip_machine 3\"");

            // The window closes by its return button, and once the camera has turned back from the
            // machine, the machine's icon opens it again.
            StartPathTests.Do("click " + Machine + "Panel/button_return");
            StartPathTests.RunUntilClosed(Machine);
            StartPathTests.RunFor(0.5f);
            StartPathTests.Do("click " + machineIcon.Substring(0, machineIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Machine + "Panel/left_panel/rest/Label: label \"vip_machine 1  1000\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
