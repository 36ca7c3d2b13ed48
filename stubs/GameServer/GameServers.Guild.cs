// Stands in for the logic server's guilds: the list of guilds, founding one (for 200 diamonds, as
// the apply window asks), applying to join one and taking the application back.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Gang
        {
            public long id;
            public string name;
            public int leaderId;
            public List<int> members = new List<int>();
            public List<int> applicants = new List<int>();
            public string notice = string.Empty;
            // The ranks of members other than the leader (1: vice leader, 2: elder); 3 (member) when unset.
            public Dictionary<int, int> jobs = new Dictionary<int, int>();
            // The diamonds given to the guild, which raise its level (type_gang).
            public int exp;
            // What happened in the guild, newest first.
            public List<GM_GangLog> logs = new List<GM_GangLog>();
        }

        readonly List<Gang> gangs = new List<Gang>();
        // The connection each role last asked for the guild list, its friend requests or its guild
        // invitations on.
        readonly Dictionary<int, Session> gangSessions = new Dictionary<int, Session>();
        long nextGangId = 1;
        const int gangPrice = 200;
        const int gangMaxMembers = 30;

        // A guild another player's role founded and leads. Its id.
        public long AddGang(int leaderId, string name)
        {
            lock (stateLock)
            {
                Gang gang = new Gang();
                gang.id = nextGangId++;
                gang.name = name;
                gang.leaderId = leaderId;
                gang.members.Add(leaderId);
                gangs.Add(gang);
                return gang.id;
            }
        }

        // A guild as the lists show it; rank: its place in the list.
        GM_GangInfo GangInfo(Gang gang, int roleId)
        {
            GM_GangInfo info = new GM_GangInfo();
            info.gmid = gang.id;
            info.rank = gangs.IndexOf(gang) + 1;
            info.name = gang.name;
            // The leader by its name of the moment, as the members are named (a rename card changes it).
            info.leaderName = RoleName(gang.leaderId);
            int nextExp;
            info.lv = GangLevel(gang.exp, out nextExp);
            info.memberNum = gang.members.Count;
            info.maxMember = gangMaxMembers;
            // 0: the role has applied to it.
            info.isApply = gang.applicants.Contains(roleId) ? 0 : 1;
            return info;
        }

        // Every guild; a role in a guild then gets its own guild too.
        void OpenGang(Session session, GTNetPacket packet)
        {
            GM_AllGangInfo reply = new GM_AllGangInfo();
            reply.roleId = session.roleId;
            GM_MyGang mine = null;
            lock (stateLock)
            {
                gangSessions[session.roleId] = session;
                foreach (Gang gang in gangs)
                {
                    reply.gang.Add(GangInfo(gang, session.roleId));
                    if (gang.members.Contains(session.roleId))
                        mine = MyGang(gang, session.roleId);
                }
            }
            session.Send(GameMessage.GM_ALL_GANG_INFO_RETURN, reply);
            if (mine != null)
                session.Send(GameMessage.GM_MY_GANG_INFO_RETURN, mine);
        }

        // The role's guild as its window shows it: the guild, its notice and members, each with its
        // fight value, and the guild's fight value, the sum of its members' (under stateLock).
        GM_MyGang MyGang(Gang gang, int roleId)
        {
            GM_MyGang mine = new GM_MyGang();
            mine.roleId = roleId;
            mine.baseInfo = GangInfo(gang, roleId);
            mine.notice = gang.notice;
            mine.exp = gang.exp;
            int nextExp;
            GangLevel(gang.exp, out nextExp);
            mine.nextExp = nextExp;
            mine.richies = GangRich(gangRiches, roleId);
            mine.hisRichies = GangRich(gangRichTotals, roleId);
            foreach (int member in gang.members)
            {
                Role role = roles.Find(r => r.id == member);
                GM_GangRole gangRole = new GM_GangRole();
                gangRole.roleId = role.id;
                gangRole.name = role.name;
                gangRole.lv = role.level;
                gangRole.vocation = role.profession;
                gangRole.power = RoleFightValue(role);
                mine.pow += gangRole.power;
                gangRole.job = Job(gang, role.id);
                gangRole.richies = GangRich(gangRiches, role.id);
                gangRole.hisRichies = GangRich(gangRichTotals, role.id);
                mine.roles.Add(gangRole);
            }
            return mine;
        }

        // Result -1: the role is in a guild already; -3: the name is taken; -100: too few diamonds.
        // Else the role leads the new guild and pays for it.
        void CreateGang(Session session, GTNetPacket packet)
        {
            GM_CreateGang request = Session.Read<GM_CreateGang>(packet);
            GM_Result reply = new GM_Result();
            Role role = SessionRole(session);
            lock (stateLock)
            {
                if (role == null || gangs.Exists(gang => gang.members.Contains(role.id)))
                    reply.m_Result = -1;
                else if (gangs.Exists(gang => gang.name == request.name))
                    reply.m_Result = -3;
                else if (role.gold < gangPrice)
                    reply.m_Result = -100;
                else
                {
                    AddGang(role.id, request.name);
                    foreach (Gang other in gangs)
                        other.applicants.Remove(role.id);
                    role.gold -= gangPrice;
                }
            }
            session.Send(GameMessage.GM_REQUEST_CREATE_GANG_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
        }

        // The role applies to the guild; its leader is not asked here. Result -1: no such guild;
        // -2: the role is in a guild already. userData: the guild's id.
        void JoinGang(Session session, GTNetPacket packet)
        {
            GM_GmidRequest request = Session.Read<GM_GmidRequest>(packet);
            GM_Result reply = new GM_Result();
            reply.userData = request.gmid.ToString();
            lock (stateLock)
            {
                Gang gang = gangs.Find(g => g.id == request.gmid);
                if (gang == null)
                    reply.m_Result = -1;
                else if (gangs.Exists(g => g.members.Contains(session.roleId)))
                    reply.m_Result = -2;
                else if (!gang.applicants.Contains(session.roleId))
                    gang.applicants.Add(session.roleId);
            }
            session.Send(GameMessage.GM_REQUEST_JOIN_GANG_RETURN, reply);
        }

        // The role takes back its application to the guild. Result -1: it has not applied to it.
        // userData: the guild's id.
        void CancelGangApply(Session session, GTNetPacket packet)
        {
            GM_GmidRequest request = Session.Read<GM_GmidRequest>(packet);
            GM_Result reply = new GM_Result();
            reply.userData = request.gmid.ToString();
            lock (stateLock)
            {
                Gang gang = gangs.Find(g => g.id == request.gmid);
                if (gang == null || !gang.applicants.Remove(session.roleId))
                    reply.m_Result = -1;
            }
            session.Send(GameMessage.GM_CANCLE_GANG_RETURN, reply);
        }
    }
}
