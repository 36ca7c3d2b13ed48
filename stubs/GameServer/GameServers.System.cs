// Stands in for the logic server's part in the main menu's systems: the list of unlocked systems and the role's settings.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The stand-in keeps no unlock progress: every main-menu system is open.
        void UnlockSystemList(Session session, GTNetPacket packet)
        {
            GM_UnlockSystemList reply = new GM_UnlockSystemList();
            for (int system = (int)SYSTEM_UNLOCK_LIST.NPG_PLAYERPROPERTY; system < (int)SYSTEM_UNLOCK_LIST.NPG_COUNT; system++)
                reply.enumID.Add(system);
            reply.count = reply.enumID.Count;
            session.Send(GameMessage.GM_UNLOCKSYSTEMLIST_RETURN, reply);
        }
    }
}
