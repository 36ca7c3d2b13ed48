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
                    if (!copyEntries.ContainsKey(role.id))
                        copyEntries[role.id] = new Dictionary<int, int>();
                    copyEntries[role.id][copy] = CopyEntries(role, copy) + 1;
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
    }
}
