// Stands in for the logic server's faction battle: the roles that enter it, on the left side (1)
// and the right (2) by turns, each with its wins, kills and cheer; a cheer with diamonds; the
// match, which sends a role waiting on one side into the battle's copy with one waiting on the
// other, and its cancel. The battle runs factionBattleSeconds from its first role.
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
                reply.m_CampWarBaseData.Add(new GM_CampWarBaseData_GM { m_WinNum = me.wins, m_Inspire = me.inspire });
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
            SendIntoCopy(me.roleId, factionCopy, 0, BATTLETYPE.BATTLE_FACTION, me.side - 1);
            SendIntoCopy(foe.roleId, factionCopy, 0, BATTLETYPE.BATTLE_FACTION, foe.side - 1);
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
        GM_PlayerIntoCampWar_GM FactionPlayer(FactionFighter one)
        {
            return new GM_PlayerIntoCampWar_GM { m_RoleId = one.roleId, m_RoleName = roles.Find(role => role.id == one.roleId)?.name, m_Side = one.side };
        }
    }
}
