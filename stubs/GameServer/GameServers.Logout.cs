// Stands in for the logic server's part in switching roles and in the system menu's reset: the
// role leaves the game and the connection goes back to the account's role list; a role stuck in a
// city is put back on its start point.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The reply's content goes unread, but the client drops a reply with no body: a plain
        // result. The account's roles in the role's area follow, for the select role window.
        void LogoutToRoleList(Session session, GTNetPacket packet)
        {
            Role left = SessionRole(session);
            Leave(session);
            session.roleId = 0;
            session.Send(GameMessage.GM_LOGOUT_TO_ROLE_LIST_RETURN, new GM_Result());
            if (left == null)
                return;
            session.Send(GameMessage.GM_ROLELIST_RETURN, AccountRoles(left.accountId, left.area));
        }

        // The start point of the role's city, where a role coming into it stands (the sight entry
        // of LoginScene: the ground's corner, 0,0), and where the roles in sight see it come in
        // anew; a request for a scene that is not the role's city gets no reply.
        void SceneReset(Session session, GTNetPacket packet)
        {
            GM_RequestResetPos request = Session.Read<GM_RequestResetPos>(packet);
            if (request.sceneID != RoleCity(SessionRole(session)))
                return;
            session.Send(GameMessage.GM_SCENE_RESET_RETURN, new GM_ReturnResetPos());
            GM_RoleEntryInfo entry;
            lock (stateLock)
            {
                if (!inSight.TryGetValue(session, out entry))
                    return;
                entry.posX = entry.posy = 0;
            }
            Appear(session, entry);
        }
    }
}
