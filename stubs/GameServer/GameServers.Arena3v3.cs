// Stands in for the logic server's 3v3 arena: a role that joins the 3v3 activity waits in its
// house; the server matches the first two roles waiting, one on the red side and one on the blue
// (the stand-in does not wait for three a side) and sends both into the arena copy; while the match
// runs (arena3v3Seconds) both are told the sides' scores every second. A kill scores the killer's
// side killScore3v3 (a third of the 150 the client shows as the most, three roles a side) and, with
// one role a side, ends the match: that side wins. A match whose time runs out has no winner.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Match3v3
        {
            // The roles by side (red, blue).
            public int[] roles;
            public GM_GroupScoreChange scores = new GM_GroupScoreChange();
            public bool over;
        }

        // The roles waiting for a 3v3 match, in the order they came.
        readonly List<int> waiting3v3 = new List<int>();
        const uint arena3v3Copy = 9001;
        const int redSide = 0;
        const int blueSide = 1;
        const int arena3v3Seconds = 30;
        const int killScore3v3 = 50;

        // Called when a role has joined the 3v3 activity.
        void Wait3v3(int roleId)
        {
            Match3v3 match = null;
            lock (stateLock)
            {
                if (!waiting3v3.Contains(roleId))
                    waiting3v3.Add(roleId);
                if (waiting3v3.Count >= 2)
                {
                    match = new Match3v3 { roles = waiting3v3.GetRange(0, 2).ToArray() };
                    waiting3v3.RemoveRange(0, 2);
                }
            }
            if (match == null)
                return;
            match.scores.teamscore.Add(new GM_SingleTeam { teamtype = redSide });
            match.scores.teamscore.Add(new GM_SingleTeam { teamtype = blueSide });
            for (int side = redSide; side <= blueSide; side++)
                SendIntoCopy(match.roles[side], arena3v3Copy, 0, BATTLETYPE.BATTLE_3V3, side, (killed, killer) => Kill3v3(match, killer));
            int ticks = 0;
            System.Threading.Timer scoreboard = null;
            scoreboard = new System.Threading.Timer(state =>
            {
                if (++ticks < arena3v3Seconds && !match.over)
                {
                    Tell3v3Scores(match);
                    return;
                }
                scoreboard.Dispose();
                End3v3(match, -1);
            }, null, 1000, 1000);
        }

        void Tell3v3Scores(Match3v3 match)
        {
            foreach (int one in match.roles)
                Logic.SendToRole(one, GameMessage.GM_NOTIFY_GROUPSCORE_CHANGE, match.scores);
        }

        void Kill3v3(Match3v3 match, Session killer)
        {
            int side;
            lock (stateLock)
            {
                side = Array.IndexOf(match.roles, killer.roleId);
                if (match.over || side < 0)
                    return;
                match.scores.teamscore[side].score += killScore3v3;
            }
            Tell3v3Scores(match);
            End3v3(match, side);
        }

        // The match ends, once: each role is told whether its side won (-1: neither).
        void End3v3(Match3v3 match, int winner)
        {
            lock (stateLock)
            {
                if (match.over)
                    return;
                match.over = true;
            }
            for (int side = redSide; side <= blueSide; side++)
                Logic.SendToRole(match.roles[side], GameMessage.GM_REQUEST_PVEBATTLE_RETURN, new GM_BattleResult { battleResult = side == winner });
        }
    }
}
