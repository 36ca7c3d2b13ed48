// Stands in for the logic server's limited-time activities: the list of today's activities the
// activity window shows (their names, times and join counts).
using System;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The world boss (ActivityEnum.AE_BOSSFIGHT), open every day from 20:00 to 21:00 (UTC), three
        // joins a day; the client marks it open (isactivity 1) while the time lies inside that window.
        void LimitActivityList(Session session, GTNetPacket packet)
        {
            DateTime today = DateTime.UtcNow.Date;
            GM_TimeLimit window = new GM_TimeLimit();
            window.starttime = (int)(today.AddHours(20) - DateTime.UnixEpoch).TotalSeconds;
            window.endtime = window.starttime + 3600;
            long now = (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;

            GM_ActivityData boss = new GM_ActivityData();
            boss.activityid = 900;
            boss.name = "World Boss";
            boss.strtime = "20:00-21:00";
            boss.rules = "Fight the world boss with the other heroes.";
            boss.describe = "The boss wakes every evening.";
            boss.level = 1;
            boss.activity_type = 1;
            boss.isEver = 1;
            boss.isactivity = now > window.starttime && now < window.endtime ? 1 : 0;
            boss.times = 3;
            boss.jointimes = 3;
            boss.buttontype = 0;
            boss.timelist.Add(window);

            GM_ActivityDataList reply = new GM_ActivityDataList();
            reply.data.Add(boss);
            reply.count = reply.data.Count;
            session.Send(GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN, reply);
        }
    }
}
