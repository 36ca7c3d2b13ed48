// Stands in for the logic server's online gift: a role that stays online for its interval is due a
// gift; the server tells how long is left and what the gift holds.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The gift (item, count); the online time it asks for is the settings' onlineGiftSeconds.
        static readonly int[] onlineGift = { 1305610001, 3 };

        // When each role came online, by role id: the first time its client asked for its online
        // gift (the server keeps no logouts, so the time counts on across logins).
        readonly Dictionary<int, DateTime> onlineSince = new Dictionary<int, DateTime>();

        // lefttime: the seconds the role still has to stay online (0: the gift is due).
        void OnlineGift(Session session, GTNetPacket packet)
        {
            GM_OnlineData reply = new GM_OnlineData();
            reply.lefttime = OnlineSecondsLeft(session.roleId);
            reply.objects.Add(new GM_RewardObject { objectid = onlineGift[0], count = (uint)onlineGift[1] });
            session.Send(GameMessage.GM_GET_ONLINE_DATE_RETURN, reply);
        }

        // The seconds the role still has to stay online for its gift; its time counts from the first ask.
        int OnlineSecondsLeft(int roleId)
        {
            lock (stateLock)
            {
                DateTime since;
                if (!onlineSince.TryGetValue(roleId, out since))
                    onlineSince[roleId] = since = DateTime.UtcNow;
                return Math.Max(0, settings.onlineGiftSeconds - (int)(DateTime.UtcNow - since).TotalSeconds);
            }
        }
    }
}
