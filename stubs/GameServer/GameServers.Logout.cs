// Stands in for the logic server's part in switching roles: the role leaves the game and the
// connection goes back to the account's role list.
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
    }
}
