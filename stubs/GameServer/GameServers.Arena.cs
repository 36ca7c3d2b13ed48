// Stands in for the logic server's ladder arena: the ladder of each area's roles, a role's
// challengers, tries and cooldown, the ranking and its rewards, the score rewards, the champion
// (the statue) and the honor shop.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // A role's arena day: its tries and buys left, its cooldown, score, won score rewards,
        // reports and honor shop offer.
        class Arena
        {
            public int tries;
            public int buys = arenaBuys;
            public DateTime cooldownEnd;
            public int score;
            public HashSet<int> scoreRewards = new HashSet<int>();
            public List<ladderReport> reports = new List<ladderReport>();
            public int shopStart;
            public HashSet<int> shopBought = new HashSet<int>();
            // The role challenged and not yet fought.
            public int target;
        }

        // The ladder: role ids, first place first. The roles of an area join it at its end in the
        // order they were made, the first time it is read.
        readonly List<int> ladder = new List<int>();
        readonly Dictionary<int, Arena> arenas = new Dictionary<int, Arena>();
        const int challengers = 4;
        const int arenaBuys = 3;
        const int triesPerBuy = 5;
        const int triesPrice = 20;
        const int cooldownSeconds = 600;
        const int cooldownPrice = 10;
        const int topListLength = 10;
        const int shopSlots = 6;
        const int shopRefreshPrice = 10;
        // The arena's scene (otherScene.xml), where a challenge is fought; a fight's honor and
        // score, won or lost.
        const int arenaScene = 10001;
        static readonly int[] arenaHonour = { 50, 10 };
        static readonly int[] arenaScore = { 10, 2 };
        // The daily reward of the places up to each rank: rank, honor, gold, soulstones.
        static readonly int[][] rankRewards = { new[] { 1, 100, 5000, 10 }, new[] { 2, 80, 4000, 8 }, new[] { 3, 60, 3000, 6 }, new[] { 10, 40, 2000, 4 }, new[] { 100, 20, 1000, 2 } };

        // The role's arena day (under stateLock).
        Arena ArenaOf(int roleId)
        {
            Arena arena;
            if (!arenas.TryGetValue(roleId, out arena))
                arenas[roleId] = arena = new Arena { tries = settings.arenaTries };
            return arena;
        }

        // The area's roles in ladder order (under stateLock).
        List<Role> Ladder(int area)
        {
            foreach (Role role in roles)
                if (!ladder.Contains(role.id))
                    ladder.Add(role.id);
            List<Role> placed = new List<Role>();
            foreach (int id in ladder)
            {
                Role role = roles.Find(one => one.id == id);
                if (role != null && role.area == area)
                    placed.Add(role);
            }
            return placed;
        }

        static int[] RankReward(int place)
        {
            return Array.Find(rankRewards, reward => place <= reward[0]) ?? new int[4];
        }

        ladderPlayer LadderPlayer(Role role, int place)
        {
            Arena arena = ArenaOf(role.id);
            ladderPlayer player = new ladderPlayer();
            player.roleid = (uint)role.id;
            player.place = (uint)place;
            player.playername = role.name;
            player.professionID = (uint)role.profession;
            player.level = (uint)role.level;
            player.fightval = (uint)RoleFightValue(role);
            player.challengeLast = (uint)arena.tries;
            player.buycount = (uint)(arenaBuys - arena.buys);
            player.CDtime = (uint)CooldownLeft(arena);
            player.mosteverrank = (uint)place;
            return player;
        }

        static int CooldownLeft(Arena arena)
        {
            return Math.Max(0, (int)Math.Ceiling((arena.cooldownEnd - DateTime.UtcNow).TotalSeconds));
        }

        // The role and its challengers: the four places right above its own (the first place sees
        // the four below it), with its tries, buys, cooldown and its place's daily reward.
        void LadderList(Session session, GTNetPacket packet)
        {
            Role self = SessionRole(session);
            if (self == null)
                return;
            ladderList reply = new ladderList();
            lock (stateLock)
            {
                List<Role> placed = Ladder(self.area);
                int mine = placed.IndexOf(self);
                int first = Math.Max(0, mine == 0 ? 0 : mine - challengers);
                for (int i = first; i < placed.Count && i <= Math.Max(mine, challengers); i++)
                    reply.players.Add(LadderPlayer(placed[i], i + 1));
                Arena arena = ArenaOf(self.id);
                reply.lastChallengeTime = (uint)arena.tries;
                reply.lastBuyTime = (uint)arena.buys;
                reply.buyprise = triesPrice;
                reply.buytimes = triesPerBuy;
                reply.cdtime = (uint)CooldownLeft(arena);
                reply.costdiamond = cooldownPrice;
                reply.rewardtime = (uint)(DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow).TotalSeconds;
                int[] reward = RankReward(mine + 1);
                reply.m_prisepresitige = (uint)reward[1];
                reply.m_bindgold = (uint)reward[2];
                reply.m_soulstone = (uint)reward[3];
            }
            session.Send(GameMessage.GM_RETURN_LADDER, reply);
        }

        // The first ten places.
        void LadderTop(Session session, GTNetPacket packet)
        {
            Role self = SessionRole(session);
            if (self == null)
                return;
            LadderTopList reply = new LadderTopList();
            lock (stateLock)
            {
                List<Role> placed = Ladder(self.area);
                for (int i = 0; i < placed.Count && i < topListLength; i++)
                {
                    LadderTopPlayer top = new LadderTopPlayer();
                    top.rank = (uint)(i + 1);
                    top.name = placed[i].name;
                    top.level = (uint)placed[i].level;
                    top.roleID = (uint)placed[i].id;
                    top.profession = (uint)placed[i].profession;
                    top.fightval = (uint)RoleFightValue(placed[i]);
                    reply.topPlayer.Add(top);
                }
            }
            session.Send(GameMessage.GM_RETURN_TOPLIST, reply);
        }

        void LadderRankRewards(Session session, GTNetPacket packet)
        {
            GM_LadderRankReward_Collect reply = new GM_LadderRankReward_Collect();
            foreach (int[] reward in rankRewards)
                reply.m_Reward.Add(new LadderRankReward { rank = (uint)reward[0], presitige = (uint)reward[1], bindgold = (uint)reward[2], soulstone = (uint)reward[3] });
            reply.m_Count = (uint)reply.m_Reward.Count;
            session.Send(GameMessage.GM_LADDERRANKREWARD_RETURN, reply);
        }

        // Result 0; 7: no buys left today; 8: too few diamonds. A buy adds five tries for its diamonds.
        void BuyArenaTries(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            ChallengeResult reply = new ChallengeResult();
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (arena.buys == 0)
                    reply.result = 7;
                else if (role.gold < triesPrice)
                    reply.result = 8;
                else
                {
                    role.gold -= triesPrice;
                    arena.buys--;
                    arena.tries += triesPerBuy;
                }
            }
            if (reply.result == 0)
                SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_RETURN_ADDCHALLENGENUM, reply);
        }

        // Result 0: the cooldown ends now, for its diamonds; 1: no cooldown runs; 2: too few diamonds.
        void ClearArenaCooldown(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_LadderClearCDTimeReturn reply = new GM_LadderClearCDTimeReturn();
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (CooldownLeft(arena) == 0)
                    reply.result = 1;
                else if (role.gold < cooldownPrice)
                    reply.result = 2;
                else
                {
                    role.gold -= cooldownPrice;
                    arena.cooldownEnd = DateTime.UtcNow;
                }
            }
            if (reply.result == 0)
                SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_LADDERCLEAR_CD_TIME_RETURN, reply);
        }

        // The role's score and each score reward (type_ladder_socre_reward), flag 1 once won.
        void ArenaScore(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_LadderSorceRewardInfo_Return reply = new GM_LadderSorceRewardInfo_Return();
            List<int> ids = new List<int>();
            ReadGameData("SELECT id FROM type_ladder_socre_reward ORDER BY id", reader => ids.Add(reader.GetInt32(0)));
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                reply.socre = (uint)arena.score;
                foreach (int id in ids)
                    reply.m_RewardInfo.Add(new GM_LadderSorceRewardInfo { rewardid = (uint)id, rewardflag = arena.scoreRewards.Contains(id) ? 1u : 0u });
            }
            reply.m_Count = (uint)reply.m_RewardInfo.Count;
            session.Send(GameMessage.GM_LADDERSOCRE_RETURN, reply);
        }

        // A score reward goes to the bag once the score reaches its cost. Result 0; 1: the score
        // is too low; 2: won already; 3: no such reward. The rewards are shown again.
        void ClaimArenaScoreReward(Session session, GTNetPacket packet)
        {
            GM_LadderSorceBuy_Request request = Session.Read<GM_LadderSorceBuy_Request>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            int[] reward = null;
            ReadGameData("SELECT object_id, object_num, cost_socre FROM type_ladder_socre_reward WHERE id = $id",
                reader => reward = new[] { reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2) }, new SqliteParameter("$id", (int)request.rewardid));
            GM_LadderSorceBuy_Return reply = new GM_LadderSorceBuy_Return();
            GMObject added = null;
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (reward == null)
                    reply.result = 3;
                else if (arena.scoreRewards.Contains((int)request.rewardid))
                    reply.result = 2;
                else if (arena.score < reward[2])
                    reply.result = 1;
                else
                {
                    arena.scoreRewards.Add((int)request.rewardid);
                    added = GiveGoods(role, reward[0], reward[1]);
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_LADDERSOCREBUY_RETURN, reply);
            ArenaScore(session, packet);
        }

        // A challenge of a role on the role's ladder: result 0 takes a try, starts the cooldown and
        // lets the role into the arena's scene (its battle server); 1: no such role to challenge;
        // 2: no tries left; 3: the cooldown runs.
        void Challenge(Session session, GTNetPacket packet)
        {
            SendtakeChallenge request = Session.Read<SendtakeChallenge>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            ChallengeResult reply = new ChallengeResult();
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (request.targetRoleID == role.id || !Ladder(role.area).Exists(one => one.id == request.targetRoleID))
                    reply.result = 1;
                else if (arena.tries == 0)
                    reply.result = 2;
                else if (CooldownLeft(arena) > 0)
                    reply.result = 3;
                else
                {
                    arena.tries--;
                    arena.cooldownEnd = DateTime.UtcNow.AddSeconds(cooldownSeconds);
                    arena.target = (int)request.targetRoleID;
                }
            }
            session.Send(GameMessage.GM_RETURN_CHALLENGE, reply);
            if (reply.result != 0)
                return;
            GM_BattleFBServerInfo server = new GM_BattleFBServerInfo();
            server.FBID = arenaScene;
            server.FBServerID = 1;
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, server);
        }

        // In the arena the challenged role stands against the role, as the server holds it.
        void StartArenaFight(Session session, Role role)
        {
            Role target;
            lock (stateLock)
                target = roles.Find(one => one.id == ArenaOf(role.id).target);
            if (target != null)
                Rival(session, target, CharacterType.CT_Player, arenaScene, (fought, won) => ArenaFought(fought, role, target, won));
        }

        // Another role comes into sight in the copy the role fights in, seen as the given type: its
        // health (type_playerupgrade), on the other side; its fall (or the role's) ends the fight as
        // given. Null when the role fights in no copy.
        Fighter Rival(Session session, Role target, CharacterType type, int scene, Action<Session, bool> ended)
        {
            Battle battle = SessionBattle(session);
            if (battle == null)
                return null;
            GM_BattleRoleInfo info = RoleFight(target);
            info.camps = 1;
            Fighter rival = new Fighter { id = target.id, type = type, typeId = playerTypeIds + target.profession, level = target.level, hp = (int)info.maxHp, maxHp = (int)info.maxHp, y = 4 };
            GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
            entry.id = rival.id;
            entry.type = (int)type;
            entry.typeId = rival.typeId;
            entry.name = target.name;
            entry.sceneID = scene;
            entry.posy = rival.y;
            entry.fashionInfo.AddRange(new int[4]);
            entry.fullInfo.Add(info);
            GM_EnterScene sight = new GM_EnterScene();
            sight.entryInfo.Add(entry);
            lock (stateLock)
            {
                battle.monsters.Add(rival);
                battle.ended = ended;
            }
            session.Send(GameMessage.GM_BATTLE_NEW_CHARACTER, sight);
            return rival;
        }

        // A challenge fought: a win over a role placed above takes its place (the loser one
        // below); both sides' reports tell it; the role wins honor and score (less for a loss).
        void ArenaFought(Session session, Role role, Role target, bool won)
        {
            LadderResult result = new LadderResult();
            bool newChampion;
            lock (stateLock)
            {
                List<Role> placed = Ladder(role.area);
                int from = placed.IndexOf(role), to = placed.IndexOf(target);
                newChampion = won && to == 0 && from > to;
                if (won && from > to)
                {
                    int mine = ladder.IndexOf(role.id), theirs = ladder.IndexOf(target.id);
                    ladder[mine] = target.id;
                    ladder[theirs] = role.id;
                    result.riseNum = from - to;
                }
                Arena arena = ArenaOf(role.id);
                int side = won ? 0 : 1;
                role.prestige += arenaHonour[side];
                arena.score += arenaScore[side];
                ladderReport report = new ladderReport { challenger = true, beat = won, name2 = target.name, actionTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), placechange = result.riseNum > 0, place = Ladder(role.area).IndexOf(role) + 1 };
                arena.reports.Insert(0, report);
                ArenaOf(target.id).reports.Insert(0, new ladderReport { beat = !won, name2 = role.name, actionTime = report.actionTime, placechange = report.placechange, place = Ladder(role.area).IndexOf(target) + 1 });
                result.result = side;
                result.rivalName = target.name;
                result.rivalID = target.id;
                result.honour = arenaHonour[side];
                result.socre = arenaScore[side];
            }
            GM_BattleResult end = new GM_BattleResult();
            end.battleResult = won;
            session.Send(GameMessage.GM_REQUEST_PVEBATTLE_RETURN, end);
            SendChange(session, PropertyPrestige, role.prestige);
            session.Send(GameMessage.GM_RETURN_CHALLENGE_RESULT, new ChallengeResult());
            session.Send(GameMessage.GM_NOTIFY_REWARD_PRESTIGE, result);
            if (newChampion)
                TellChampion(role.area);
        }

        // A new champion: every role of the area in the game is told, whose city then shows its
        // statue.
        void TellChampion(int area)
        {
            GM_LadderStatue statue = Champion(area);
            List<int> told;
            lock (stateLock)
                told = roles.FindAll(one => one.area == area).ConvertAll(one => one.id);
            foreach (int roleId in told)
                Logic.SendToRole(roleId, GameMessage.GM_LADDERFIRST_RETURN, statue);
        }

        // The champion: the first place of the role's area (role id 0 while the ladder is empty).
        GM_LadderStatue Champion(int area)
        {
            GM_LadderStatue statue = new GM_LadderStatue();
            statue.m_rolename = string.Empty;
            statue.m_describe = string.Empty;
            lock (stateLock)
            {
                List<Role> placed = Ladder(area);
                if (placed.Count == 0)
                    return statue;
                statue.m_roleid = placed[0].id;
                statue.m_profession = placed[0].profession;
                statue.m_rolename = placed[0].name;
                statue.m_describe = placed[0].name + " holds the first place of the arena.";
            }
            return statue;
        }

        void ArenaChampion(Session session, GTNetPacket packet)
        {
            Role self = SessionRole(session);
            if (self != null)
                session.Send(GameMessage.GM_LADDERFIRST_RETURN, Champion(self.area));
        }

        // The role's fights, newest first.
        void ArenaReports(Session session, GTNetPacket packet)
        {
            ladderReportList reply = new ladderReportList();
            lock (stateLock)
                reply.reports.AddRange(ArenaOf(session.roleId).reports);
            reply.count = reply.reports.Count;
            session.Send(GameMessage.GM_RETURN_REPORT, reply);
        }

        // The honor shop's goods: the rows of type_honor_store.
        List<int> HonorShopRows()
        {
            List<int> rows = new List<int>();
            ReadGameData("SELECT id FROM type_honor_store ORDER BY id", reader => rows.Add(reader.GetInt32(0)));
            return rows;
        }

        // The role's offer: six rows of the store from its start on; the refresh's price in diamonds
        // (which the client reads as the count left).
        void HonorShop(Session session, GTNetPacket packet)
        {
            List<int> rows = HonorShopRows();
            GM_HonorShopInfo_Return reply = new GM_HonorShopInfo_Return();
            reply.m_leftcount = shopRefreshPrice;
            reply.m_lefttime = (int)(DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow).TotalSeconds;
            lock (stateLock)
            {
                Arena arena = ArenaOf(session.roleId);
                for (int slot = 0; slot < shopSlots && slot < rows.Count; slot++)
                    reply.m_HonorShopObjInfo.Add(new GM_HonorShopObjInfo { m_objpos = slot + 1, m_objid = rows[(arena.shopStart + slot) % rows.Count], m_objbuy = arena.shopBought.Contains(slot + 1) ? 1 : 0 });
            }
            reply.m_count = reply.m_HonorShopObjInfo.Count;
            session.Send(GameMessage.GM_HONORSHOP_OPEN_RETURN, reply);
        }

        // The next rows are offered for the refresh's diamonds, and then shown. Result 0; 1: too
        // few diamonds.
        void RefreshHonorShop(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_HonorShopRe_Return reply = new GM_HonorShopRe_Return();
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (role.gold < shopRefreshPrice)
                    reply.m_Result = 1;
                else
                {
                    role.gold -= shopRefreshPrice;
                    arena.shopStart += shopSlots;
                    arena.shopBought.Clear();
                }
            }
            session.Send(GameMessage.GM_HONORSHOP_REFRESH_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
            HonorShop(session, packet);
        }

        // The goods of a slot go to the bag for their price in honor. Result 0; 1: too little
        // honor; 2: bought already; 3: no such goods in the offer.
        void BuyFromHonorShop(Session session, GTNetPacket packet)
        {
            GM_HonorShopBuy_Request request = Session.Read<GM_HonorShopBuy_Request>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            List<int> rows = HonorShopRows();
            int[] goods = null;
            ReadGameData("SELECT object_id, number, price FROM type_honor_store WHERE id = $id",
                reader => goods = new[] { reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2) }, new SqliteParameter("$id", request.m_ObjId));
            GM_HonorShopBuy_Return reply = new GM_HonorShopBuy_Return();
            GMObject added = null;
            lock (stateLock)
            {
                Arena arena = ArenaOf(role.id);
                if (goods == null || request.m_ObjPos < 1 || request.m_ObjPos > shopSlots || rows[(arena.shopStart + request.m_ObjPos - 1) % rows.Count] != request.m_ObjId)
                    reply.m_Result = 3;
                else if (arena.shopBought.Contains(request.m_ObjPos))
                    reply.m_Result = 2;
                else if (role.prestige < goods[2])
                    reply.m_Result = 1;
                else
                {
                    role.prestige -= goods[2];
                    arena.shopBought.Add(request.m_ObjPos);
                    added = GiveGoods(role, goods[0], goods[1]);
                }
            }
            if (added != null)
            {
                SendChange(session, PropertyPrestige, role.prestige);
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            }
            session.Send(GameMessage.GM_HONORSHOP_BUY_RETURN, reply);
        }
    }
}
