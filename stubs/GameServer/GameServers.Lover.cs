// Stands in for the logic server's lover guard: the statue's help bought in the copy (its repair,
// its invincibility, its level) and the copy's result, the guards with what each won.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The lover guard's copy; the diamonds each help costs (the client's prices); the statue's
        // health at its first level and what each level adds.
        const int loverCopy = 8001;
        const int loverHelpDiamonds = 20;
        const int statueHealth = 5000;
        const int statueHealthALevel = 1000;
        // The copy's tries a day, as many as its activity's joins.
        const int loverTries = 3;
        // The help that raises the statue a level (0 repairs it, 1 makes it invincible); refused for
        // want of diamonds.
        const int loverLevelUp = 2;
        const int loverNoDiamonds = 1;
        // A guard's reward for each monster it killed: soul stones, and diamonds (as the result
        // window's columns name them).
        const int loverSoulStone = 1307130002;
        const int loverDiamond = 1308530001;

        // The statue's level in each role's copy, by role id.
        readonly Dictionary<int, int> statueLevels = new Dictionary<int, int>();

        // A guard has entered the copy, a try spent: its activity's joins left are told.
        void LoverTryTaken(int roleId)
        {
            Role role;
            lock (stateLock)
                role = roles.Find(one => one.id == roleId);
            Logic.SendToRole(roleId, GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY, Activity(role, (int)ActivityEnum.AE_LAFUER));
        }

        // A help for the statue, for its diamonds; a level raised names the new level and health.
        void LoverBuy(Session session, GTNetPacket packet)
        {
            GM_RequestLover_Buy request = Session.Read<GM_RequestLover_Buy>(packet);
            Role role = SessionRole(session);
            GM_ReturnLover_Buy reply = new GM_ReturnLover_Buy();
            reply.type = request.type;
            long gold = 0;
            lock (stateLock)
            {
                if (role == null || role.gold < loverHelpDiamonds)
                    reply.result = loverNoDiamonds;
                else
                {
                    role.gold = gold = role.gold - loverHelpDiamonds;
                    if (request.type == loverLevelUp)
                    {
                        int level;
                        statueLevels.TryGetValue(role.id, out level);
                        statueLevels[role.id] = ++level;
                        reply.data.Add(level + 1);
                        reply.data.Add(statueHealth + level * statueHealthALevel);
                    }
                }
            }
            if (reply.result == 0)
                SendChange(session, PropertyGold, gold);
            session.Send(GameMessage.GM_RETURN_LOVER_BUY, reply);
        }

        // The copy held: the guard's kills, with a soul stone (into its bag) and a diamond for each.
        void LoverWon(Session session, Role role, Battle battle)
        {
            long gold;
            GM_LoverResultPack result = LoverAccount(session, role, battle);
            int killed = result.result[0].killed;
            GiveGoods(session, role, loverSoulStone, killed);
            lock (stateLock)
                role.gold = gold = role.gold + killed;
            SendChange(session, PropertyGold, gold);
            session.Send(GameMessage.GM_POST_LOVER_RESULT, result);
        }

        // The account of the copy, held or lost (when nothing is paid): it lists the copy's guards,
        // the role and the roles in sight with it there (its team), each with the monsters it has
        // killed and what those give.
        GM_LoverResultPack LoverAccount(Session session, Role role, Battle battle)
        {
            GM_LoverResultPack result = new GM_LoverResultPack();
            result.result.Add(LoverGuard(role, battle));
            foreach (Session mate in InSightOf(session, entry => { }))
            {
                Role mateRole = SessionRole(mate);
                Battle mateBattle = SessionBattle(mate);
                if (mateRole != null && mateBattle != null)
                    result.result.Add(LoverGuard(mateRole, mateBattle));
            }
            result.count = result.result.Count;
            return result;
        }

        // A guard of the copy: its monsters killed, and a soul stone and a diamond for each.
        GM_LoverResult LoverGuard(Role role, Battle battle)
        {
            GM_LoverResult guard = new GM_LoverResult();
            guard.id = role.id;
            guard.name = role.name;
            guard.level = role.level;
            guard.proffesion = role.profession;
            guard.gang = string.Empty;
            lock (stateLock)
                guard.killed = battle.monsters.FindAll(monster => monster.hp == 0).Count;
            foreach (int reward in new[] { loverSoulStone, loverDiamond })
            {
                GM_LoverObject won = new GM_LoverObject();
                won.objectid = reward;
                won.objectcount = guard.killed;
                guard.objects.Add(won);
            }
            return guard;
        }
    }
}
