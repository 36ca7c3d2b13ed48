// Stands in for the logic server's running of a guild by its leader: the applicants, accepting or
// refusing one, and the guild's notice.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // A guild the online role founded (as the apply window does); the role is told of it as
        // when it asks for the guild list. Its id.
        public long AddGang(string leaderName, string name)
        {
            long id;
            Session session;
            lock (stateLock)
            {
                int leaderId = roles.Find(r => r.name == leaderName).id;
                id = AddGang(leaderId, name);
                gangSessions.TryGetValue(leaderId, out session);
            }
            if (session != null)
                OpenGang(session, null);
            return id;
        }

        // Another player's role applies to the guild. Its id.
        public int AddGangApplicant(long gangId, string accountName, string roleName, int profession)
        {
            int roleId = AddRole(accountName, roleName, profession);
            lock (stateLock)
                gangs.Find(g => g.id == gangId).applicants.Add(roleId);
            return roleId;
        }

        // The guild the role is in (under stateLock), or null.
        Gang RoleGang(int roleId)
        {
            return gangs.Find(g => g.members.Contains(roleId));
        }

        // The roles that applied to the role's guild.
        void GangApplicants(Session session, GTNetPacket packet)
        {
            GM_AllGangRole reply = new GM_AllGangRole();
            reply.roleId = session.roleId;
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang != null)
                    foreach (int applicant in gang.applicants)
                    {
                        Role role = roles.Find(r => r.id == applicant);
                        GM_GangRole gangRole = new GM_GangRole();
                        gangRole.roleId = role.id;
                        gangRole.name = role.name;
                        gangRole.lv = role.level;
                        gangRole.vocation = role.profession;
                        reply.roles.Add(gangRole);
                    }
            }
            session.Send(GameMessage.GM_GANG_APPLY_RETURN, reply);
        }

        // isAgree 0: the applicant joins the leader's guild (and leaves its other applications);
        // else it is refused. Result: the applicant's id; -1: the role leads no guild or operId did
        // not apply; -2: the applicant is in a guild already; -3: the guild is full. userData: isAgree.
        void HandleGangApply(Session session, GTNetPacket packet)
        {
            GM_GangRoleOperate request = Session.Read<GM_GangRoleOperate>(packet);
            GM_Result reply = new GM_Result();
            reply.m_Result = request.operId;
            reply.userData = request.isAgree.ToString();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang == null || gang.leaderId != session.roleId || !gang.applicants.Contains(request.operId))
                    reply.m_Result = -1;
                else if (RoleGang(request.operId) != null)
                    reply.m_Result = -2;
                else if (request.isAgree == 0 && gang.members.Count >= gangMaxMembers)
                    reply.m_Result = -3;
                else
                {
                    gang.applicants.Remove(request.operId);
                    if (request.isAgree == 0)
                    {
                        gang.members.Add(request.operId);
                        foreach (Gang other in gangs)
                            other.applicants.Remove(request.operId);
                    }
                }
            }
            session.Send(GameMessage.GM_HANDLE_GANG_APPLY_RETURN, reply);
        }

        // The leader's new notice is kept. roleId of the reply: 0, or -1 when the role leads no
        // guild.
        void ChangeGangNotice(Session session, GTNetPacket packet)
        {
            GM_GangNoticeChange request = Session.Read<GM_GangNoticeChange>(packet);
            GM_GangNoticeChange reply = new GM_GangNoticeChange();
            reply.notice = request.notice;
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang == null || gang.leaderId != session.roleId)
                    reply.roleId = -1;
                else
                    gang.notice = request.notice;
            }
            session.Send(GameMessage.GM_CHANGE_GANG_NOTICE_RETURN, reply);
        }
    }
}
