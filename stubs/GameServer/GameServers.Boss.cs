// Stands in for the logic server's world boss: its hour, each role's keys and its score at each
// difficulty, the ranking by score, the fights each difficulty takes a day, the way into the boss's
// copy, and the fight's account (the fighters at that difficulty with what they won).
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class BossFighter
        {
            public int roleId;
            public string name;
            public int profession;
            public int level;
            public int difficulty;
            public int score;
            public int exp;
            public int gold;
        }

        // The boss's copy; the levels each difficulty is for (the client's labels), the fights each
        // difficulty takes a day, the keys a role has a day (a fight takes one).
        const int bossCopy = 1801;
        static readonly int[][] bossLevels = { new[] { 30, 50 }, new[] { 51, 70 }, new[] { 71, 80 }, new[] { 81, 90 } };
        const int bossFightsADay = 5;
        const int bossKeys = 1;

        // The fighters of the day, one a role and difficulty; the keys each role used, by role id.
        readonly List<BossFighter> bossFighters = new List<BossFighter>();
        readonly Dictionary<int, int> bossKeysUsed = new Dictionary<int, int>();
        // The difficulty each role last entered.
        readonly Dictionary<int, int> bossDifficulty = new Dictionary<int, int>();

        int BossKeys(Role role)
        {
            int used;
            return bossKeys - (bossKeysUsed.TryGetValue(role.id, out used) ? used : 0);
        }

        // The boss is out for the world boss activity's hour (the settings' worldBossHour, UTC); the
        // window counts down to the hour's end, or, before it, to its start.
        DateTime BossHourStart()
        {
            DateTime start = DateTime.UtcNow.Date.AddHours(settings.worldBossHour);
            return start.AddHours(1) <= DateTime.UtcNow ? start.AddDays(1) : start;
        }

        bool BossOut()
        {
            return BossHourStart() <= DateTime.UtcNow;
        }

        void BossInfo(Session session, GTNetPacket packet)
        {
            GM_GetBossFightInfoRequest request = Session.Read<GM_GetBossFightInfoRequest>(packet);
            Role role = SessionRole(session);
            GM_BossFightInfoReturn reply = new GM_BossFightInfoReturn();
            reply.ranklevel = request.ranklevel;
            DateTime start = BossHourStart();
            reply.lasttime = (int)((BossOut() ? start.AddHours(1) : start) - DateTime.UtcNow).TotalSeconds;
            reply.result = 1;
            lock (stateLock)
            {
                List<BossFighter> ranked = bossFighters.FindAll(fighter => fighter.difficulty == request.ranklevel);
                ranked.Sort((a, b) => b.score.CompareTo(a.score));
                reply.rankcount = ranked.Count;
                for (int i = 0; i < ranked.Count; i++)
                {
                    if (role != null && ranked[i].roleId == role.id)
                    {
                        reply.result = 0;
                        reply.myselfrank = i + 1;
                        reply.myselfscore = ranked[i].score;
                    }
                    if (i >= request.rankliststart && i < request.rankliststart + request.ranklistcount)
                    {
                        GM_RankInfoSingle rank = new GM_RankInfoSingle();
                        rank.place = i + 1;
                        rank.name = ranked[i].name;
                        rank.proffession = ranked[i].profession;
                        rank.score = ranked[i].score;
                        rank.roleID = ranked[i].roleId;
                        reply.rankinfo.Add(rank);
                    }
                }
                if (role != null)
                    reply.count = BossKeys(role);
            }
            session.Send(GameMessage.GM_RETURN_BOSSFIGHT_DATA, reply);
        }

        // Each difficulty's fights today of all it takes.
        void BossDifficulties(Session session, GTNetPacket packet)
        {
            GM_HardLevelInfoReturn reply = new GM_HardLevelInfoReturn();
            lock (stateLock)
                for (int difficulty = 0; difficulty < bossLevels.Length; difficulty++)
                {
                    GM_HardLevelInfo info = new GM_HardLevelInfo();
                    info.used = bossFighters.FindAll(fighter => fighter.difficulty == difficulty).Count;
                    info.total = bossFightsADay;
                    reply.inforet.Add(info);
                }
            session.Send(GameMessage.GM_RETURN_HARDLEVELINFO, reply);
        }

        // A fight in the boss's hour, at a difficulty the role's level is in, with a key left and a
        // fight left that day: a key is taken and the boss's copy entered.
        void BossStart(Session session, GTNetPacket packet)
        {
            GM_BossFightRequest request = Session.Read<GM_BossFightRequest>(packet);
            Role role = SessionRole(session);
            GM_BossFightReturn reply = new GM_BossFightReturn();
            lock (stateLock)
            {
                if (!BossOut())
                    reply.result = (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_BossNotInTime;
                else if (role == null || request.level < 0 || request.level >= bossLevels.Length
                    || role.level < bossLevels[request.level][0] || role.level > bossLevels[request.level][1])
                    reply.result = (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_LevelError;
                else if (BossKeys(role) <= 0)
                    reply.result = (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_RoleBottleNotEnough;
                else if (bossFighters.FindAll(fighter => fighter.difficulty == request.level).Count >= bossFightsADay)
                    reply.result = (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_BossNotInLevel;
                else
                {
                    int used;
                    bossKeysUsed.TryGetValue(role.id, out used);
                    bossKeysUsed[role.id] = used + 1;
                    bossDifficulty[role.id] = request.level;
                    copyDifficulty[role.id] = 0;
                    if (!bossFighters.Exists(fighter => fighter.roleId == role.id && fighter.difficulty == request.level))
                        bossFighters.Add(new BossFighter { roleId = role.id, name = role.name, profession = role.profession, level = role.level, difficulty = request.level });
                }
            }
            session.Send(GameMessage.GM_RETURN_TAKEBOSSFIGHT, reply);
            if (reply.result != 0)
                return;
            GM_BattleFBServerInfo copyServer = new GM_BattleFBServerInfo();
            copyServer.FBID = bossCopy;
            copyServer.FBServerID = 1;
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, copyServer);
        }

        // A fighter's score is the damage it did to the boss in its last fight.
        BossFighter BossScore(Role role, Battle battle)
        {
            int difficulty;
            if (battle == null || battle.copy != bossCopy || !bossDifficulty.TryGetValue(role.id, out difficulty))
                return null;
            BossFighter fighter = bossFighters.Find(one => one.roleId == role.id && one.difficulty == difficulty);
            int damage = 0;
            foreach (Fighter boss in battle.monsters)
                damage += boss.maxHp - boss.hp;
            fighter.score = System.Math.Max(fighter.score, damage);
            return fighter;
        }

        // The boss killed: the fighter wins a tenth of its score in gold and the exp of its kill.
        void BossWon(Session session, Role role, Battle battle)
        {
            long money, exp;
            lock (stateLock)
            {
                BossFighter fighter = BossScore(role, battle);
                fighter.gold = fighter.score / 10;
                fighter.exp = battle.exp;
                role.money = money = role.money + fighter.gold;
                exp = fighter.exp;
            }
            SendChange(session, PropertyMoney, money);
            GainExp(session, role, exp);
        }

        // The fight's account, the boss killed or the role fallen: the fighters at the role's
        // difficulty, with their scores and what they won.
        void BossAccount(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            Battle battle = SessionBattle(session);
            GM_RoleInfomation reply = new GM_RoleInfomation();
            lock (stateLock)
            {
                if (role != null)
                    BossScore(role, battle);
                int difficulty;
                if (role != null && bossDifficulty.TryGetValue(role.id, out difficulty))
                    foreach (BossFighter fighter in bossFighters.FindAll(one => one.difficulty == difficulty))
                    {
                        GM_SinglePlayerInfo info = new GM_SinglePlayerInfo();
                        info.roleID = fighter.roleId;
                        info.name = fighter.name;
                        info.proffession = fighter.profession;
                        info.level = fighter.level;
                        info.score = fighter.score;
                        info.expgod = fighter.exp;
                        info.goldgot = fighter.gold;
                        reply.rolesInfo.Add(info);
                    }
            }
            session.Send(GameMessage.GM_REQUEST_BOSSFIGHT_COMPUTEINFO, reply);
        }
    }
}
