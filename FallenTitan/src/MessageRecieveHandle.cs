/*
 * Keeps one shared table from command number to a combined delegate, so code can subscribe to a
 * command before any client exists. HandleMessage is then called with the receiving client and
 * runs every handler for the packet's command.
 */
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Handlers that hear their command from whichever client receives it, registered before or
/// without a client (e.g. by LogicServerListener before the logic connection exists).
/// </summary>
public class MessageRecieveHandle
{
    private static MessageRecieveHandle p_Singleton = null;
    private Dictionary<int, OnRecvMessageDelegate> m_Handlers = new Dictionary<int, OnRecvMessageDelegate>();

    public static MessageRecieveHandle singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new MessageRecieveHandle();
        }
        return p_Singleton;
    }

    public void RegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
    {
        OnRecvMessageDelegate handlers;
        m_Handlers.TryGetValue((int)command, out handlers);
        // Removing before adding keeps each handler in once: registering A twice gives (A - A) + A
        // = A. A missing entry reads as null, and null + A is A.
        m_Handlers[(int)command] = (handlers - handler) + handler;
    }

    public void UnRegisterMessageHandler(GameMessage command, OnRecvMessageDelegate handler)
    {
        OnRecvMessageDelegate handlers;
        if (m_Handlers.TryGetValue((int)command, out handlers))
        {
            m_Handlers[(int)command] = handlers - handler;
        }
    }

    public void HandleMessage(FTGameClient client, GTNetPacket packet)
    {
        OnRecvMessageDelegate handlers;
        if (m_Handlers.TryGetValue(packet.command, out handlers) && handlers != null)
        {
            handlers(client, packet);
        }
    }
}
