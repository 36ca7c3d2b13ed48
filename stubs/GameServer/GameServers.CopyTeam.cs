// Stands in for the logic server's teams for the copies fought as a team (the devil copies, the
// lover guard, the guild's copies): the teams of a chapter, a team made for a copy, and its start,
// which takes each member into the copy once the countdown has run.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class CopyTeam
        {
            public uint id;
            public int copy;
            public int chapter;
            public int difficulty;
            public List<int> members = new List<int>();
        }

        // The start's countdown (seconds) and the seconds before its end the team can no longer
        // stop it.
        const int teamCountdown = 3;
        const int teamLock = 1;
        // Refusals, as the client's "team result N" prompts read them: the role is in a team already.
        const int teamAlreadyIn = 1;

        readonly List<CopyTeam> copyTeams = new List<CopyTeam>();
        uint nextTeamId = 1;

        CopyTeam RoleTeam(int roleId)
        {
            return copyTeams.Find(team => team.members.Contains(roleId));
        }

        GM_TeamPlayerInfo TeamPlayer(int roleId)
        {
            Role role = roles.Find(one => one.id == roleId);
            GM_TeamPlayerInfo player = new GM_TeamPlayerInfo();
            player.roleID = (uint)role.id;
            player.name = role.name;
            player.level = (uint)role.level;
            player.professionid = (uint)role.profession;
            player.tiredvalue = (uint)role.tiredValue;
            player.fashionInfo.AddRange(new int[4]);
            return player;
        }

        // The teams' room of a chapter is open to every role.
        void JoinTeamRoom(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_RETURN_JOINROOM, new GM_TeamResult());
        }

        void TeamList(Session session, GTNetPacket packet)
        {
            GM_TeamRequest request = Session.Read<GM_TeamRequest>(packet);
            GM_TeamList reply = new GM_TeamList();
            lock (stateLock)
                foreach (CopyTeam team in copyTeams.FindAll(one => one.chapter == request.chapterid))
                {
                    GM_TeamInfo info = new GM_TeamInfo();
                    info.teamID = team.id;
                    info.fbtypeID = (uint)team.copy;
                    info.hardlevel = (uint)team.difficulty;
                    foreach (int member in team.members)
                        info.players.Add(TeamPlayer(member));
                    info.teamLaderName = info.players[0].name;
                    reply.teaminfo.Add(info);
                }
            reply.count = (uint)reply.teaminfo.Count;
            session.Send(GameMessage.GM_TEAMLIST_RETURN, reply);
        }

        // A team for the copy with the role as its leader; the role sees it come into the room.
        void CreateCopyTeam(Session session, GTNetPacket packet)
        {
            GM_CreateTeam request = Session.Read<GM_CreateTeam>(packet);
            GM_CreateTeamResult reply = new GM_CreateTeamResult();
            GM_BroadCast made = new GM_BroadCast();
            lock (stateLock)
            {
                if (RoleTeam(session.roleId) != null)
                    reply.result = teamAlreadyIn;
                else
                {
                    CopyTeam team = new CopyTeam { id = nextTeamId++, copy = (int)request.fbtypeid, chapter = (int)request.chapterid, difficulty = (int)request.hardlevel };
                    team.members.Add(session.roleId);
                    copyTeams.Add(team);
                    made.roleID = (uint)session.roleId;
                    made.teamid = team.id;
                    made.fbid = (uint)team.copy;
                    made.hardlevel = (uint)team.difficulty;
                    made.newplayerinfo.Add(TeamPlayer(session.roleId));
                    made.teamLaderName = made.newplayerinfo[0].name;
                }
            }
            session.Send(GameMessage.GM_CREATETEAM_RETURN, reply);
            if (reply.result == 0)
                session.Send(GameMessage.GM_BROADCAST_TEAMACTION, made);
        }

        // The leader starts: the countdown shows, and when it has run each member takes its try
        // at the copy and enters it (or is told why not), and the team is gone.
        void StartCopyTeam(Session session, GTNetPacket packet)
        {
            CopyTeam team;
            lock (stateLock)
                team = RoleTeam(session.roleId);
            GM_TeamResult reply = new GM_TeamResult();
            if (team == null || team.members[0] != session.roleId)
                reply.result = teamAlreadyIn;
            session.Send(GameMessage.GM_TEAMSTARTCUTDOWN_RETURN, reply);
            if (reply.result != 0)
                return;
            GM_BrocastStarCutDown countdown = new GM_BrocastStarCutDown();
            countdown.cutdownTime = teamCountdown;
            countdown.lockTime = teamLock;
            session.Send(GameMessage.GM_BROCASTSTARCUTDOWN, countdown);
            System.Threading.Timer start = null;
            start = new System.Threading.Timer(state =>
            {
                start.Dispose();
                lock (stateLock)
                    copyTeams.Remove(team);
                foreach (int member in team.members)
                {
                    Role role;
                    lock (stateLock)
                        role = roles.Find(one => one.id == member);
                    Logic.SendToRole(member, GameMessage.GM_FBSERVERINFO_RETURN, TakeCopyTry(role, team.copy));
                }
            }, null, teamCountdown * 1000, System.Threading.Timeout.Infinite);
        }

        // A role leaving the room or its team leaves the team; a team left empty is gone.
        void LeaveCopyTeam(Session session, GTNetPacket packet)
        {
            lock (stateLock)
            {
                CopyTeam team = RoleTeam(session.roleId);
                if (team != null)
                {
                    team.members.Remove(session.roleId);
                    if (team.members.Count == 0)
                        copyTeams.Remove(team);
                }
            }
            if (packet.command == (int)GameMessage.GM_LEAVETEAM_REQUEST)
                session.Send(GameMessage.GM_LEAVETEAM_RETURN, new GM_TeamResult());
        }
    }
}
