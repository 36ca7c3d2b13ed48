// Stands in for the logic server's sight: the roles in the same scene of an area see each other
// come in, move and leave, as the clients report their own roles' moves.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Each connection's role in sight, as it came in and where it last stood.
        readonly Dictionary<Session, GM_RoleEntryInfo> inSight = new Dictionary<Session, GM_RoleEntryInfo>();

        // The roles in sight see this one come in, and it sees them.
        void Appear(Session session, GM_RoleEntryInfo entry)
        {
            Leave(session);
            GM_EnterScene them = new GM_EnterScene();
            List<Session> others = new List<Session>();
            lock (stateLock)
            {
                foreach (KeyValuePair<Session, GM_RoleEntryInfo> other in inSight)
                    if (SeeEachOther(other.Value, entry))
                    {
                        others.Add(other.Key);
                        them.entryInfo.Add(other.Value);
                    }
                inSight[session] = entry;
            }
            GM_EnterScene it = new GM_EnterScene();
            it.entryInfo.Add(entry);
            PacketServer.SendTo(others, GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, it);
            if (them.entryInfo.Count > 0)
                session.Send(GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, them);
        }

        // A move of the role, relayed as the client sent it to the roles in sight; the role
        // is later shown to newcomers where it last stood.
        void RoleAction(Session session, GTNetPacket packet)
        {
            GM_NetRoleAction action = Session.Read<GM_NetRoleAction>(packet);
            GM_BattleAction relay = new GM_BattleAction();
            relay.m_RoleInScene.Add(action);
            List<Session> others = InSightOf(session, entry =>
            {
                entry.posX = action.posX;
                entry.posy = action.posY;
            });
            PacketServer.SendTo(others, GameMessage.GM_NOTIFY_ROLE_ACTION, relay);
            MinesOnMove(session, action);
        }

        // The role goes out of sight (it leaves the game or the scene); its entry, where it last
        // stood, is handed back (null when it was in none).
        GM_RoleEntryInfo Leave(Session session)
        {
            GM_RoleEntryInfo left = null;
            List<Session> others = InSightOf(session, entry => left = entry);
            lock (stateLock)
                inSight.Remove(session);
            if (left == null)
                return null;
            GM_RoleLeave leave = new GM_RoleLeave();
            leave.leaveInfo.Add(new GM_LeaveBattle { roleID = left.id, playerType = left.type });
            PacketServer.SendTo(others, GameMessage.GM_NOTIFY_ROLE_LEAVESIGHT, leave);
            return left;
        }

        // Two roles in sight: in the same scene of the same area.
        bool SeeEachOther(GM_RoleEntryInfo one, GM_RoleEntryInfo other)
        {
            return one.sceneID == other.sceneID && roles.Find(role => role.id == one.id)?.area == roles.Find(role => role.id == other.id)?.area;
        }

        // The other connections whose roles are in sight of this one's; the role's entry is
        // handed to use first. None when the role is in no scene.
        List<Session> InSightOf(Session session, System.Action<GM_RoleEntryInfo> use)
        {
            List<Session> others = new List<Session>();
            lock (stateLock)
            {
                GM_RoleEntryInfo entry;
                if (!inSight.TryGetValue(session, out entry))
                    return others;
                use(entry);
                foreach (KeyValuePair<Session, GM_RoleEntryInfo> other in inSight)
                    if (other.Key != session && SeeEachOther(other.Value, entry))
                        others.Add(other.Key);
            }
            return others;
        }
    }
}
