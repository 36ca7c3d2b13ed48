// Stands in for the logic server's goblin and trap activity copies: the way into one at the
// difficulty chosen, with the tries a role has a day.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The activities (choosefb_ui's ids) and the copy each is fought in.
        const int trapActivity = 141;
        const int goblinActivity = 142;
        const int trapCopy = 1601;
        const int goblinCopy = 1501;
        // A difficulty opens every 20 levels (the client's tiers), and each activity takes two
        // entries a day.
        const int activityLevelStep = 20;
        const int activityTries = 2;
        // Refusals, as the client's "choosefb result N" prompts read them: the level is too low, no
        // tries left.
        const int activityLevelLow = 1;
        const int activityNoTries = 2;

        // The difficulty each role entered its activity copy at, by role id.
        readonly Dictionary<int, int> activityDifficulty = new Dictionary<int, int>();

        // An entry the role may make goes on as a copy's (its battle server's info); a refusal
        // answers the request.
        void EnterActivityCopy(Session session, GTNetPacket packet)
        {
            GM_ActivityPVE_Request request = Session.Read<GM_ActivityPVE_Request>(packet);
            Role role = SessionRole(session);
            int copy = request.activityid == trapActivity ? trapCopy : goblinCopy;
            GM_ActivityPVE_Return reply = new GM_ActivityPVE_Return();
            lock (stateLock)
            {
                if (role == null || role.level < activityLevelStep * request.hardlevel || request.hardlevel < 1)
                    reply.result = activityLevelLow;
                else if (CopyEntries(role, copy) >= activityTries)
                    reply.result = activityNoTries;
                else
                {
                    TakeEntry(role, copy, 0);
                    activityDifficulty[role.id] = request.hardlevel;
                }
            }
            if (reply.result != 0)
            {
                session.Send(GameMessage.GM_ACTIVITYFB_RETURN, reply);
                return;
            }
            GM_BattleFBServerInfo copyServer = new GM_BattleFBServerInfo();
            copyServer.FBID = (uint)copy;
            copyServer.FBServerID = 1;
            copyServer.hardlevel = (uint)request.hardlevel;
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, copyServer);
        }
    
        // The goods an activity copy won gives at each difficulty: the goblin's stones and
        // potions, the trap's mana potions (type id, count a difficulty).
        static readonly int[][] goblinGoods = { new[] { 1307130003, 2 }, new[] { 1305610001, 1 } };
        static readonly int[][] trapGoods = { new[] { 1305710001, 2 } };

        // The copy's result: won (1, as the client's account and trap read any result but 0), with
        // its goods for the difficulty, put in the role's bag.
        void ActivityCopyWon(Session session, Role role, Battle battle)
        {
            int difficulty;
            lock (stateLock)
                activityDifficulty.TryGetValue(role.id, out difficulty);
            GM_TrapPVE_Result result = new GM_TrapPVE_Result();
            result.result = 1;
            foreach (int[] goods in battle.copy == trapCopy ? trapGoods : goblinGoods)
            {
                GiveGoods(session, role, goods[0], goods[1] * difficulty);
                GM_ActivityObject shown = new GM_ActivityObject();
                shown.objectid = goods[0];
                shown.objectcount = goods[1] * difficulty;
                result.ObjectInfo.Add(shown);
            }
            session.Send(battle.copy == trapCopy ? GameMessage.GM_POST_TRAP_RESULT : GameMessage.GM_POST_GOBLIN_RESULT, result);
        }
    }
}
