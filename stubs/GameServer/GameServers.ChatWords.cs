// Stands in for the chat server's world channel: a line a role sends goes out, under the role's
// name, to every client in the area, the sender included (voice goes through the chat server).
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        void ChatWord(Session session, GTNetPacket packet)
        {
            GM_GetChatInfo line = Session.Read<GM_GetChatInfo>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            line.roleId = role.id;
            line.name = role.name;
            Logic.SendToAll(GameMessage.GM_GET_CHAT_RETURN, line);
        }
    }
}
