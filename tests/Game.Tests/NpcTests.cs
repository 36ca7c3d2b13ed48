using System.Linq;
using GameServer;
using Xunit;

// Talking to an NPC of the city: a tap on the icon over the NPC opens its dialogue with its name and greeting from game.db.
public class NpcTests
{
    const string Store = "FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/Panel/npc-store/";

    [Fact]
    public void TappingTheMerchantOpensHerDialogueWithHerGreeting()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("talker01", "Talka");
            // The merchant's label (its path holds the NPC's instance id) shows her function icon from type_npc;
            // the captain, who holds the role's first quest, opens his quest instead of a greeting.
            string merchantIcon = null;
            StartPathTests.RunUntil(() => (merchantIcon = StartPathTests.Screen().FirstOrDefault(line => line.Contains("/TopShowManager/TopUi_CT_Npc_") && line.EndsWith("/funcIcon: sprite func_shop"))) != null, "the merchant's icon");
            StartPathTests.Do("click " + merchantIcon.Substring(0, merchantIcon.IndexOf(": ")));
            StartPathTests.RunUntilShown(Store + "header/header-name: label \"Mira the Merchant\"");
            Assert.Contains(Store + "AnchorBottomLeft/lb-content: label \"Potions and supplies, friend. Take a look.\"", StartPathTests.Screen());
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_npc_interaction_ui/Camera/AnchorBottom/btn-close");
            StartPathTests.RunUntilClosed(Store);
        }
        finally
        {
            servers.Stop();
        }
    }
}
