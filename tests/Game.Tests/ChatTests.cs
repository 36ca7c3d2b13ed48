using GameServer;
using Xunit;

// The chat panel of the city's main UI: a line typed and sent goes to the server, which relays it
// on the world channel to every role in sight, the sender too; it shows in the panel under the
// role's name.
public class ChatTests
{
    const string Chat = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/ChatAnchor/other/";

    [Fact]
    public void ALineSentInTheChatPanelShowsUnderTheRolesName()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("chatter01", "Chatta");
            StartPathTests.Do("click " + Chat + "chat_com/chat_button");
            StartPathTests.Do("type " + Chat + "chat/channel_panel/chatInput Hello from the city");
            // The panel takes a line five seconds after it starts, and then five after each line of the role's own.
            StartPathTests.RunFor(5f);
            StartPathTests.Do("click " + Chat + "chat/channel_panel/send_button");
            StartPathTests.RunUntilShown(Chat + "chat/UIChanel/Panel/comprehensive/chat_1/chat_0labelH: label \"[FADC00]channel speaker[-][FFFFFF]Chatta:[-]Hello from the city\"");
            // The relayed line of the role's own empties the input.
            Assert.Contains(Chat + "chat/channel_panel/chatInput: input \"\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
