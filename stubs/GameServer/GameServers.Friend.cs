// Stands in for the logic server's friends: each role's friend list and blacklist, the search for
// roles by name, and the adding and removing of friends.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        readonly Dictionary<int, List<int>> friendLists = new Dictionary<int, List<int>>();
        readonly Dictionary<int, List<int>> blacklists = new Dictionary<int, List<int>>();

        // A role of its own account, as another player makes one (the first area). Its id.
        public int AddRole(string accountName, string roleName, int profession)
        {
            lock (stateLock)
            {
                Role role = new Role();
                role.id = nextRoleId++;
                role.accountId = NewAccount(accountName, string.Empty).id;
                role.area = settings.areas[0].id;
                role.name = roleName;
                role.profession = profession;
                roles.Add(role);
                return role.id;
            }
        }

        // The role ids of one of the role's lists (under stateLock).
        static List<int> Listed(Dictionary<int, List<int>> lists, int roleId)
        {
            List<int> listed;
            if (!lists.TryGetValue(roleId, out listed))
                lists[roleId] = listed = new List<int>();
            return listed;
        }

        // A role as the friend window shows it.
        GM_Friend FriendOf(Role role)
        {
            GM_Friend friend = new GM_Friend();
            friend.id = role.id;
            friend.name = role.name;
            friend.profession = role.profession;
            friend.level = role.level;
            friend.experience = (int)role.exp;
            return friend;
        }

        // The roles whose names hold the searched text, the searcher's own aside. Result 1: none.
        void SearchPlayer(Session session, GTNetPacket packet)
        {
            GM_GetPlayerID request = Session.Read<GM_GetPlayerID>(packet);
            GM_GetMoreResult reply = new GM_GetMoreResult();
            lock (stateLock)
                foreach (Role role in roles)
                    if (role.id != session.roleId && !string.IsNullOrEmpty(request.name) && role.name.Contains(request.name))
                        reply.roledata.Add(FriendOf(role));
            reply.m_result = reply.roledata.Count > 0 ? 0 : 1;
            session.Send(GameMessage.GM_GET_PLAYER_ID_BY_NAME_RETURN, reply);
        }

        // The role becomes the asker's friend at once (the stand-in asks the other player nothing).
        // Result 1: no such role, or the asker itself; 2: already a friend. The new friend follows.
        void AddFriend(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_Result reply = new GM_Result();
            GM_Friend added = null;
            lock (stateLock)
            {
                Role role = roles.Find(r => r.id == request.request);
                List<int> friends = Listed(friendLists, session.roleId);
                if (role == null || role.id == session.roleId)
                    reply.m_Result = 1;
                else if (friends.Contains(role.id))
                    reply.m_Result = 2;
                else
                {
                    friends.Add(role.id);
                    added = FriendOf(role);
                }
            }
            session.Send(GameMessage.GM_ADD_FRIEND_REQUEST_RESULT, reply);
            if (added != null)
                session.Send(GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT, added);
        }

        // Sends the removed friend's id back; nothing when the role was no friend.
        void DeleteFriend(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            bool removed;
            lock (stateLock)
                removed = Listed(friendLists, session.roleId).Remove(request.request);
            if (!removed)
                return;
            GM_DeleteId reply = new GM_DeleteId();
            reply.deleteid = request.request;
            session.Send(GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT, reply);
        }
    }
}
