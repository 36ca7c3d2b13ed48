using System.Linq;
using GameServer;
using Xunit;

// Talking to an NPC of the city: a tap on the icon over the NPC opens its dialogue with its name and greeting from game.db.
public class NpcTests
{
    const string Chart = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/Panel/npc-chart/";

    [Fact]
    public void TappingTheCaptainOpensHisDialogueWithHisGreeting()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("talker01", "Talka");
            // The captain's label (its path holds the NPC's instance id) shows his function icon from type_npc.
            string captainIcon = null;
            StartPathTests.RunUntil(() => (captainIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_task"))) != null, "the captain's icon");
            StartPathTests.Do("click " + captainIcon.Substring(0, captainIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Chart + "header/header-name: label \"Captain Aldric\"");
            Assert.Contains(Chart + "AnchorBottomLeft/lb-content: label \"The forest is not safe. Will you help us?\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
