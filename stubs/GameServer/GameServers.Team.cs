// Stands in for the logic server's copy teams: the room of a chapter's team window, the teams in it
// (their copy, difficulty and members, the first of whom leads), joining, leaving and being put out,
// and the start: a countdown told to the team, at whose end its members go into the copy together.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Team
        {
            public uint id;
            public uint chapter;
            public uint copy;
            public uint hardLevel;
            public List<int> members = new List<int>();
            public System.Threading.Timer countdown;
        }

        // The chapter whose team room each connection looks at, and the teams.
        readonly Dictionary<Session, uint> teamRooms = new Dictionary<Session, uint>();
        readonly List<Team> teams = new List<Team>();
        uint nextTeamId = 1;
        // A team holds four roles; the countdown runs three seconds, its last one locked.
        const int teamSize = 4;
        const int teamCountdown = 3;
        const int teamLock = 1;
        // What the leader pays to bring an NPC in (the client shows it; no NPC comes).
        const int inviteNpcCost = 20;
        // Results (the client shows "team result N"): 1 already in a team, 2 no such team, 3 the
        // team is full, 4 only the leader may do that.
        const uint teamIn = 1;
        const uint teamGone = 2;
        const uint teamFull = 3;
        const uint teamNotLeader = 4;

        // The connection looks at the chapter's room; the teams there reach it from now on.
        void JoinTeamRoom(Session session, GTNetPacket packet)
        {
            GM_JoinRoom request = Session.Read<GM_JoinRoom>(packet);
            lock (stateLock)
                teamRooms[session] = request.chapterid;
            session.Send(GameMessage.GM_RETURN_JOINROOM, new GM_TeamResult());
        }

        void LeaveTeamRoom(Session session, GTNetPacket packet)
        {
            lock (stateLock)
                teamRooms.Remove(session);
            session.Send(GameMessage.GM_RETURN_LEAVEROOM, new GM_TeamResult());
        }

        // The teams of the chapter, and the role's own wherever it is (a role that joins through a
        // chat invitation looks at chapter 1).
        void TeamList(Session session, GTNetPacket packet)
        {
            GM_TeamRequest request = Session.Read<GM_TeamRequest>(packet);
            GM_TeamList reply = new GM_TeamList();
            lock (stateLock)
                foreach (Team team in teams)
                    if (team.chapter == request.chapterid || team.members.Contains(session.roleId))
                        reply.teaminfo.Add(TeamInfo(team));
            reply.count = (uint)reply.teaminfo.Count;
            session.Send(GameMessage.GM_TEAMLIST_RETURN, reply);
        }

        // A role in no team founds one for the copy and difficulty and leads it.
        void CreateTeam(Session session, GTNetPacket packet)
        {
            GM_CreateTeam request = Session.Read<GM_CreateTeam>(packet);
            GM_CreateTeamResult reply = new GM_CreateTeamResult();
            Team team = null;
            lock (stateLock)
            {
                uint chapter;
                if (RoleTeam(session.roleId) != null)
                    reply.result = teamIn;
                else
                {
                    team = new Team { id = nextTeamId++, copy = request.fbtypeid, hardLevel = request.hardlevel };
                    team.chapter = teamRooms.TryGetValue(session, out chapter) ? chapter : request.chapterid;
                    team.members.Add(session.roleId);
                    teams.Add(team);
                }
            }
            session.Send(GameMessage.GM_CREATETEAM_RETURN, reply);
            if (team != null)
                TellTeamRoom(team, 0, session.roleId);
        }

        void JoinTeam(Session session, GTNetPacket packet)
        {
            GM_JoinTeam request = Session.Read<GM_JoinTeam>(packet);
            GM_TeamResult reply = new GM_TeamResult();
            Team team;
            lock (stateLock)
            {
                team = teams.Find(one => one.id == request.teamID);
                if (RoleTeam(session.roleId) != null)
                    reply.result = teamIn;
                else if (team == null)
                    reply.result = teamGone;
                else if (team.members.Count >= teamSize)
                    reply.result = teamFull;
                else
                    team.members.Add(session.roleId);
            }
            session.Send(GameMessage.GM_JOINTEAM_RETURN, reply);
            if (reply.result == 0)
                TellTeamRoom(team, 0, session.roleId);
        }

        void LeaveTeam(Session session, GTNetPacket packet)
        {
            Team team;
            lock (stateLock)
                team = RoleTeam(session.roleId);
            GM_TeamResult reply = new GM_TeamResult();
            reply.result = team == null ? teamGone : 0;
            session.Send(GameMessage.GM_LEAVETEAM_RETURN, reply);
            if (team != null)
                PutOutOfTeam(team, session.roleId);
        }

        // The leader puts a member out, who is told so.
        void KickOutOfTeam(Session session, GTNetPacket packet)
        {
            GM_KickOutPlayer request = Session.Read<GM_KickOutPlayer>(packet);
            Team team;
            lock (stateLock)
                team = RoleTeam(session.roleId);
            if (team == null || team.members[0] != session.roleId || !team.members.Contains((int)request.kickOutRoleID))
                return;
            GM_Notify_KickOut notice = new GM_Notify_KickOut();
            notice.teamID = team.id;
            Logic.SendToRole((int)request.kickOutRoleID, GameMessage.GM_NOTIFY_KICKOUT, notice);
            PutOutOfTeam(team, (int)request.kickOutRoleID);
        }

        // The leader starts the countdown; at its end the team leaves the room's list (action 3)
        // and each member is sent into the team's copy, where they see each other.
        void StartTeamCountdown(Session session, GTNetPacket packet)
        {
            Team team;
            GM_TeamResult reply = new GM_TeamResult();
            lock (stateLock)
            {
                team = RoleTeam(session.roleId);
                reply.result = team == null ? teamGone : team.members[0] != session.roleId ? teamNotLeader : 0;
                if (reply.result == 0)
                {
                    if (team.countdown != null)
                        team.countdown.Dispose();
                    team.countdown = new System.Threading.Timer(state => EnterTeamCopy(team), null, teamCountdown * 1000, System.Threading.Timeout.Infinite);
                }
            }
            session.Send(GameMessage.GM_TEAMSTARTCUTDOWN_RETURN, reply);
            if (reply.result != 0)
                return;
            GM_BrocastStarCutDown countdown = new GM_BrocastStarCutDown();
            countdown.cutdownTime = teamCountdown;
            countdown.lockTime = teamLock;
            foreach (int member in TeamMembers(team))
                Logic.SendToRole(member, GameMessage.GM_BROCASTSTARCUTDOWN, countdown);
        }

        void CancelTeamCountdown(Session session, GTNetPacket packet)
        {
            Team team;
            GM_TeamResult reply = new GM_TeamResult();
            lock (stateLock)
            {
                team = RoleTeam(session.roleId);
                reply.result = team == null || team.countdown == null ? teamGone : team.members[0] != session.roleId ? teamNotLeader : 0;
                if (reply.result == 0)
                {
                    team.countdown.Dispose();
                    team.countdown = null;
                }
            }
            session.Send(GameMessage.GM_TEAMCANCELCUTDOWN_RETURN, reply);
            if (reply.result == 0)
                foreach (int member in TeamMembers(team))
                    Logic.SendToRole(member, GameMessage.GM_BROCASTCANCELCUTDOWN, new GM_TeamResult());
        }

        void InviteNpcCost(Session session, GTNetPacket packet)
        {
            GM_InviteNpcCostReturn reply = new GM_InviteNpcCostReturn();
            reply.m_cost = inviteNpcCost;
            session.Send(GameMessage.GM_COSTINVITENPC_RETURN, reply);
        }

        void EnterTeamCopy(Team team)
        {
            lock (stateLock)
            {
                if (!teams.Remove(team))
                    return;
                team.countdown.Dispose();
            }
            TellTeamRoom(team, 3, team.members.ToArray());
            foreach (int member in team.members)
                if (TeamTry(member, team.copy))
                {
                    if (team.copy == loverCopy)
                        LoverTryTaken(member);
                    SendIntoCopy(member, team.copy, team.hardLevel, CopyBattle((int)team.copy), 0);
                }
        }

        // The member leaves the team (action 1 to the room); a team left empty is gone, and the
        // next member leads.
        void PutOutOfTeam(Team team, int roleId)
        {
            lock (stateLock)
            {
                team.members.Remove(roleId);
                if (team.members.Count == 0)
                    teams.Remove(team);
            }
            TellTeamRoom(team, 1, roleId);
        }

        // The team's members (action 0: came in, 1: went out, 3: the team is gone) told to every
        // connection in the team's room and to the team.
        void TellTeamRoom(Team team, uint action, params int[] members)
        {
            GM_BroadCast notice = new GM_BroadCast();
            notice.action = action;
            notice.teamid = team.id;
            notice.fbid = team.copy;
            notice.hardlevel = team.hardLevel;
            List<Session> room = new List<Session>();
            lock (stateLock)
            {
                // A new team comes with all its members.
                foreach (int member in action == 0 && team.members.Count == 1 ? team.members.ToArray() : members)
                    notice.newplayerinfo.Add(TeamPlayer(member));
                notice.teamLaderName = team.members.Count > 0 ? TeamPlayer(team.members[0]).name : string.Empty;
                foreach (KeyValuePair<Session, uint> watcher in teamRooms)
                    if (watcher.Value == team.chapter || team.members.Contains(watcher.Key.roleId) || System.Array.IndexOf(members, watcher.Key.roleId) >= 0)
                        room.Add(watcher.Key);
            }
            PacketServer.SendTo(room, GameMessage.GM_BROADCAST_TEAMACTION, notice);
        }

        GM_TeamInfo TeamInfo(Team team)
        {
            GM_TeamInfo info = new GM_TeamInfo();
            info.teamID = team.id;
            info.fbtypeID = team.copy;
            info.hardlevel = team.hardLevel;
            foreach (int member in team.members)
                info.players.Add(TeamPlayer(member));
            info.teamLaderName = info.players[0].name;
            return info;
        }

        // Called under the state lock.
        GM_TeamPlayerInfo TeamPlayer(int roleId)
        {
            Role role = roles.Find(one => one.id == roleId);
            GM_TeamPlayerInfo player = new GM_TeamPlayerInfo();
            player.roleID = (uint)roleId;
            if (role == null)
                return player;
            player.name = role.name;
            player.level = (uint)role.level;
            player.professionid = (uint)role.profession;
            player.tiredvalue = (uint)role.tiredValue;
            player.combatValue = RoleFightValue(role);
            player.fashionInfo.AddRange(new int[4]);
            return player;
        }

        // Called under the state lock.
        Team RoleTeam(int roleId)
        {
            return teams.Find(team => team.members.Contains(roleId));
        }

        int[] TeamMembers(Team team)
        {
            lock (stateLock)
                return team.members.ToArray();
        }
    }
}
