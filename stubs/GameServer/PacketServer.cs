// Stands in for the game's servers: one TCP server that speaks the client's framing (ZalveFen.GTNetPacket, bodies by PBMessageSerializer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZalveFen;

namespace GameServer
{
    // One client connection: what it has told the server so far, and the way back to it.
    public class Session
    {
        static readonly PBMessageSerializer serializer = new PBMessageSerializer();

        readonly Socket socket;
        readonly object sendLock = new object();

        public int accountId;
        public int roleId;

        public Session(Socket socket)
        {
            this.socket = socket;
        }

        public void Send<T>(GameMessage command, T message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, message);
                SendBody(command, stream.ToArray());
            }
        }

        public void SendEmpty(GameMessage command)
        {
            SendBody(command, new byte[0]);
        }

        public void SendBody(GameMessage command, byte[] body)
        {
            GTNetPacket packet = new GTNetPacket((int)command, body.Length);
            packet.setData(body);
            lock (sendLock)
            {
                socket.Send(packet.getBuffer());
            }
        }

        // The request's message; a body that ends with the client's 4-byte check number is read without it.
        public static T Read<T>(GTNetPacket packet)
        {
            using (MemoryStream stream = new MemoryStream(packet.getBuffer(), GTNetPacket.PACK_HEAD_SIZE, BodySize(packet)))
            {
                return (T)serializer.Deserialize(stream, null, typeof(T));
            }
        }

        // The request's raw body, without the check number.
        public static byte[] Body(GTNetPacket packet)
        {
            byte[] body = new byte[BodySize(packet)];
            Array.Copy(packet.getBuffer(), GTNetPacket.PACK_HEAD_SIZE, body, 0, body.Length);
            return body;
        }

        static int BodySize(GTNetPacket packet)
        {
            int size = packet.Size();
            if (BitConverter.ToUInt16(packet.getBuffer(), GTNetPacket.PACK_CODE_OFFSET) == 1)
                size -= 4;
            return size;
        }

        internal GTNetPacket Receive()
        {
            byte[] head = ReadExactly(GTNetPacket.PACK_HEAD_SIZE);
            if (head == null || !GTNetPacket.isPackHead(head))
                return null;
            int length = BitConverter.ToInt32(head, GTNetPacket.PACK_LENGTH_OFFSET);
            if (length < GTNetPacket.PACK_HEAD_SIZE)
                return null;
            GTNetPacket packet = new GTNetPacket(0, length - GTNetPacket.PACK_HEAD_SIZE);
            packet.setPackHead(head);
            byte[] body = ReadExactly(packet.Size());
            if (body == null)
                return null;
            packet.setData(body);
            return packet;
        }

        byte[] ReadExactly(int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(data, read, count - read, SocketFlags.None);
                if (n <= 0)
                    return null;
                read += n;
            }
            return data;
        }

        internal void Close()
        {
            try { socket.Shutdown(SocketShutdown.Both); } catch (SocketException) { } catch (ObjectDisposedException) { }
            socket.Close();
        }
    }

    // Accepts the client's connections and hands each request to the handler of its message id;
    // a request with no handler is logged and left unanswered.
    public class PacketServer
    {
        readonly string name;
        readonly Dictionary<int, Action<Session, GTNetPacket>> handlers = new Dictionary<int, Action<Session, GTNetPacket>>();
        readonly List<Session> sessions = new List<Session>();
        TcpListener listener;

        public int Port { get; private set; }

        // Told of each client that goes.
        public event Action<Session> Disconnected;

        // The clients connected now.
        public int SessionCount { get { lock (sessions) return sessions.Count; } }

        // Told of each connection that has ended, after it has left the list.
        public Action<Session> Closed;

        public PacketServer(string name)
        {
            this.name = name;
        }

        public void Handle(GameMessage command, Action<Session, GTNetPacket> handler)
        {
            handlers[(int)command] = handler;
        }

        public void Start(string host, int port)
        {
            listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(Accept) { IsBackground = true, Name = name };
            thread.Start();
            Log("listening on " + host + ":" + Port);
        }

        // The same message to every client connected.
        public void SendToAll<T>(GameMessage command, T message)
        {
            Session[] all;
            lock (sessions)
                all = sessions.ToArray();
            SendTo(all, command, message);
        }

        // The message to the clients whose role is in the game under that id.
        public void SendToRole<T>(int roleId, GameMessage command, T message)
        {
            Session[] all;
            lock (sessions)
                all = sessions.FindAll(session => session.roleId == roleId).ToArray();
            SendTo(all, command, message);
        }

        // The same message to each of these clients; one gone meanwhile is passed over.
        public static void SendTo<T>(IEnumerable<Session> to, GameMessage command, T message)
        {
            foreach (Session session in to)
            {
                try { session.Send(command, message); }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        // Drops every client connection, as a server that loses them would; the listener stays.
        public void DropAll()
        {
            Session[] all;
            lock (sessions)
                all = sessions.ToArray();
            foreach (Session session in all)
                session.Close();
        }

        public void Stop()
        {
            listener.Stop();
            lock (sessions)
            {
                foreach (Session session in sessions)
                    session.Close();
                sessions.Clear();
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    socket.NoDelay = true;
                    Session session = new Session(socket);
                    lock (sessions)
                        sessions.Add(session);
                    Thread thread = new Thread(() => Serve(session)) { IsBackground = true, Name = name };
                    thread.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(Session session)
        {
            Log("client connected");
            try
            {
                GTNetPacket packet;
                while ((packet = session.Receive()) != null)
                {
                    Action<Session, GTNetPacket> handler;
                    if (!handlers.TryGetValue(packet.command, out handler))
                    {
                        Log("unknown request " + (GameMessage)packet.command + " (" + packet.command + "), " + packet.Size() + " bytes, left unanswered");
                        continue;
                    }
                    Log("request " + (GameMessage)packet.command);
                    try
                    {
                        handler(session, packet);
                    }
                    catch (Exception ex) when (!(ex is SocketException || ex is ObjectDisposedException))
                    {
                        Log("error in " + (GameMessage)packet.command + ": " + ex);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            lock (sessions)
                sessions.Remove(session);
            session.Close();
            if (Disconnected != null)
                Disconnected(session);
            Log("client disconnected");
            if (Closed != null)
                Closed(session);
        }

        void Log(string text)
        {
            Console.WriteLine("[" + name + "] " + text);
        }
    }
}
