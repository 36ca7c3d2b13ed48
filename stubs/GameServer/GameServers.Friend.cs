// Stands in for the logic server's friends: each role's friend list and blacklist, the search for
// roles by name, the list of roles offered as friends, and the adding and removing of friends and
// blocked roles.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        readonly Dictionary<int, List<int>> friendLists = new Dictionary<int, List<int>>();
        readonly Dictionary<int, List<int>> blacklists = new Dictionary<int, List<int>>();
        // The friends a role may have, as the friend window counts them.
        const int maxFriends = 99;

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

        // One of the role's lists (under stateLock): role ids, or times.
        static List<T> Listed<T>(Dictionary<int, List<T>> lists, int roleId)
        {
            List<T> listed;
            if (!lists.TryGetValue(roleId, out listed))
                lists[roleId] = listed = new List<T>();
            return listed;
        }

        // A role as the friend window shows it, with the fight value its own head shows.
        GM_Friend FriendOf(Role role)
        {
            GM_Friend friend = new GM_Friend();
            friend.id = role.id;
            friend.name = role.name;
            friend.profession = role.profession;
            friend.level = role.level;
            friend.experience = (int)role.exp;
            friend.fight = RoleFightValue(role);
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

        // The role is asked to be the asker's friend (GameServers.Requests.cs), and its answer makes
        // them friends or not. Result 1: no such role, or the asker itself; 2: already a friend.
        void AddFriend(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                Role role = roles.Find(r => r.id == request.request);
                if (role == null || role.id == session.roleId)
                    reply.m_Result = 1;
                else if (Listed(friendLists, session.roleId).Contains(role.id))
                    reply.m_Result = 2;
            }
            session.Send(GameMessage.GM_ADD_FRIEND_REQUEST_RESULT, reply);
            if (reply.m_Result == 0)
                AskFriend(session.roleId, request.request);
        }

        // Sends the removed friend's id back; nothing when the role was no friend.
        void DeleteFriend(Session session, GTNetPacket packet)
        {
            RemoveListed(session, packet, friendLists, GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT);
        }

        // Takes the requested role off one of the session role's lists and sends its id back with
        // the answer; nothing when the role was not on it.
        void RemoveListed(Session session, GTNetPacket packet, Dictionary<int, List<int>> lists, GameMessage answer)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            bool removed;
            lock (stateLock)
                removed = Listed(lists, session.roleId).Remove(request.request);
            if (!removed)
                return;
            GM_DeleteId reply = new GM_DeleteId();
            reply.deleteid = request.request;
            session.Send(answer, reply);
        }

        // Up to ten other roles, neither friends nor blocked yet; leftFriendCount: the friends the
        // role may still add.
        void PlayerList(Session session, GTNetPacket packet)
        {
            GM_PlayerDataList reply = new GM_PlayerDataList();
            lock (stateLock)
            {
                List<int> friends = Listed(friendLists, session.roleId);
                foreach (Role role in roles)
                    if (reply.datalist.Count < 10 && role.id != session.roleId && !friends.Contains(role.id) && !Listed(blacklists, session.roleId).Contains(role.id))
                    {
                        GM_PlayerData data = new GM_PlayerData();
                        data.playerid = role.id;
                        data.name = role.name;
                        data.profession = role.profession;
                        data.level = role.level;
                        reply.datalist.Add(data);
                    }
                reply.leftFriendCount = maxFriends - friends.Count;
            }
            reply.count = reply.datalist.Count;
            session.Send(GameMessage.GM_GET_PLAYER_LIST_RETURN, reply);
        }

        // Each chosen role that is no friend yet becomes one, and follows as a new friend.
        // Result 1: none of them did.
        void AddFriends(Session session, GTNetPacket packet)
        {
            GM_AddPlayerList request = Session.Read<GM_AddPlayerList>(packet);
            List<GM_Friend> added = new List<GM_Friend>();
            lock (stateLock)
            {
                List<int> friends = Listed(friendLists, session.roleId);
                foreach (int id in request.playerid)
                {
                    Role role = roles.Find(r => r.id == id);
                    if (role != null && role.id != session.roleId && !friends.Contains(id) && friends.Count < maxFriends)
                    {
                        friends.Add(id);
                        added.Add(FriendOf(role));
                    }
                }
            }
            GM_Result reply = new GM_Result();
            reply.m_Result = added.Count > 0 ? 0 : 1;
            session.Send(GameMessage.GM_ADD_LIST_FRIENDS_RETURN, reply);
            foreach (GM_Friend friend in added)
                session.Send(GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT, friend);
        }

        // The role leaves the friend list for the blacklist, and follows as blocked.
        void AddBlacklist(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_Friend blocked = null;
            lock (stateLock)
            {
                Role role = roles.Find(r => r.id == request.request);
                List<int> blacklist = Listed(blacklists, session.roleId);
                if (role != null && role.id != session.roleId && !blacklist.Contains(role.id))
                {
                    Listed(friendLists, session.roleId).Remove(role.id);
                    blacklist.Add(role.id);
                    blocked = FriendOf(role);
                }
            }
            if (blocked != null)
                session.Send(GameMessage.GM_GS_SEND_BLACKLIST_TO_CLIENT, blocked);
        }

        // Sends the unblocked role's id back; nothing when the role was not blocked.
        void DeleteBlacklist(Session session, GTNetPacket packet)
        {
            RemoveListed(session, packet, blacklists, GameMessage.GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT);
        }
    }
}
