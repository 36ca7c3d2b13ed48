// Stands in for the logic server's requests between roles: friend requests and guild invitations,
// their answers, and the system notices an answer leaves for the role that asked.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The roles that asked each role to be friends, not answered yet.
        readonly Dictionary<int, List<int>> friendRequests = new Dictionary<int, List<int>>();
        // The guild invitations not answered yet: roleId/roleName the inviter, operId/operName the
        // invited role.
        readonly List<GM_InviteData> gangInvites = new List<GM_InviteData>();
        // Each role's system notices, until the client has shown them.
        readonly Dictionary<int, List<GM_NewMessage>> notices = new Dictionary<int, List<GM_NewMessage>>();
        long nextNoticeId = 1;

        // The connection of a role in the city (under stateLock), or null: none while the connection
        // it was last on plays no role or another one now.
        Session RoleSession(int roleId)
        {
            Session session;
            gangSessions.TryGetValue(roleId, out session);
            return session != null && session.roleId == roleId ? session : null;
        }

        // A friend request of a role to another, which is told if it is online.
        void AskFriend(int fromRoleId, int roleId)
        {
            Session session;
            GM_ADDFriendPack ask;
            lock (stateLock)
            {
                if (!Listed(friendRequests, roleId).Contains(fromRoleId))
                    Listed(friendRequests, roleId).Add(fromRoleId);
                ask = FriendAsk(fromRoleId, roleId);
                session = RoleSession(roleId);
            }
            if (session != null)
                session.Send(GameMessage.GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER, ask);
        }

        // A friend request as the client keeps it: the asking role, and the asked one as friendid.
        GM_ADDFriendPack FriendAsk(int fromRoleId, int roleId)
        {
            Role from = roles.Find(r => r.id == fromRoleId);
            GM_ADDFriendPack ask = new GM_ADDFriendPack();
            ask.add_f_playerid = from.id;
            ask.add_f_friendid = roleId;
            ask.add_f_name = from.name;
            ask.add_f_level = from.level;
            return ask;
        }

        // The role's friend requests not answered yet, then its system notices.
        void FriendRequests(Session session, GTNetPacket packet)
        {
            List<GM_ADDFriendPack> asks = new List<GM_ADDFriendPack>();
            SM_MessageSourceAllRecord all = new SM_MessageSourceAllRecord();
            lock (stateLock)
            {
                gangSessions[session.roleId] = session;
                foreach (int from in Listed(friendRequests, session.roleId))
                    asks.Add(FriendAsk(from, session.roleId));
                List<GM_NewMessage> mine;
                if (notices.TryGetValue(session.roleId, out mine))
                    foreach (GM_NewMessage notice in mine)
                    {
                        SM_MessageSourceRecord record = new SM_MessageSourceRecord();
                        record.id = notice.id;
                        record.content = notice.content;
                        record.tag = notice.tag;
                        record.send_time = notice.send_time;
                        all.record.Add(record);
                    }
            }
            foreach (GM_ADDFriendPack ask in asks)
                session.Send(GameMessage.GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER, ask);
            all.record_count = all.record.Count;
            if (all.record_count > 0)
                session.Send(GameMessage.GM_SEND_ALL_MESSAGE, all);
        }

        // add_f_flag 1: the asking role and the role become each other's friends, and each gets its
        // new friend; 0: the request is refused. The asking role, if online, is told the answer.
        void AnswerFriendRequest(Session session, GTNetPacket packet)
        {
            GM_ADDFriendPack request = Session.Read<GM_ADDFriendPack>(packet);
            GM_Friend added = null;
            GM_ADDFriendPack answer = null;
            Session asker = null;
            lock (stateLock)
            {
                Role from = roles.Find(r => r.id == request.add_f_playerid);
                if (from != null && Listed(friendRequests, session.roleId).Remove(from.id))
                {
                    if (request.add_f_flag == 1)
                    {
                        if (!Listed(friendLists, session.roleId).Contains(from.id))
                            Listed(friendLists, session.roleId).Add(from.id);
                        if (!Listed(friendLists, from.id).Contains(session.roleId))
                            Listed(friendLists, from.id).Add(session.roleId);
                        added = FriendOf(from);
                    }
                    answer = FriendAsk(session.roleId, from.id);
                    answer.add_f_flag = request.add_f_flag;
                    asker = RoleSession(from.id);
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT, added);
            if (asker != null)
                asker.Send(GameMessage.GM_GS_SEND_ADD_FRIEND_NOTIFY, answer);
            if (asker != null && added != null)
                asker.Send(GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT, FriendOf(SessionRole(session)));
        }

        // The role invites another role (operId) into its guild; the invited role, if online, is
        // told. Result 0 (userData: the invited role's name); 1: the role is in no guild; 2: the
        // invited role is in a guild already; 3: there is no such role.
        void InviteToGang(Session session, GTNetPacket packet)
        {
            GM_InviteData request = Session.Read<GM_InviteData>(packet);
            GM_Result reply = new GM_Result();
            reply.m_Result = InviteToGang(session.roleId, request.operId);
            reply.userData = request.operName;
            session.Send(GameMessage.GM_INVITE_JOIN_GANG_RETURN, reply);
        }

        int InviteToGang(int inviterId, int roleId)
        {
            GM_AllInviteData told = new GM_AllInviteData();
            Session session;
            lock (stateLock)
            {
                Gang gang = RoleGang(inviterId);
                Role role = roles.Find(r => r.id == roleId);
                if (gang == null)
                    return 1;
                if (role == null)
                    return 3;
                if (RoleGang(roleId) != null)
                    return 2;
                GM_InviteData invite = new GM_InviteData();
                invite.roleId = inviterId;
                invite.roleName = RoleName(inviterId);
                invite.gangGmid = gang.id;
                invite.gangName = gang.name;
                invite.operId = roleId;
                invite.operName = role.name;
                gangInvites.RemoveAll(i => i.roleId == inviterId && i.operId == roleId);
                gangInvites.Add(invite);
                GangLog(gang, invite.roleName + " invited " + role.name);
                told.invites.Add(invite);
                session = RoleSession(roleId);
            }
            told.count = told.invites.Count;
            if (session != null)
                session.Send(GameMessage.GM_INVITE_ME_JOIN_GANG_RETURN, told);
            return 0;
        }

        // The guild invitations the role has not answered yet.
        void GangInvites(Session session, GTNetPacket packet)
        {
            GM_AllInviteData reply = new GM_AllInviteData();
            lock (stateLock)
            {
                gangSessions[session.roleId] = session;
                reply.invites.AddRange(gangInvites.FindAll(i => i.operId == session.roleId));
            }
            reply.count = reply.invites.Count;
            session.Send(GameMessage.GM_INVITE_ME_JOIN_GANG_RETURN, reply);
        }

        // The role's answer to an invitation of the inviter (roleId) into its guild. flag 0: the
        // role joins the guild if it is in none, and is told as an applicant accepted; 1: it
        // refuses, and the inviter gets a system notice of it.
        void AnswerGangInvite(Session session, GTNetPacket packet)
        {
            GM_refuseRequest request = Session.Read<GM_refuseRequest>(packet);
            GM_Result joined = null;
            lock (stateLock)
            {
                GM_InviteData invite = gangInvites.Find(i => i.roleId == request.roleId && i.operId == session.roleId && i.gangGmid == request.gangGmid);
                if (invite != null)
                    joined = AnswerGangInvite(invite, request.flag);
            }
            if (joined != null)
                session.Send(GameMessage.GM_GANG_APPLY_HANDLE_NOTIFY, joined);
        }

        // The invitation answered (under stateLock); the notice of joining, or null.
        GM_Result AnswerGangInvite(GM_InviteData invite, int flag)
        {
            gangInvites.Remove(invite);
            Gang gang = gangs.Find(g => g.id == invite.gangGmid);
            if (flag == 0 && gang != null && RoleGang(invite.operId) == null)
            {
                AddToGang(gang, invite.operId);
                GM_Result joined = new GM_Result();
                joined.userData = gang.name;
                return joined;
            }
            if (flag != 0)
                Notice(invite.roleId, invite.operName + " refused to join " + invite.gangName);
            return null;
        }

        // A system notice for the role, sent at once if it is online (under stateLock).
        void Notice(int roleId, string content)
        {
            GM_NewMessage notice = new GM_NewMessage();
            notice.id = nextNoticeId++;
            notice.content = content;
            notice.send_time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            List<GM_NewMessage> mine;
            if (!notices.TryGetValue(roleId, out mine))
                notices[roleId] = mine = new List<GM_NewMessage>();
            mine.Add(notice);
            Session session = RoleSession(roleId);
            if (session != null)
                session.Send(GameMessage.GM_SEND_NEW_MESSAGE, notice);
        }

        // The client has shown the notice: it is dropped.
        void RemoveNotice(Session session, GTNetPacket packet)
        {
            GM_RemoveMessage request = Session.Read<GM_RemoveMessage>(packet);
            lock (stateLock)
            {
                List<GM_NewMessage> mine;
                if (notices.TryGetValue(session.roleId, out mine))
                    mine.RemoveAll(notice => notice.id == request.id);
            }
        }
    }
}
