using System.Collections.Generic;
using System.IO;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// One connection to a server over xConnect. Packets are read on xConnect's thread and handed,
    /// each frame in Update on the main thread, to the handlers registered for their command and to
    /// those of MessageRecieveHandle; the listener hears of connect and disconnect there as well.
    /// </summary>
    public class FTGameClient
    {
        /// <summary>
        /// What a connection's owner hears: OnConnect, OnDisconnect, and update once a frame.
        /// </summary>
        public class NetStateListner
        {
            public NetWorkHandFun OnConnect;
            public NetWorkHandFun OnDisconnect;
            public NetWorkHandFun update;
        }

        private static PBMessageSerializer mSerializer = new PBMessageSerializer();

        private xConnect m_Connect;
        private NetStateListner m_Listener;
        private Dictionary<int, OnRecvMessageDelegate> m_Handlers = new Dictionary<int, OnRecvMessageDelegate>();
        private List<GTNetPacket> m_ReceivePacks = new List<GTNetPacket>();

        public FTGameClient(NetStateListner listener)
        {
            m_Listener = listener;
            m_Connect = new xConnect();
            m_Connect.DisctioConnectHandle = CallDisconnect;
        }

        public NetStateListner Listener
        {
            set { m_Listener = value; }
            get { return m_Listener; }
        }

        /// <summary>
        /// Each connection gets its own xConnect: the threads of the one before end as its socket
        /// closes, and on the same xConnect they would close the new socket too.
        /// </summary>
        public bool connect(string ip, int port)
        {
            m_Connect.close();
            m_Connect = new xConnect();
            m_Connect.DisctioConnectHandle = CallDisconnect;
            return m_Connect.connect(ip, port);
        }

        public bool reconnect()
        {
            return m_Connect.reconnect();
        }

        /// <summary>
        /// Closes the connection without telling the listener, since its owner asked for it.
        /// </summary>
        public void Disconnect()
        {
            m_Connect.close();
            m_Connect.needCallDisConnected = false;
        }

        public bool IsConnected()
        {
            return m_Connect.isConnect();
        }

        /// <summary>
        /// Set to have the connection closed in the next Update.
        /// </summary>
        public bool needClose
        {
            set { m_Connect.m_needClose = value; }
            get { return m_Connect.m_needClose; }
        }

        public void RegisterMessageHandler(int command, OnRecvMessageDelegate handler)
        {
            OnRecvMessageDelegate handlers;
            m_Handlers.TryGetValue(command, out handlers);
            m_Handlers[command] = (handlers - handler) + handler;
        }

        public void RegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            RegisterMessageHandler((int)command, handler);
        }

        public void RegisterMessageHandler(int[] commands, OnRecvMessageDelegate handler)
        {
            foreach (int command in commands)
            {
                RegisterMessageHandler(command, handler);
            }
        }

        public void RegisterMessageHandler(GameMessage[] commands, OnRecvMessageDelegate handler)
        {
            foreach (GameMessage command in commands)
            {
                RegisterMessageHandler((int)command, handler);
            }
        }

        public void UnRegisterMessageHandler(int command, OnRecvMessageDelegate handler)
        {
            OnRecvMessageDelegate handlers;
            if (m_Handlers.TryGetValue(command, out handlers))
            {
                m_Handlers[command] = handlers - handler;
            }
        }

        public void UnRegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
        {
            UnRegisterMessageHandler((int)command, handler);
        }

        public void UnRegisterMessageHandler(int[] commands, OnRecvMessageDelegate handler)
        {
            foreach (int command in commands)
            {
                UnRegisterMessageHandler(command, handler);
            }
        }

        public void UnRegisterMessageHandler(GameMessage[] commands, OnRecvMessageDelegate handler)
        {
            foreach (GameMessage command in commands)
            {
                UnRegisterMessageHandler((int)command, handler);
            }
        }

        /// <summary>
        /// Drops every handler of that object (a model that ends), whatever command it was for.
        /// </summary>
        public void UnRegisterMessageHandlers(object target)
        {
            foreach (int command in new List<int>(m_Handlers.Keys))
            {
                foreach (System.Delegate handler in m_Handlers[command]?.GetInvocationList() ?? new System.Delegate[0])
                {
                    if (handler.Target == target)
                    {
                        UnRegisterMessageHandler(command, (OnRecvMessageDelegate)handler);
                    }
                }
            }
        }

        public bool SendProtoBuf<T>(int command, T message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                mSerializer.Serialize(stream, message);
                return SendMessage(command, stream.ToArray());
            }
        }

        public bool SendProtoBuf<T>(uint command, T message)
        {
            return SendProtoBuf<T>((int)command, message);
        }

        public bool SendProtoBuf<T>(GameMessage command, T message)
        {
            return SendProtoBuf<T>((int)command, message);
        }

        public bool SendMessageEmpty(int command)
        {
            return SendMessage(command, new byte[0]);
        }

        public bool SendMessageEmpty(uint command)
        {
            return SendMessageEmpty((int)command);
        }

        public bool SendMessageEmpty(GameMessage command)
        {
            return SendMessageEmpty((int)command);
        }

        public bool SendMessage(int command, byte[] data)
        {
            return SendMessage((uint)command, data, 0, 0);
        }

        /// <summary>
        /// Queues a raw body; false while the connection is not made.
        /// </summary>
        public bool SendMessage(uint command, byte[] data, uint playerId, uint serverId)
        {
            if (!m_Connect.isConnect())
            {
                Helper.LogWarning("send message " + command + " while not connected");
                return false;
            }
            return m_Connect.sendMessage((int)command, (int)playerId, (int)serverId, data);
        }

        public static T DeserializeProtoBuf<T>(GTNetPacket packet)
        {
            using (MemoryStream stream = new MemoryStream(packet.getBuffer(), GTNetPacket.PACK_HEAD_SIZE, packet.Size()))
            {
                return (T)mSerializer.Deserialize(stream, null, typeof(T));
            }
        }

        /// <summary>
        /// Run once a frame on the main thread (FTClientManager does it).
        /// </summary>
        public void Update()
        {
            if (m_Connect.needCallConnected)
            {
                m_Connect.needCallConnected = false;
                if (m_Listener != null && m_Listener.OnConnect != null)
                {
                    m_Listener.OnConnect();
                }
            }
            if (m_Connect.m_needClose)
            {
                m_Connect.close();
            }

            m_Connect.getAllReceivePack(m_ReceivePacks);
            foreach (GTNetPacket packet in m_ReceivePacks)
            {
                OnRecvMessageDelegate handlers;
                if (m_Handlers.TryGetValue(packet.command, out handlers) && handlers != null)
                {
                    handlers(this, packet);
                }
                MessageRecieveHandle.singleton().HandleMessage(this, packet);
            }
            m_ReceivePacks.Clear();

            if (m_Connect.needCallDisConnected)
            {
                CallDisconnect();
            }
            if (m_Listener != null && m_Listener.update != null)
            {
                m_Listener.update();
            }
        }

        private void CallDisconnect()
        {
            m_Connect.needCallDisConnected = false;
            if (m_Listener != null && m_Listener.OnDisconnect != null)
            {
                m_Listener.OnDisconnect();
            }
        }
    }
}
