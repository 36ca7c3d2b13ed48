// Stands in for the logic server's offline hang: a role whose connection dropped waits for the
// client to come back and take it up again.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The roles whose connection dropped, the latest last.
        readonly List<Session> hanging = new List<Session>();

        void Hang(Session session)
        {
            if (session.roleId == 0)
                return;
            lock (stateLock)
                hanging.Add(session);
        }

        // The request names no role: the connection takes up the role that dropped last (one
        // client per machine), or is refused when none waits.
        void RestoreConnect(Session session, GTNetPacket packet)
        {
            Session dropped = null;
            lock (stateLock)
                if (hanging.Count > 0)
                {
                    dropped = hanging[hanging.Count - 1];
                    hanging.RemoveAt(hanging.Count - 1);
                }
            if (dropped == null)
            {
                session.Send(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED, new GM_Result());
                return;
            }
            session.accountId = dropped.accountId;
            session.roleId = dropped.roleId;
            session.Send(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK, new GM_Result());
        }
    }
}
