// Stands in for a copy's battle server when the role dies there: the fee of its revive, the
// revive itself, and the copy lost when the role does not revive.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // A role may revive three times a copy, within ten seconds of its death; the first revive
        // costs 10 diamonds, each next one 10 more.
        const int relivesPerCopy = 3;
        const int reliveSeconds = 10;
        const int reliveFee = 10;

        static int ReliveFee(Battle battle)
        {
            return reliveFee * (battle.relives + 1);
        }

        // The role died: the fee of its next revive, and the revives it has left.
        void SendReliveFee(Session session, Battle battle)
        {
            GM_NotifyReliveCost fee = new GM_NotifyReliveCost();
            lock (stateLock)
            {
                fee.cost = ReliveFee(battle);
                fee.currentTime = battle.relives;
            }
            fee.maxTime = relivesPerCopy;
            fee.time = reliveSeconds;
            fee.battletype = (uint)CopyBattle(battle.copy);
            session.Send(GameMessage.GM_NOTIFY_BATTLE_RELIVEFEE, fee);
        }

        // The role died in a copy's wave: when the revive time has run out, the copy may be lost
        // (but the world boss's, which the client's own window leaves for the city by then).
        void LoseUnrevived(Session session, Battle battle)
        {
            DateTime died = DateTime.UtcNow;
            lock (stateLock)
                battle.died = died;
            if (CopyBattle(battle.copy) == BATTLETYPE.BATTLE_BOSSFIGHT)
                return;
            System.Threading.Timer timeOut = null;
            timeOut = new System.Threading.Timer(state =>
            {
                timeOut.Dispose();
                ReliveTimeOut(session, battle, died);
            }, null, reliveSeconds * 1000, System.Threading.Timeout.Infinite);
        }

        // A death's revive time has run out: the role still dead since (not revived, its copy
        // neither won nor left) has lost the copy; where a team shares the copy's wave, the team
        // has, once none of its roles is alive or within the revive time of a later death, leaving
        // included (asked again when one leaves, LeaveCopy). Each is told as a win is told; its
        // copy, over, is kept as a won one is until the role leaves it (a guard's account still
        // lists a guard that lost).
        void ReliveTimeOut(Session session, Battle battle, DateTime died)
        {
            List<Session> team = InSightOf(session, entry => { });
            team.Add(session);
            List<Battle> lost;
            lock (stateLock)
            {
                team = team.FindAll(one => SessionBattle(one)?.monsters == battle.monsters);
                lost = team.ConvertAll(SessionBattle);
                if (SessionBattle(session) != battle || battle.died != died || battle.won != null || lost.Exists(one => one.role.hp > 0 || one.died > died))
                    return;
            }
            for (int i = 0; i < team.Count; i++)
            {
                team[i].Send(GameMessage.GM_REQUEST_PVEBATTLE_RETURN, new GM_BattleResult());
                // A copy that ends its own way is told so, as its win is (CopyWon).
                switch (CopyBattle(battle.copy))
                {
                    case BATTLETYPE.BATTLE_LOVEKEEPER:
                        team[i].Send(GameMessage.GM_POST_LOVER_RESULT, LoverAccount(team[i], SessionRole(team[i]), lost[i]));
                        break;
                    case BATTLETYPE.BATTLE_RELICS:
                        RelicsLost(team[i], SessionRole(team[i]));
                        break;
                    case BATTLETYPE.BATTLE_GANGFB:
                        GuildCopyLost(team[i], lost[i]);
                        break;
                }
            }
        }

        // The dead role revives with its full health where it fell, its fee taken from its
        // diamonds. Refused: 1 with too few diamonds, 2 with no revive left; a role alive is not
        // revived (3).
        void Relive(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            Role role = SessionRole(session);
            if (battle == null || role == null)
                return;
            GM_ReliveReturn reply = new GM_ReliveReturn();
            long gold = 0;
            lock (stateLock)
            {
                if (battle.role.hp > 0)
                    reply.result = 3;
                else if (battle.relives >= relivesPerCopy)
                    reply.result = 2;
                else if (role.gold < ReliveFee(battle))
                    reply.result = 1;
                else
                {
                    role.gold = gold = role.gold - ReliveFee(battle);
                    battle.relives++;
                    battle.role.hp = battle.role.maxHp;
                }
            }
            if (reply.result == 0)
            {
                SendChange(session, PropertyGold, gold);
                GM_NotifyRelive relive = new GM_NotifyRelive();
                relive.roleID = (uint)battle.role.id;
                relive.posx = battle.role.x;
                relive.posy = battle.role.y;
                session.Send(GameMessage.GM_NOTIFY_RELIVE, relive);
                SendHp(session, battle.role);
                // The roles in sight in a copy roles share see it back.
                List<Session> others = InSightOf(session, entry => { });
                PacketServer.SendTo(others, GameMessage.GM_NOTIFY_RELIVE, relive);
                others.ForEach(one => SendHp(one, battle.role));
            }
            session.Send(GameMessage.GM_RETURN_RELIVE, reply);
        }
    }
}
