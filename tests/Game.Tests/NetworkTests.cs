/*
 * Sends a protobuf message through the client's RecordChat connection to a local echo server and
 * checks that the framed bytes come back to the handler registered for that command. The message
 * is decoded with its original value.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using FallenTitan;
using PBMessage;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Pumps the client's frame loop, which is where connection events and received packets are
    /// delivered, for at most 5 seconds; on timeout it returns quietly and leaves the failure to
    /// the caller's assertion.
    /// </summary>
    static void RunFramesUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            FrameLoop.Frame();
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void PacketFramedByXConnectReachesTheHandlerOfItsCommandDecoded()
    {
        // The server echoes every byte, so the packet xConnect frames comes back to be read by it.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system pick a free port, which is then read back from the bound
        // endpoint.
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        Task.Run(() =>
        {
            using (Socket socket = server.AcceptSocket())
            {
                byte[] buffer = new byte[4096];
                int count;
                // Receive returns 0 once the client disconnects, which ends the echo loop and
                // disposes the socket.
                while ((count = socket.Receive(buffer)) > 0)
                {
                    socket.Send(buffer, count, SocketFlags.None);
                }
            }
        });

        bool connected = false;
        FTGameClient.NetStateListner listener = new FTGameClient.NetStateListner();
        listener.OnConnect += () => connected = true;
        FTClientManager manager = FTClientManager.GetManager();
        Assert.True(manager.Connect(FTClientManager.ClientId.RecordChat, "127.0.0.1", port, listener));
        FTGameClient client = manager.GetClient(FTClientManager.ClientId.RecordChat);
        GM_ServerTime_t received = null;
        client.RegisterMessageHandler(GameMessage.GM_WEBTEST_MESSAGE, (c, packet) => received = FTGameClient.DeserializeProtoBuf<GM_ServerTime_t>(packet));

        // The listener's OnConnect only fires during a frame, so frames must run before sending.
        RunFramesUntil(() => connected);
        Assert.True(client.SendProtoBuf(GameMessage.GM_WEBTEST_MESSAGE, new GM_ServerTime_t { time_t = 1234567890123 }));
        RunFramesUntil(() => received != null);

        // Cleanup comes before the final asserts so a wrong value still closes the connection and
        // the listener.
        manager.Disconnect(FTClientManager.ClientId.RecordChat);
        server.Stop();
        Assert.NotNull(received);
        Assert.Equal(1234567890123, received.time_t);
    }
}
