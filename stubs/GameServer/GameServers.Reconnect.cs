// Stands in for the logic server's offline hang: a role whose connection dropped waits for the
// client to come back and take it up again.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The roles whose connection dropped, the latest last, each with its place in sight (or null).
        readonly List<KeyValuePair<Session, GM_RoleEntryInfo>> hanging = new List<KeyValuePair<Session, GM_RoleEntryInfo>>();

        // The connection's role goes out of the others' sight and waits, with where it stood.
        void Hang(Session session)
        {
            GM_RoleEntryInfo entry = Leave(session);
            if (session.roleId == 0)
                return;
            lock (stateLock)
                hanging.Add(new KeyValuePair<Session, GM_RoleEntryInfo>(session, entry));
        }

        // The request names no role: the connection takes up the role that dropped last (one
        // client per machine), or is refused when none waits. The role comes back into sight where
        // it stood, after the reply (on which the client clears the others it showed).
        void RestoreConnect(Session session, GTNetPacket packet)
        {
            KeyValuePair<Session, GM_RoleEntryInfo> dropped = default(KeyValuePair<Session, GM_RoleEntryInfo>);
            lock (stateLock)
                if (hanging.Count > 0)
                {
                    dropped = hanging[hanging.Count - 1];
                    hanging.RemoveAt(hanging.Count - 1);
                }
            if (dropped.Key == null)
            {
                session.Send(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED, new GM_Result());
                return;
            }
            session.accountId = dropped.Key.accountId;
            session.roleId = dropped.Key.roleId;
            session.Send(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK, new GM_Result());
            if (dropped.Value != null)
                Appear(session, dropped.Value);
        }
    }
}
