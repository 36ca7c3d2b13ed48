// Stands in for the logic server's limited-time activities: the list of today's activities the
// activity window shows (their names, times and join counts), and joining one.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The joins each role has left today, by role id and activity id.
        readonly Dictionary<int, Dictionary<int, int>> activityJoins = new Dictionary<int, Dictionary<int, int>>();
        const int freeStamina = 50;

        // The activity as the window shows it for the role: the world boss (ActivityEnum.AE_BOSSFIGHT),
        // open every day for the hour from the settings' worldBossHour (UTC), three joins a day; and
        // the free stamina (AE_FREE_TIREDVALUE), open all day, one claim a day. The client marks an
        // activity open (isactivity 1) while the time lies inside its window.
        GM_ActivityData Activity(Role role, int id)
        {
            GM_ActivityData activity = new GM_ActivityData();
            activity.activityid = id;
            activity.level = 1;
            activity.isactivity = 1;
            if (id == (int)ActivityEnum.AE_BOSSFIGHT)
            {
                GM_TimeLimit window = new GM_TimeLimit();
                window.starttime = (int)(DateTime.UtcNow.Date.AddHours(settings.worldBossHour) - DateTime.UnixEpoch).TotalSeconds;
                window.endtime = window.starttime + 3600;
                long now = (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
                activity.name = "World Boss";
                activity.strtime = string.Format("{0:00}:00-{1:00}:00", settings.worldBossHour, (settings.worldBossHour + 1) % 24);
                activity.rules = "Fight the world boss with the other heroes.";
                activity.describe = "The boss wakes every evening.";
                activity.activity_type = 1;
                activity.isEver = 1;
                activity.isactivity = now > window.starttime && now < window.endtime ? 1 : 0;
                activity.times = 3;
                activity.buttontype = (int)ActivityButton.AB_enter;
                activity.timelist.Add(window);
            }
            else if (id == (int)ActivityEnum.AE_FREE_TIREDVALUE)
            {
                activity.name = "Free Stamina";
                activity.strtime = "00:00-24:00";
                activity.rules = "Claim 50 stamina once a day.";
                activity.describe = "A hot meal for every hero.";
                activity.activity_type = 2;
                activity.times = 1;
                activity.buttontype = (int)ActivityButton.AB_get;
            }
            else if (!SharedActivity(activity))
                return null;
            // The lover's joins left are the day's less its copy's entries (each guard that enters
            // spends one).
            int left = activity.times;
            lock (stateLock)
            {
                Dictionary<int, int> joins;
                if (id == (int)ActivityEnum.AE_LAFUER)
                    left -= CopyEntries(role, loverCopy);
                else if (activityJoins.TryGetValue(role.id, out joins) && joins.ContainsKey(id))
                    left = joins[id];
            }
            activity.jointimes = left;
            return activity;
        }

        static readonly int[] activities = { (int)ActivityEnum.AE_BOSSFIGHT, (int)ActivityEnum.AE_FREE_TIREDVALUE, (int)ActivityEnum.AE_LAFUER, (int)ActivityEnum.AE_QUNPI, (int)ActivityEnum.AE_THREE_VS_THREE, (int)ActivityEnum.AE_FACTIONBATTLE };

        void LimitActivityList(Session session, GTNetPacket packet)
        {
            GM_ActivityDataList reply = new GM_ActivityDataList();
            Role role = SessionRole(session);
            if (role != null)
                foreach (int id in activities)
                    reply.data.Add(Activity(role, id));
            reply.count = reply.data.Count;
            session.Send(GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN, reply);
        }

        // A join takes one of the day's joins (the free stamina's gives its stamina; the lover's is
        // taken as its copy is entered) and the activity's new state follows the answer. Result 2:
        // the activity is not open now; 3: no joins left today; 4: no such activity. userData: the
        // activity's id.
        void JoinLimitActivity(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_Result reply = new GM_Result();
            reply.userData = request.request.ToString();
            Role role = SessionRole(session);
            GM_ActivityData activity = role != null ? Activity(role, request.request) : null;
            if (activity == null)
                reply.m_Result = 4;
            else if (activity.isactivity == 0)
                reply.m_Result = 2;
            else if (activity.jointimes <= 0)
                reply.m_Result = 3;
            else if (activity.activityid != (int)ActivityEnum.AE_LAFUER)
                lock (stateLock)
                {
                    if (!activityJoins.ContainsKey(role.id))
                        activityJoins[role.id] = new Dictionary<int, int>();
                    activityJoins[role.id][activity.activityid] = --activity.jointimes;
                    if (activity.activityid == (int)ActivityEnum.AE_FREE_TIREDVALUE)
                        role.tiredValue += freeStamina;
                }
            if (reply.m_Result == 0 && activity.activityid == (int)ActivityEnum.AE_FREE_TIREDVALUE)
                SendStamina(session, role.tiredValue);
            session.Send(GameMessage.GM_LIMIT_ACTIVITY_RETURN, reply);
            if (reply.m_Result == 0)
                session.Send(GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY, activity);
            if (reply.m_Result == 0 && activity.activityid == (int)ActivityEnum.AE_THREE_VS_THREE)
                Wait3v3(role.id);
        }
    }
}
