// Stands in for the logic server's running of a guild: the applicants, accepting or refusing one,
// the guild's notice, the members' ranks, kicking one out, handing the lead on, quitting, inviting
// a role and the guild's log.
using System;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The guild the role is in (under stateLock), or null.
        Gang RoleGang(int roleId)
        {
            return gangs.Find(g => g.members.Contains(roleId));
        }

        // The roles that applied to the role's guild, each with its fight value.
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
                        gangRole.power = RoleFightValue(role);
                        reply.roles.Add(gangRole);
                    }
            }
            session.Send(GameMessage.GM_GANG_APPLY_RETURN, reply);
        }

        // isAgree 0: the applicant joins the leader's guild (and leaves its other applications);
        // else it is refused. Result: the applicant's id; -1: the role leads no guild or operId did
        // not apply; -2: the applicant is in a guild already; -3: the guild is full. userData: isAgree.
        // The applicant, if online, is told the answer (result 0: it joined; 1: refused; userData the
        // guild's name), and the guild's members the guild with its new member.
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
                        AddToGang(gang, request.operId);
                        TellGang(gang);
                    }
                    Logic.SendToRole(request.operId, GameMessage.GM_GANG_APPLY_HANDLE_NOTIFY, new GM_Result { m_Result = request.isAgree == 0 ? 0 : 1, userData = gang.name });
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

        // A guild's member role, as another player's role in it. Its id.
        public int AddGangMember(string gangName, string accountName, string roleName, int profession)
        {
            int roleId = AddRole(accountName, roleName, profession);
            lock (stateLock)
                AddToGang(gangs.Find(g => g.name == gangName), roleId);
            return roleId;
        }

        // The role joins the guild as a member and leaves its other applications (under stateLock).
        void AddToGang(Gang gang, int roleId)
        {
            gang.members.Add(roleId);
            foreach (Gang other in gangs)
                other.applicants.Remove(roleId);
            GangLog(gang, RoleName(roleId) + " joined the guild");
        }

        // The role's rank in its guild: 0 the leader, 1 vice leader, 2 elder, 3 member (under stateLock).
        static int Job(Gang gang, int roleId)
        {
            int job;
            return roleId == gang.leaderId ? 0 : gang.jobs.TryGetValue(roleId, out job) ? job : 3;
        }

        string RoleName(int roleId)
        {
            return roles.Find(r => r.id == roleId).name;
        }

        // Each member of the guild in the game gets the guild as it is now (its count, leader and
        // members), as on opening its window (under stateLock).
        void TellGang(Gang gang)
        {
            foreach (int member in gang.members)
                Logic.SendToRole(member, GameMessage.GM_MY_GANG_INFO_RETURN, MyGang(gang, member));
        }

        static void GangLog(Gang gang, string text)
        {
            GM_GangLog log = new GM_GangLog();
            log.log = text;
            log.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            gang.logs.Insert(0, log);
        }

        // The guild of the session's role and the member operId of it, when the role ranks above
        // the member (under stateLock); else the result: -1 no such guild or member, -2 the rank is
        // too low.
        Gang GangOver(Session session, int operId, out int result)
        {
            Gang gang = RoleGang(session.roleId);
            result = gang == null || operId == session.roleId || !gang.members.Contains(operId) ? -1
                : Job(gang, session.roleId) >= Job(gang, operId) ? -2 : 0;
            return result == 0 ? gang : null;
        }

        // A member's new rank (1 to 3), given by a role ranking above both the member's rank and the
        // new one. Result: the member's id, userData its new rank; -1, -2 as GangOver.
        void ChangeGangJob(Session session, GTNetPacket packet)
        {
            GM_GangRoleOperate request = Session.Read<GM_GangRoleOperate>(packet);
            GM_Result reply = new GM_Result();
            reply.userData = request.job.ToString();
            lock (stateLock)
            {
                int result;
                Gang gang = GangOver(session, request.operId, out result);
                if (gang != null && (request.job < 1 || request.job > 3 || Job(gang, session.roleId) >= request.job))
                    result = -2;
                reply.m_Result = result == 0 ? request.operId : result;
                if (result == 0)
                {
                    gang.jobs[request.operId] = request.job;
                    GangLog(gang, RoleName(request.operId) + " is now rank " + request.job);
                }
            }
            session.Send(GameMessage.GM_GANG_ROLE_JOB_CHANGE_RETURN, reply);
        }

        // A member put out of the guild by a role ranking above it, which is told if it is online
        // (the member's id, userData the guild's name); the members left get the guild without it.
        // Result: the member's id; -1, -2 as GangOver.
        void KickOutGang(Session session, GTNetPacket packet)
        {
            GM_GangRoleOperate request = Session.Read<GM_GangRoleOperate>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                int result;
                Gang gang = GangOver(session, request.operId, out result);
                reply.m_Result = result == 0 ? request.operId : result;
                if (result == 0)
                {
                    gang.members.Remove(request.operId);
                    gang.jobs.Remove(request.operId);
                    GangLog(gang, RoleName(request.operId) + " was put out");
                    Logic.SendToRole(request.operId, GameMessage.GM_NOTIFY_KICKED_OUT_GANG, new GM_Result { m_Result = request.operId, userData = gang.name });
                    TellGang(gang);
                }
            }
            session.Send(GameMessage.GM_KICK_OUT_GANG_RETURN, reply);
        }

        // The leader hands the guild on to a member and becomes a member. Result: the new leader's
        // id; -1 as GangOver; -2 the role does not lead the guild. The other members in the game are
        // told both new ranks as rank changes (the new leader's 0, the old leader's 3), and every
        // member the guild with its new leader.
        void ChangeGangLeader(Session session, GTNetPacket packet)
        {
            GM_GangRoleOperate request = Session.Read<GM_GangRoleOperate>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                int result;
                Gang gang = GangOver(session, request.operId, out result);
                if (gang != null && gang.leaderId != session.roleId)
                    result = -2;
                reply.m_Result = result == 0 ? request.operId : result;
                if (result == 0)
                {
                    gang.leaderId = request.operId;
                    gang.jobs.Remove(request.operId);
                    gang.jobs[session.roleId] = 3;
                    GangLog(gang, RoleName(request.operId) + " leads the guild now");
                    foreach (int member in gang.members)
                        if (member != session.roleId)
                        {
                            Logic.SendToRole(member, GameMessage.GM_GANG_ROLE_JOB_CHANGE_RETURN, new GM_Result { m_Result = request.operId, userData = "0" });
                            Logic.SendToRole(member, GameMessage.GM_GANG_ROLE_JOB_CHANGE_RETURN, new GM_Result { m_Result = session.roleId, userData = "3" });
                        }
                    TellGang(gang);
                }
            }
            session.Send(GameMessage.GM_CHANGE_LEADER_RETURN, reply);
        }

        // The role leaves its guild; a leader alone in it dismisses the guild (the guild window's
        // exit, which the client offers a leader only when no one else is left). Result 0; -1: the
        // role is in no guild; -2: it leads other members (it hands the guild on first).
        void QuitGang(Session session, GTNetPacket packet)
        {
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                reply.m_Result = gang == null ? -1 : gang.leaderId == session.roleId && gang.members.Count > 1 ? -2 : 0;
                if (reply.m_Result == 0 && gang.leaderId == session.roleId)
                    gangs.Remove(gang);
                else if (reply.m_Result == 0)
                {
                    gang.members.Remove(session.roleId);
                    gang.jobs.Remove(session.roleId);
                    GangLog(gang, RoleName(session.roleId) + " left the guild");
                }
            }
            session.Send(GameMessage.GM_QUIT_GANG_RETURN, reply);
        }

        // The guild's log, newest first.
        void GangLogs(Session session, GTNetPacket packet)
        {
            GM_AllGangLog reply = new GM_AllGangLog();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang != null)
                {
                    reply.gmid = gang.id;
                    reply.logs.AddRange(gang.logs);
                }
            }
            session.Send(GameMessage.GM_GANG_LOG_RETURN, reply);
        }
    }
}
