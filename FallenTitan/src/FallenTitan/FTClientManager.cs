using System.Collections.Generic;
using UnityEngine;

namespace FallenTitan
{
    /// <summary>
    /// Holds one FTGameClient per server and runs them each frame, from its own object that lives
    /// across scenes.
    /// </summary>
    public class FTClientManager : MonoBehaviour
    {
        public enum ClientId
        {
            Login,
            Logic,
            RecordChat,
            BattleAcross,
        }

        private static FTClientManager mManager;
        private Dictionary<ClientId, FTGameClient> m_Clients = new Dictionary<ClientId, FTGameClient>();

        public static FTClientManager GetManager()
        {
            if (mManager == null)
            {
                GameObject obj = new GameObject(typeof(FTClientManager).Name);
                DontDestroyOnLoad(obj);
                mManager = obj.AddComponent<FTClientManager>();
            }
            return mManager;
        }

        /// <summary>
        /// Connects the client of this id, made on the first call; a later call keeps its handlers
        /// and takes the new listener. False when the connection could not be started.
        /// </summary>
        public bool Connect(ClientId id, string ip, int port, FTGameClient.NetStateListner listener)
        {
            FTGameClient client = GetClient(id);
            if (client == null)
            {
                client = new FTGameClient(listener);
                m_Clients[id] = client;
            }
            client.Listener = listener;
            return client.connect(ip, port);
        }

        public FTGameClient GetClient(ClientId id)
        {
            FTGameClient client;
            m_Clients.TryGetValue(id, out client);
            return client;
        }

        public void Disconnect(ClientId id)
        {
            FTGameClient client = GetClient(id);
            if (client != null)
            {
                m_Clients.Remove(id);
                client.Disconnect();
            }
        }

        /// <summary>
        /// Sends on the battle connection while one is made, else on the logic connection.
        /// </summary>
        public bool SendProtoBuf<T>(GameMessage command, T message)
        {
            FTGameClient client = GetGameClient();
            return client != null && client.SendProtoBuf<T>(command, message);
        }

        public bool SendMessageEmpty(GameMessage command)
        {
            FTGameClient client = GetGameClient();
            return client != null && client.SendMessageEmpty(command);
        }

        private FTGameClient GetGameClient()
        {
            FTGameClient client = GetClient(ClientId.BattleAcross);
            if (client != null && client.IsConnected())
            {
                return client;
            }
            return GetClient(ClientId.Logic);
        }

        void Update()
        {
            foreach (FTGameClient client in new List<FTGameClient>(m_Clients.Values))
            {
                client.Update();
            }
        }
    }
}
