// Stands in for the logic server's faction battle: the roles that enter it, on the left side (1)
// and the right (2) by turns, each with its wins, kills and cheer; a cheer with diamonds; the
// match, which sends a role waiting on one side into the battle's copy with one waiting on the
// other, and its cancel; the fight there, which a death ends. The battle runs factionBattleSeconds
// from its first role.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class FactionFighter
        {
            public int roleId;
            public int side;
            public int inspire;
            public int wins;
            public int losses;
            // Its wins in a row now, and the most it had.
            public int streak;
            public int maxStreak;
            // The prestige and gold its fights won it.
            public int prestige;
            public int money;
            public bool matching;
        }

        readonly List<FactionFighter> factionFighters = new List<FactionFighter>();
        DateTime factionBattleEnd;
        const int factionBattleSeconds = 1800;
        const uint factionCopy = 9101;
        const int leftSide = 1;
        const int rightSide = 2;
        // A cheer with diamonds costs 20 and gives 10% morale, up to 100%. Results: 1 no cheer
        // stone (the client sells one), 2 too few diamonds, 3 morale full.
        const int cheerCost = 20;
        const int cheerStep = 10;
        const int cheerMax = 100;
        const int cheerKindStone = 1;
        // A fight's prestige and gold, won or lost; the results the client reads as a win and a loss.
        static readonly int[] factionHonour = { 20, 5 };
        static readonly int[] factionMoney = { 200, 50 };
        const int factionWon = 11;
        const int factionLost = 12;
        // The fights fought so far, which number the war report's lines.
        int factionFights;

        // The role enters (on the side with fewer roles, the left first) and is told the battle:
        // its own data, the roles in it and the time left; the others are told of it, and all of
        // the sides' scores (their wins).
        void EnterFactionBattle(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_IntoCampWarReturn_GM reply = new GM_IntoCampWarReturn_GM();
            FactionFighter me;
            int[] others;
            lock (stateLock)
            {
                if (factionFighters.Count == 0)
                    factionBattleEnd = DateTime.UtcNow.AddSeconds(factionBattleSeconds);
                me = factionFighters.Find(one => one.roleId == role.id);
                if (me == null)
                {
                    int left = factionFighters.FindAll(one => one.side == leftSide).Count;
                    me = new FactionFighter { roleId = role.id, side = left <= factionFighters.Count - left ? leftSide : rightSide };
                    factionFighters.Add(me);
                }
                reply.m_CampWarBaseData.Add(FactionData(me));
                foreach (FactionFighter one in factionFighters)
                    reply.m_PlayerIntoCampWar.Add(FactionPlayer(one));
                reply.m_RestTime = (int)Math.Max(0, (factionBattleEnd - DateTime.UtcNow).TotalSeconds);
                others = factionFighters.FindAll(one => one != me).ConvertAll(one => one.roleId).ToArray();
            }
            session.Send(GameMessage.GM_FACTIONBATTLE_ENTRY_RETURN, reply);
            GM_PlayerIntoCampWar_GM arrived;
            lock (stateLock)
                arrived = FactionPlayer(me);
            foreach (int other in others)
                Logic.SendToRole(other, GameMessage.GM_FACTIONBATTLE_INTO_NOTIY, arrived);
            TellFactionScores();
        }

        void ExitFactionBattle(Session session, GTNetPacket packet)
        {
            lock (stateLock)
                factionFighters.RemoveAll(one => one.roleId == session.roleId);
            session.Send(GameMessage.GM_FACTIONBATTLE_EXIT_RETURN, new GM_CampWarBattleResult_GM());
        }

        void CheerFaction(Session session, GTNetPacket packet)
        {
            GM_CampWarInspireRequest_GM request = Session.Read<GM_CampWarInspireRequest_GM>(packet);
            Role role = SessionRole(session);
            GM_CampWarInspireReturn_GM reply = new GM_CampWarInspireReturn_GM();
            long diamonds = -1;
            lock (stateLock)
            {
                FactionFighter me = factionFighters.Find(one => one.roleId == session.roleId);
                if (me == null || role == null)
                    return;
                if (request.m_Kind == cheerKindStone)
                    reply.m_Result = 1;
                else if (role.gold < cheerCost)
                    reply.m_Result = 2;
                else if (me.inspire >= cheerMax)
                    reply.m_Result = 3;
                else
                {
                    role.gold -= cheerCost;
                    diamonds = role.gold;
                    me.inspire += cheerStep;
                }
                reply.m_Inspire = me.inspire;
            }
            if (diamonds >= 0)
                SendChange(session, PropertyGold, diamonds);
            session.Send(GameMessage.GM_FACTIONBATTLE_GUWU_RETURN, reply);
        }

        // The role waits for a match; the first role waiting on the other side is matched with it,
        // and both go into the battle's copy, each on its side.
        void MatchFaction(Session session, GTNetPacket packet)
        {
            FactionFighter me, foe = null;
            lock (stateLock)
            {
                me = factionFighters.Find(one => one.roleId == session.roleId);
                if (me != null)
                {
                    foe = factionFighters.Find(one => one.matching && one.side != me.side);
                    me.matching = foe == null;
                    if (foe != null)
                        foe.matching = false;
                }
            }
            session.Send(GameMessage.GM_FACTIONBATTLE_INTOFIGHT_RETURN, new GM_CampWarBattleResult_GM { m_Result = me == null ? 1 : 0 });
            if (foe == null)
                return;
            SendIntoCopy(me.roleId, factionCopy, 0, BATTLETYPE.BATTLE_FACTION, me.side - 1, FactionKill);
            SendIntoCopy(foe.roleId, factionCopy, 0, BATTLETYPE.BATTLE_FACTION, foe.side - 1, FactionKill);
        }

        // A fight ends with a death: the killer wins (its wins and streak grow), the one killed
        // loses (its streak ends); each gets its prestige and gold and is told the result and its
        // data; the roles in the battle get the war report's line, the two streaks for the kill
        // ranking and the sides' scores.
        void FactionKill(Session killed, Session killer)
        {
            GM_BroadCastBattleReport_GM report = new GM_BroadCastBattleReport_GM { m_Count = 1 };
            GM_CampWarBattleReport_GM line = new GM_CampWarBattleReport_GM();
            FactionFighter winner, loser;
            int[] all;
            lock (stateLock)
            {
                winner = factionFighters.Find(one => one.roleId == killer.roleId);
                loser = factionFighters.Find(one => one.roleId == killed.roleId);
                if (winner == null || loser == null)
                    return;
                line.m_Num = ++factionFights;
                line.m_WinId = winner.roleId;
                line.m_RoseId = loser.roleId;
                line.m_LoseCurrentKill = loser.streak;
                line.m_WinCurrentKill = ++winner.streak;
                winner.maxStreak = Math.Max(winner.maxStreak, winner.streak);
                line.m_PresitNum = factionHonour[0];
                line.m_GoldNum = factionMoney[0];
                winner.wins++;
                loser.losses++;
                loser.streak = 0;
                all = factionFighters.ConvertAll(one => one.roleId).ToArray();
            }
            report.m_CampWarBattleReport.Add(line);
            FactionFought(killer, winner, line, 0);
            FactionFought(killed, loser, line, 1);
            foreach (int roleId in all)
            {
                Logic.SendToRole(roleId, GameMessage.GM_FACTIONBATTLE_ZHANBAO_NOTIY, report);
                Logic.SendToRole(roleId, GameMessage.GM_FACTIONBATTLE_CURRENTKILLRANK_NOTIY, new GM_RoleKill_GM { m_RoleId = winner.roleId, m_Kills = line.m_WinCurrentKill });
                Logic.SendToRole(roleId, GameMessage.GM_FACTIONBATTLE_CURRENTKILLRANK_NOTIY, new GM_RoleKill_GM { m_RoleId = loser.roleId });
            }
            TellFactionScores();
        }

        // The fight's prestige and gold (share 0 won, 1 lost) go to the role; it is told them in
        // the fight's result, and its battle data.
        void FactionFought(Session session, FactionFighter fighter, GM_CampWarBattleReport_GM line, int share)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_CampWarBaseData_GM data;
            lock (stateLock)
            {
                role.prestige += factionHonour[share];
                role.money += factionMoney[share];
                fighter.prestige += factionHonour[share];
                fighter.money += factionMoney[share];
                data = FactionData(fighter);
            }
            SendChange(session, PropertyPrestige, role.prestige);
            SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_FACTIONBATTLE_FIGHTRESULT_RETURN, new GM_CampWarBattleFight_Return_GM
            {
                m_Result = share == 0 ? factionWon : factionLost,
                m_Money = factionMoney[share],
                m_PersitNum = factionHonour[share],
                m_WinId = line.m_WinId,
                m_RoseId = line.m_RoseId,
                m_WinCurrentKill = line.m_WinCurrentKill,
                m_LoseCurrentKill = line.m_LoseCurrentKill
            });
            session.Send(GameMessage.GM_FACTIONBATTLE_UPDATEBASEINFO, data);
        }

        void CancelFactionMatch(Session session, GTNetPacket packet)
        {
            lock (stateLock)
            {
                FactionFighter me = factionFighters.Find(one => one.roleId == session.roleId);
                if (me != null)
                    me.matching = false;
            }
            session.Send(GameMessage.GM_FACTIONBATTLE_CANCELFIGHT_RETURN, new GM_CampWarBattleResult_GM());
        }

        void TellFactionScores()
        {
            GM_CampWarInteGrate_GM scores = new GM_CampWarInteGrate_GM();
            int[] all;
            lock (stateLock)
            {
                foreach (FactionFighter one in factionFighters)
                    if (one.side == leftSide)
                        scores.m_LeftIntegrate += one.wins;
                    else
                        scores.m_RightIntegrste += one.wins;
                all = factionFighters.ConvertAll(one => one.roleId).ToArray();
            }
            foreach (int roleId in all)
                Logic.SendToRole(roleId, GameMessage.GM_FACTIONBATTLE_SOCRE_NOTIY, scores);
        }

        // Called under the state lock.
        static GM_CampWarBaseData_GM FactionData(FactionFighter one)
        {
            return new GM_CampWarBaseData_GM { m_WinNum = one.wins, m_LoseNum = one.losses, m_NowCurrentKill = one.streak, m_MaxCurrentKill = one.maxStreak, m_Presit = one.prestige, m_Money = one.money, m_Inspire = one.inspire };
        }

        // Called under the state lock.
        GM_PlayerIntoCampWar_GM FactionPlayer(FactionFighter one)
        {
            return new GM_PlayerIntoCampWar_GM { m_RoleId = one.roleId, m_RoleName = roles.Find(role => role.id == one.roleId)?.name, m_Side = one.side };
        }
    }
}
