// Stands in for the battle server's shared copies: the copies the server sends several roles into
// (a team's copy, the colosseum, 3v3, the faction battle), each role with the copy's battle type and
// its side, where they see each other; and the activities that lead there.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class SharedCopy
        {
            public BATTLETYPE type;
            public int side;
            public Action<Session, Session> killed;
        }

        // The shared copy each role was sent into and has not entered yet, by role id.
        readonly Dictionary<int, SharedCopy> sharedCopies = new Dictionary<int, SharedCopy>();

        // The role is sent into the copy (the battle server that holds it), with the battle type
        // and side it has there, and what its death at another role's hands does there.
        void SendIntoCopy(int roleId, uint copy, uint hardLevel, BATTLETYPE type, int side, Action<Session, Session> killed = null)
        {
            lock (stateLock)
                sharedCopies[roleId] = new SharedCopy { type = type, side = side, killed = killed };
            GM_BattleFBServerInfo info = new GM_BattleFBServerInfo();
            info.FBID = copy;
            info.FBServerID = 1;
            info.hardlevel = hardLevel;
            Logic.SendToRole(roleId, GameMessage.GM_FBSERVERINFO_RETURN, info);
        }

        SharedCopy TakeSharedCopy(int roleId)
        {
            SharedCopy shared;
            lock (stateLock)
                if (sharedCopies.TryGetValue(roleId, out shared))
                    sharedCopies.Remove(roleId);
            return shared;
        }

        // The activities between roles, open all day, three joins a day: guarding the lover (a
        // team's copy), the colosseum, 3v3 and the faction battle. False for another id.
        static bool SharedActivity(GM_ActivityData activity)
        {
            string[] names = { "Guard the Lover", "Colosseum", "3v3 Arena", "Faction Battle" };
            int[] ids = { (int)ActivityEnum.AE_LAFUER, (int)ActivityEnum.AE_QUNPI, (int)ActivityEnum.AE_THREE_VS_THREE, (int)ActivityEnum.AE_FACTIONBATTLE };
            int index = Array.IndexOf(ids, activity.activityid);
            if (index < 0)
                return false;
            activity.name = names[index];
            activity.strtime = "00:00-24:00";
            activity.rules = "Play with the other heroes.";
            activity.describe = "Open all day.";
            activity.activity_type = 1;
            activity.times = 3;
            activity.buttontype = (int)ActivityButton.AB_enter;
            return true;
        }
    }
}
