// Stands in for the top duel's server: each role's duel level, stars, wins and losses, its duels
// left, the search for an opponent among the roles searching, the duel ranking and its rewards; and
// for the duel's (cross-server) battle server, where the two matched roles fight.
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
            // The wins in a row, up to the last duel.
            public int streak;
            public int duels = duelsPerDay;
            public int buys = duelBuys;
            // The role's logic connection while it searches; the duel it was matched into.
            public Session searching;
            public Duel duel;
        }

        // Two roles matched, each (0 and 1) with its logic connection, its battle connection, its own
        // fighter there and the image of it that the other fights (the duel's monster, as its
        // battle shows the foe): one health, which a hit on either changes in both.
        class Duel
        {
            public Role[] roles = new Role[2];
            public Session[] logic = new Session[2];
            public Session[] across = new Session[2];
            public Fighter[] fighters = new Fighter[2];
            public Fighter[] images = new Fighter[2];
            public DateTime start = DateTime.UtcNow;
            public bool over;
        }

        readonly Dictionary<int, Duelist> duelists = new Dictionary<int, Duelist>();
        // The duel's battle server: the client's cross-server battle connection.
        public readonly PacketServer Across = new PacketServer("across");
        const uint duelLevels = 25;
        const uint duelStars = 3;
        const int duelsPerDay = 5;
        const int duelBuys = 2;
        const int duelsPerBuy = 5;
        const int duelBuyPrice = 30;
        const int matchSeconds = 60;
        const int duelScorePerWin = 10;
        // The duel's scene (otherScene.xml).
        const int duelScene = 10002;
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
        // role with the role of the area searching too that is nearest its duel level (the first
        // made among equals); without one it waits for one until it is cancelled. Both are told of
        // each other, take a duel each and are sent to the duel's battle server.
        void SearchDuel(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_StartMatch reply = new GM_StartMatch();
            reply.matchEndTime = matchSeconds;
            Duel duel = null;
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(role.id);
                List<Role> others = roles.FindAll(one => one.area == role.area && one != role && DuelistOf(one.id).searching != null);
                others.Sort((a, b) => Math.Abs((int)DuelistOf(a.id).level - (int)duelist.level).CompareTo(Math.Abs((int)DuelistOf(b.id).level - (int)duelist.level)));
                if (duelist.duels == 0)
                    reply.result = 1;
                else if (others.Count == 0)
                    duelist.searching = session;
                else
                {
                    duel = new Duel();
                    duel.roles[0] = others[0];
                    duel.logic[0] = DuelistOf(others[0].id).searching;
                    duel.roles[1] = role;
                    duel.logic[1] = session;
                    foreach (Role one in duel.roles)
                    {
                        Duelist matched = DuelistOf(one.id);
                        matched.searching = null;
                        matched.duels--;
                        matched.duel = duel;
                    }
                }
            }
            session.Send(GameMessage.GM_RETURN_PVPMATCH, reply);
            if (duel == null)
                return;
            for (int side = 0; side < 2; side++)
            {
                duel.logic[side].Send(GameMessage.GM_RETURN_PVPMATCH_RESULT, Opponent(duel.roles[1 - side]));
                GM_TopFightNotifyStart join = new GM_TopFightNotifyStart();
                join.fbid = duelScene;
                join.fbserverip = settings.host + ":" + Across.Port;
                join.newroleID = (uint)duel.roles[side].id;
                duel.logic[side].Send(GameMessage.GM_NOTIFY_JOINBATTLE, join);
            }
        }

        // The opponent found: its name, look, duel level and record, and its area.
        GM_FightMatchResult Opponent(Role other)
        {
            GM_FightMatchResult found = new GM_FightMatchResult();
            lock (stateLock)
            {
                Duelist duelist = DuelistOf(other.id);
                found.topfightlevel = duelist.level;
                found.topfightstar = duelist.stars;
                found.topfightwin = duelist.wins;
                found.topfightloss = duelist.losses;
            }
            found.targetname = other.name;
            found.profession = other.profession;
            found.topfightstarMax = duelStars;
            found.serverID = (uint)other.area;
            found.serverName = settings.areas.Find(area => area.id == other.area)?.name ?? string.Empty;
            found.fashionInfo.AddRange(new int[4]);
            return found;
        }

        // The search stops before it finds anyone.
        void CancelDuelSearch(Session session, GTNetPacket packet)
        {
            lock (stateLock)
                DuelistOf(session.roleId).searching = null;
        }

        // The role's duel and its side there (under stateLock); null when it is in none.
        Duel DuelOf(int roleId, out int side)
        {
            Duel duel = DuelistOf(roleId).duel;
            side = duel != null && duel.roles[1].id == roleId ? 1 : 0;
            return duel;
        }

        // On the duel's battle server the role logs into the duel's scene (result 1 for a role in
        // no duel), leaving the city's sight; its foe stands against it there as the duel's
        // monster, with the health it has now.
        void DuelLogin(Session session, GTNetPacket packet)
        {
            GM_LoginFBServer request = Session.Read<GM_LoginFBServer>(packet);
            Duel duel;
            int side = 0;
            lock (stateLock)
            {
                duel = roles.Exists(role => role.id == request.roleID) ? DuelOf((int)request.roleID, out side) : null;
                if (duel != null && !duel.over && request.FBID == duelScene)
                {
                    session.roleId = (int)request.roleID;
                    duel.across[side] = session;
                }
            }
            if (session.roleId == 0)
            {
                LoginFB(session, packet);
                return;
            }
            Leave(duel.logic[side]);
            LoginFB(session, packet);
            int foe = 1 - side;
            Fighter image = Rival(session, duel.roles[foe], CharacterType.CT_Monster, duelScene, (fought, won) => DuelFought(duel, fought, won));
            lock (stateLock)
            {
                duel.fighters[side] = SessionBattle(session).role;
                if (duel.images[side] != null)
                    duel.fighters[side].hp = duel.images[side].hp;
                if (duel.fighters[foe] != null)
                    image.hp = duel.fighters[foe].hp;
                duel.images[foe] = image;
            }
        }

        // A hit in the duel (GameServers.Fight.cs): the foe's fighter takes the health its image
        // was left with, the role's image the role's own; the foe is told both.
        void DuelHit(Session session, GTNetPacket packet)
        {
            Attack(session, packet);
            Duel duel;
            int side;
            lock (stateLock)
            {
                duel = DuelOf(session.roleId, out side);
                if (duel == null || duel.over || duel.fighters[1 - side] == null)
                    return;
                duel.fighters[1 - side].hp = duel.images[1 - side].hp;
                duel.images[side].hp = duel.fighters[side].hp;
            }
            SendHp(duel.across[1 - side], duel.fighters[1 - side]);
            SendHp(duel.across[1 - side], duel.images[side]);
        }

        // A duel fought, once either falls: the winner gains a star (the third takes it a level up,
        // with none after), the loser loses one if it has one; both records and the winner's run
        // of wins change. The fall is shown to the other's battle too; each is told its result and
        // the duel's end on its logic connection.
        void DuelFought(Duel duel, Session fought, bool won)
        {
            int reporter = fought == duel.across[1] ? 1 : 0;
            int winner = won ? reporter : 1 - reporter, loser = 1 - winner;
            GM_TopFightResult[] results = new GM_TopFightResult[2];
            lock (stateLock)
            {
                if (duel.over)
                    return;
                duel.over = true;
                for (int side = 0; side < 2; side++)
                {
                    Duelist duelist = DuelistOf(duel.roles[side].id);
                    if (side == winner)
                    {
                        duelist.wins++;
                        duelist.streak++;
                        if (++duelist.stars == duelStars && duelist.level > 1)
                        {
                            duelist.level--;
                            duelist.stars = 0;
                        }
                    }
                    else
                    {
                        duelist.losses++;
                        duelist.streak = 0;
                        if (duelist.stars > 0)
                            duelist.stars--;
                    }
                    GM_TopFightResult result = results[side] = new GM_TopFightResult();
                    // Result 0: won, 1: lost; isactive 1: no bonus for the run (the client reads 0 as one).
                    result.result = side == winner ? 0u : 1u;
                    result.winrate = 100 * duelist.wins / (duelist.wins + duelist.losses);
                    result.topfightlevel = duelist.level;
                    result.topfightstar = duelist.stars;
                    result.topfightstarmax = duelStars;
                    result.isactive = 1;
                    result.combotime = duelist.streak;
                    result.battletime = (int)(DateTime.UtcNow - duel.start).TotalSeconds;
                }
                foreach (Fighter fallen in new[] { duel.fighters[loser], duel.images[loser] })
                    if (fallen != null)
                        fallen.hp = 0;
            }
            Fighter seen = loser == reporter ? duel.images[loser] : duel.fighters[loser];
            Session other = duel.across[1 - reporter];
            if (seen != null && other != null)
            {
                SendHp(other, seen);
                GM_NotifyDie die = new GM_NotifyDie();
                die.roleID = (uint)seen.id;
                die.playerType = (int)seen.type;
                other.Send(GameMessage.GM_NOTIFY_DIE, die);
            }
            for (int side = 0; side < 2; side++)
            {
                GM_BattleResult end = new GM_BattleResult();
                end.battleResult = side == winner;
                duel.logic[side].Send(GameMessage.GM_SEND_PVP_RESULT, results[side]);
                duel.logic[side].Send(GameMessage.GM_REQUEST_PVEBATTLE_RETURN, end);
            }
        }

        // Back to the city from the duel's scene: the role leaves the duel and its copy (on its logic
        // connection, where it is seen in the city again).
        void LeaveDuel(Session session, GTNetPacket packet)
        {
            Duel duel;
            int side;
            lock (stateLock)
            {
                duel = DuelOf(session.roleId, out side);
                if (duel == null)
                    return;
                DuelistOf(session.roleId).duel = null;
            }
            LeaveCopy(duel.logic[side], packet);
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
