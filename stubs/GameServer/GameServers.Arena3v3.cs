// Stands in for the logic server's 3v3 arena: a role that joins the 3v3 activity waits in its
// house; the server matches the first two roles waiting, one on the red side and one on the blue
// (the stand-in does not wait for three a side) and sends both into the arena copy; while the match
// runs (arena3v3Seconds) both are told the sides' scores every second (a side scores by its kills,
// none while roles do not fight).
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The roles waiting for a 3v3 match, in the order they came.
        readonly List<int> waiting3v3 = new List<int>();
        const uint arena3v3Copy = 9001;
        const int redSide = 0;
        const int blueSide = 1;
        const int arena3v3Seconds = 30;

        // Called when a role has joined the 3v3 activity.
        void Wait3v3(int roleId)
        {
            int[] match = null;
            lock (stateLock)
            {
                if (!waiting3v3.Contains(roleId))
                    waiting3v3.Add(roleId);
                if (waiting3v3.Count >= 2)
                {
                    match = waiting3v3.GetRange(0, 2).ToArray();
                    waiting3v3.RemoveRange(0, 2);
                }
            }
            if (match == null)
                return;
            GM_GroupScoreChange scores = new GM_GroupScoreChange();
            scores.teamscore.Add(new GM_SingleTeam { teamtype = redSide });
            scores.teamscore.Add(new GM_SingleTeam { teamtype = blueSide });
            for (int side = redSide; side <= blueSide; side++)
                SendIntoCopy(match[side], arena3v3Copy, 0, BATTLETYPE.BATTLE_3V3, side);
            int ticks = 0;
            System.Threading.Timer scoreboard = null;
            scoreboard = new System.Threading.Timer(state =>
            {
                foreach (int one in match)
                    Logic.SendToRole(one, GameMessage.GM_NOTIFY_GROUPSCORE_CHANGE, scores);
                if (++ticks >= arena3v3Seconds)
                    scoreboard.Dispose();
            }, null, 1000, 1000);
        }
    }
}
