using GameServer;
using Xunit;

// The online gift: the client counts down the online time the server says is left, and the city's
// online gift button gets its mark once the gift is due, not before.
public class OnlineGiftTests
{
    const string Mark = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/Grid/online/icon: sprite red_point";

    [Fact]
    public void TheOnlineGiftIsMarkedOnceItsTimeIsServed()
    {
        // A gift due after three seconds online: the frames run faster than the clock, and the
        // client takes the server's silence of twenty seconds for a lost connection.
        GameServers servers = StartPathTests.StartServersAndPlayer(settings => settings.onlineGiftSeconds = 3);
        try
        {
            StartPathTests.EnterCity("online01", "Onla");
            StartPathTests.RunFor(1f);
            Assert.DoesNotContain(Mark, StartPathTests.Screen());
            StartPathTests.RunFor(4f);
            Assert.Contains(Mark, StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
