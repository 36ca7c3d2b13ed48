// Stands in for the top duel's server: each role's duel level, stars, wins and losses, its duels
// left, the search for an opponent among the server's roles, the duel ranking and its rewards.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Duelist
        {
            // Level 25 is the lowest; three stars take a role a level up (towards 1).
            public uint level = duelLevels;
            public uint stars;
            public int wins;
            public int losses;
            public int duels = duelsPerDay;
            public int buys = duelBuys;
            // The search running, and the opponent it found.
            public System.Threading.Timer search;
            public Role opponent;
        }

        readonly Dictionary<int, Duelist> duelists = new Dictionary<int, Duelist>();
        const uint duelLevels = 25;
        const uint duelStars = 3;
        const int duelsPerDay = 5;
        const int duelBuys = 2;
        const int duelsPerBuy = 5;
        const int duelBuyPrice = 30;
        const int matchSeconds = 60;
        const int matchDelayMs = 2000;
        const int duelScorePerWin = 10;
        // The rewards of the duel levels (begin to end): gold, diamonds and stones each day.
        static readonly int[][] duelRewards = { new[] { 25, 21, 1000, 5, 1 }, new[] { 20, 16, 2000, 10, 2 }, new[] { 15, 11, 3000, 15, 3 }, new[] { 10, 6, 4000, 20, 4 }, new[] { 5, 1, 5000, 25, 5 } };

        // The role's duel record (under stateLock).
        Duelist DuelistOf(int roleId)
        {
            Duelist duelist;
            if (!duelists.TryGetValue(roleId, out duelist))
                duelists[roleId] = duelist = new Duelist();
            return duelist;
        }

        // The role's duel level and record; result 0 opens the window.
        void DuelInfo(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_TopFightInfo reply = new GM_TopFightInfo();
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(role.id);
                reply.topfightlevel = duelist.level;
                reply.topfightstar = duelist.stars;
                reply.topfightstarmax = duelStars;
                reply.topfightwin = duelist.wins;
                reply.topfightloss = duelist.losses;
            }
            reply.profession = role.profession;
            reply.serverID = (uint)role.area;
            reply.serverName = settings.areas.Find(area => area.id == role.area)?.name ?? string.Empty;
            session.Send(GameMessage.GM_RETURN_PVPINFO, reply);
        }

        // A search: result 0 with its time limit, 1 with no duels left today. The search matches the
        // role, two seconds later, with the role of the area nearest its duel level that is not
        // itself (the first made among equals); it finds none in an area of one role.
        void SearchDuel(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_StartMatch reply = new GM_StartMatch();
            reply.matchEndTime = matchSeconds;
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(role.id);
                if (duelist.duels == 0)
                    reply.result = 1;
                else
                {
                    duelist.search?.Dispose();
                    duelist.search = new System.Threading.Timer(state => DuelFound(session, role), null, matchDelayMs, System.Threading.Timeout.Infinite);
                }
            }
            session.Send(GameMessage.GM_RETURN_PVPMATCH, reply);
        }

        void DuelFound(Session session, Role role)
        {
            GM_FightMatchResult found = new GM_FightMatchResult();
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(role.id);
                if (duelist.search == null)
                    return;
                duelist.search.Dispose();
                duelist.search = null;
                List<Role> others = roles.FindAll(one => one.area == role.area && one != role);
                others.Sort((a, b) => Math.Abs((int)DuelistOf(a.id).level - (int)duelist.level).CompareTo(Math.Abs((int)DuelistOf(b.id).level - (int)duelist.level)));
                if (others.Count == 0)
                {
                    found.result = 1;
                }
                else
                {
                    Duelist other = DuelistOf(others[0].id);
                    duelist.opponent = others[0];
                    found.targetname = others[0].name;
                    found.profession = others[0].profession;
                    found.topfightlevel = other.level;
                    found.topfightstar = other.stars;
                    found.topfightstarMax = duelStars;
                    found.topfightwin = other.wins;
                    found.topfightloss = other.losses;
                    found.serverID = (uint)others[0].area;
                    found.serverName = settings.areas.Find(area => area.id == others[0].area)?.name ?? string.Empty;
                    found.fashionInfo.AddRange(new int[4]);
                }
            }
            session.Send(GameMessage.GM_RETURN_PVPMATCH_RESULT, found);
        }

        // The search stops before it finds anyone.
        void CancelDuelSearch(Session session, GTNetPacket packet)
        {
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(session.roleId);
                duelist.search?.Dispose();
                duelist.search = null;
            }
        }

        // Result 0: five more duels for the diamonds; 1: too few diamonds; 3: no buys left today.
        void BuyDuels(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_BuyTopFightTimeRet reply = new GM_BuyTopFightTimeRet();
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(role.id);
                if (duelist.buys == 0)
                    reply.result = 3;
                else if (role.gold < duelBuyPrice)
                    reply.result = 1;
                else
                {
                    role.gold -= duelBuyPrice;
                    duelist.buys--;
                    duelist.duels += duelsPerBuy;
                }
            }
            if (reply.result == 0)
                SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_RETURN_BUY_TOPFIGHT_TIME, reply);
        }

        // The area's roles by their duel score (ten a win), the best first, and the role's own place.
        void DuelRanking(Session session, GTNetPacket packet)
        {
            Role self = SessionRole(session);
            if (self == null)
                return;
            GM_TopFightRank reply = new GM_TopFightRank();
            lock (stateLock)
            {
                List<Role> ranked = roles.FindAll(role => role.area == self.area);
                ranked.Sort((a, b) => DuelistOf(b.id).wins.CompareTo(DuelistOf(a.id).wins));
                foreach (Role role in ranked)
                {
                    GM_TopFightRankSingle row = new GM_TopFightRankSingle();
                    row.roleID = (uint)role.id;
                    row.name = role.name;
                    row.serverID = (uint)role.area;
                    row.servername = settings.areas.Find(area => area.id == role.area)?.name ?? string.Empty;
                    row.score = (uint)(duelScorePerWin * DuelistOf(role.id).wins);
                    row.proffession = (uint)role.profession;
                    reply.rankdata.Add(row);
                    if (role == self)
                    {
                        reply.myrank = (uint)reply.rankdata.Count;
                        reply.myrankscore = row.score;
                    }
                }
            }
            session.Send(GameMessage.GM_TOPFIGHT_RANKLIST_RETURN, reply);
        }

        // The duel levels' rewards: gold, diamonds and stones (the ids the client draws).
        void DuelRewards(Session session, GTNetPacket packet)
        {
            GM_TopfightRewardAll reply = new GM_TopfightRewardAll();
            reply.instruction = "Each day's reward follows the duel level reached.";
            foreach (int[] tier in duelRewards)
            {
                GM_TopfightReward reward = new GM_TopfightReward();
                reward.begin = (uint)tier[0];
                reward.end = (uint)tier[1];
                reward.objectID.AddRange(new[] { 1308030001, 1308530001, 1307130002 });
                reward.count.AddRange(new[] { (uint)tier[2], (uint)tier[3], (uint)tier[4] });
                reply.topfightreward.Add(reward);
            }
            session.Send(GameMessage.GM_TOPFIGHT_REWARD_RETURN, reply);
        }
    }
}
