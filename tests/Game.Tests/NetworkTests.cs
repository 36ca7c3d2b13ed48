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
    static void RunFramesUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            FrameLoop.Frame();
            Thread.Sleep(5);
        }
    }

    // The client's record-chat connection to a server on this machine, once connected.
    static FTGameClient ConnectTo(int port, string host = "127.0.0.1")
    {
        bool connected = false;
        FTGameClient.NetStateListner listener = new FTGameClient.NetStateListner();
        listener.OnConnect += () => connected = true;
        FTClientManager manager = FTClientManager.GetManager();
        Assert.True(manager.Connect(FTClientManager.ClientId.RecordChat, host, port, listener));
        RunFramesUntil(() => connected);
        Assert.True(connected);
        return manager.GetClient(FTClientManager.ClientId.RecordChat);
    }

    [Fact]
    public void PacketFramedByXConnectReachesTheHandlerOfItsCommandDecoded()
    {
        // The server echoes every byte, so the packet xConnect frames comes back to be read by it.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        Task.Run(() =>
        {
            using (Socket socket = server.AcceptSocket())
            {
                byte[] buffer = new byte[4096];
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    socket.Send(buffer, count, SocketFlags.None);
                }
            }
        });

        FTGameClient client = ConnectTo(port);
        GM_ServerTime_t received = null;
        client.RegisterMessageHandler(GameMessage.GM_WEBTEST_MESSAGE, (c, packet) => received = FTGameClient.DeserializeProtoBuf<GM_ServerTime_t>(packet));

        Assert.True(client.SendProtoBuf(GameMessage.GM_WEBTEST_MESSAGE, new GM_ServerTime_t { time_t = 1234567890123 }));
        RunFramesUntil(() => received != null);

        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.RecordChat);
        server.Stop();
        Assert.NotNull(received);
        Assert.Equal(1234567890123, received.time_t);
    }

    // Two packets sent close together, many times over, as the client often sends them: each
    // reaches the server, none waits in the queue for a later send to wake the send thread.
    [Fact]
    public void PacketsSentOneJustAfterAnotherAllReachTheServer()
    {
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        long received = 0;
        Task.Run(() =>
        {
            using (Socket socket = server.AcceptSocket())
            {
                byte[] buffer = new byte[4096];
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    Interlocked.Add(ref received, count);
                }
            }
        });

        FTGameClient client = ConnectTo(port);

        GM_ServerTime_t message = new GM_ServerTime_t { time_t = 1234567890123 };
        Assert.True(client.SendProtoBuf(GameMessage.GM_WEBTEST_MESSAGE, message));
        Stopwatch watch = Stopwatch.StartNew();
        while (Interlocked.Read(ref received) == 0 && watch.ElapsedMilliseconds < 5000)
            Thread.Sleep(1);
        long size = Interlocked.Read(ref received);
        Assert.NotEqual(0, size);

        System.Random random = new System.Random(71);
        int sent = 1;
        bool allArrived = true;
        for (int i = 0; i < 20000 && allArrived; ++i)
        {
            client.SendProtoBuf(GameMessage.GM_WEBTEST_MESSAGE, message);
            Thread.SpinWait(random.Next(1000));
            client.SendProtoBuf(GameMessage.GM_WEBTEST_MESSAGE, message);
            sent += 2;
            watch.Restart();
            while (Interlocked.Read(ref received) < sent * size && watch.ElapsedMilliseconds < 2000)
                Thread.SpinWait(100);
            allArrived = Interlocked.Read(ref received) == sent * size;
        }

        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.RecordChat);
        server.Stop();
        Assert.True(allArrived, "a packet of the " + sent + " sent stayed in the queue");
    }

    // Connections made and closed one after another leave no send thread behind waiting for a
    // packet that will never come.
    [Fact]
    public void ClosedConnectionsLeaveNoSendThreadBehind()
    {
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        int threads = Process.GetCurrentProcess().Threads.Count;
        for (int i = 0; i < 20; ++i)
        {
            ConnectTo(port);
            FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.RecordChat);
        }

        RunFramesUntil(() => Process.GetCurrentProcess().Threads.Count < threads + 10);
        server.Stop();
        Assert.InRange(Process.GetCurrentProcess().Threads.Count, 0, threads + 9);
    }

    // A server address that is IPv6 gets a socket of its own family, and the client connects.
    [Fact]
    public void ClientConnectsToAnIPv6Server()
    {
        TcpListener server = new TcpListener(IPAddress.IPv6Loopback, 0);
        // A machine without an IPv6 loopback has no such server to reach.
        try { server.Start(); } catch (SocketException) { return; }
        ConnectTo(((IPEndPoint)server.LocalEndpoint).Port, "::1");
        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.RecordChat);
        server.Stop();
    }
}
