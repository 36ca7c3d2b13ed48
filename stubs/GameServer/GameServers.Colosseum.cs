// Stands in for the logic server's colosseum, a free-for-all: a join sends the role into the arena
// copy for the round that runs (or opens a round), the live report lists the roles in the arena
// with their kills and deaths, and at the round's end each of them gets the round's result.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Gladiator
        {
            public int roleId;
            public DateTime joined = DateTime.UtcNow;
            public uint killed;
            public uint died;
        }

        // The roles in the round that runs, in the order they came, and when the round ends.
        readonly List<Gladiator> gladiators = new List<Gladiator>();
        DateTime colosseumEnd;
        System.Threading.Timer colosseumRound;
        // The arena's copy (the client's own temporary PvP join names it) and a round's length,
        // counted by the server's clock: long enough for a second role to come and a fight (the
        // test's kill takes some 5 s of play), also where the player's frames run slowly.
        const uint colosseumCopy = 10000;
        const int colosseumSeconds = 20;
        // Result 4: the role is in the round already (the client shows no prompt for it).
        const uint colosseumIn = 4;

        // The role comes into the round that runs, or opens one of colosseumSeconds; it is told the
        // seconds left and sent into the arena, each role on a side of its own.
        void JoinColosseum(Session session, GTNetPacket packet)
        {
            GM_JoinQunpi_Return reply = new GM_JoinQunpi_Return();
            int side;
            lock (stateLock)
            {
                if (gladiators.Count == 0)
                {
                    colosseumEnd = DateTime.UtcNow.AddSeconds(colosseumSeconds);
                    colosseumRound = new System.Threading.Timer(state => EndColosseumRound(), null, colosseumSeconds * 1000, System.Threading.Timeout.Infinite);
                }
                if (gladiators.Exists(one => one.roleId == session.roleId))
                    reply.result = colosseumIn;
                else
                    gladiators.Add(new Gladiator { roleId = session.roleId });
                reply.lasttime = (uint)Math.Max(0, (colosseumEnd - DateTime.UtcNow).TotalSeconds);
                side = gladiators.FindIndex(one => one.roleId == session.roleId);
            }
            session.Send(GameMessage.GM_RETURN_JOIN_QUNPI, reply);
            if (reply.result == 0)
                SendIntoCopy(session.roleId, colosseumCopy, 0, BATTLETYPE.BATTLE_QUNPI, side, ColosseumKill);
        }

        // A role of the round killed by another: the killer's kills and the other's deaths count,
        // each role in the arena gets the report anew, and the one killed may revive for its fee
        // (GameServers.Death.cs). After the round's end a kill counts for nothing.
        void ColosseumKill(Session killed, Session killer)
        {
            lock (stateLock)
            {
                Gladiator dead = gladiators.Find(one => one.roleId == killed.roleId), winner = gladiators.Find(one => one.roleId == killer.roleId);
                if (dead == null || winner == null)
                    return;
                dead.died++;
                winner.killed++;
            }
            ColosseumReport(killed, null);
            SendReliveFee(killed, SessionBattle(killed));
        }

        // A role in the arena asks for the report: each role there gets it anew.
        void ColosseumReport(Session session, GTNetPacket packet)
        {
            GM_QunPiBattleReport report = new GM_QunPiBattleReport();
            int[] there;
            lock (stateLock)
            {
                foreach (Gladiator one in gladiators)
                    report.report.Add(new GM_QunPiSingleBattleReport { roleID = (uint)one.roleId, roleName = roles.Find(role => role.id == one.roleId)?.name, killed = one.killed, died = one.died });
                there = gladiators.ConvertAll(one => one.roleId).ToArray();
            }
            foreach (int roleId in there)
                Logic.SendToRole(roleId, GameMessage.GM_NOTIFY_QUNPIREALTIME_REPORT, report);
        }

        // The round's result to each role in it: most kills first, then fewest deaths, then who
        // fought longest; the time each fought.
        void EndColosseumRound()
        {
            GM_QunpiResult result = new GM_QunpiResult();
            lock (stateLock)
            {
                colosseumRound.Dispose();
                gladiators.Sort((one, other) => one.killed != other.killed ? other.killed.CompareTo(one.killed) : one.died != other.died ? one.died.CompareTo(other.died) : one.joined.CompareTo(other.joined));
                foreach (Gladiator one in gladiators)
                {
                    Role role = roles.Find(r => r.id == one.roleId);
                    GM_QunpiSingleResult single = new GM_QunpiSingleResult();
                    single.roleID = (uint)one.roleId;
                    single.roleName = role?.name;
                    single.level = (uint)(role?.level ?? 0);
                    single.proffessionID = (uint)(role?.profession ?? 0);
                    single.killed = one.killed;
                    single.died = one.died;
                    single.usetime = (uint)(colosseumEnd - one.joined).TotalSeconds;
                    result.result.Add(single);
                }
                gladiators.Clear();
            }
            foreach (GM_QunpiSingleResult single in result.result)
                Logic.SendToRole((int)single.roleID, GameMessage.GM_NOTIFY_QUNPIBATTLE_RESULT, result);
        }
    }
}
