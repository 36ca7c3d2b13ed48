// Stands in for the logic server's daily gifts: the sign-in gift each role may claim once a day,
// and its claiming (the server pays the gold and marks it claimed).
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The sign-in gift's activity id (the first in the welfare window's order) and its gold.
        const int signInActiveId = 801;
        const int signInMoney = 200;

        // The day (UTC) each role last signed in for its gift, by role id.
        readonly Dictionary<int, DateTime> signInDays = new Dictionary<int, DateTime>();

        // activeState as the welfare window reads it: 1 the gift waits, 0 not yet (claimed today).
        int SignInState(Session session)
        {
            DateTime day;
            return signInDays.TryGetValue(session.roleId, out day) && day == DateTime.UtcNow.Date ? 0 : 1;
        }

        void DayRewards(Session session, GTNetPacket packet)
        {
            GM_Active signIn = new GM_Active();
            signIn.activeID = signInActiveId;
            signIn.activeName = "Daily Sign-in";
            signIn.activeDes = "Sign in every day to collect a gift.";
            signIn.activeReward = signInMoney + " Gold";
            signIn.icon = signInActiveId + ".png";
            lock (stateLock)
                signIn.activeState = SignInState(session);
            GM_ActiveList reply = new GM_ActiveList();
            reply.activeDatas.Add(signIn);
            lock (stateLock)
                reply.activeDatas.AddRange(WelfareGifts(session));
            reply.count = reply.activeDatas.Count;
            session.Send(GameMessage.GM_DAYREWARD_LIST_RETURN, reply);
        }

        // The count of daily gifts the role may claim now (the rows above with activeState 1), which
        // the client asks for at login (GM_NOTIFY_DAYREWARD) and reads as GM_LOGIN_REWARDNOTIFY_RETURN:
        // its welfare button's mark. A claim of one tells it one less (GM_NOTIFY_REWARDCOUNT -1), a
        // gift that falls due one more (+1).
        int DayRewardsDue(Session session)
        {
            return (SignInState(session) == 1 ? 1 : 0) + WelfareGifts(session).FindAll(gift => gift.activeState == 1).Count;
        }

        void DayRewardCount(Session session, GTNetPacket packet)
        {
            GM_Result reply = new GM_Result();
            lock (stateLock)
                reply.m_Result = DayRewardsDue(session);
            session.Send(GameMessage.GM_LOGIN_REWARDNOTIFY_RETURN, reply);
        }

        // m_result as RewardResult: 0 paid, 1 no such gift, 3 already claimed today.
        void ClaimDayReward(Session session, GTNetPacket packet)
        {
            GM_Active request = Session.Read<GM_Active>(packet);
            GM_AchieveResult reply = new GM_AchieveResult();
            Role role = SessionRole(session);
            if (request.activeID != signInActiveId)
            {
                ClaimWelfareGift(session, role, request);
                return;
            }
            long money = 0;
            int due = 0;
            lock (stateLock)
            {
                if (role == null || request.activeID != signInActiveId)
                {
                    reply.m_result = 1;
                }
                else if (SignInState(session) == 0)
                {
                    reply.m_result = 3;
                }
                else
                {
                    due = DayRewardsDue(session);
                    signInDays[role.id] = DateTime.UtcNow.Date;
                    signInCounts[role.id] = signInCounts.GetValueOrDefault(role.id) + 1;
                    role.money = money = role.money + signInMoney;
                    reply.m_describe = "You signed in today and received " + signInMoney + " Gold.";
                    due = DayRewardsDue(session) - due;
                }
            }
            session.Send(GameMessage.GM_DAYREWARD_ACHIEVE_RETURN, reply);
            if (reply.m_result != 0)
                return;
            SendChange(session, PropertyMoney, money);
            SendDayRewardsDue(session, due);
        }

        // The change in the count of daily gifts due, told a step at a time, as the client counts them.
        static void SendDayRewardsDue(Session session, int change)
        {
            for (; change != 0; change -= Math.Sign(change))
                session.Send(GameMessage.GM_NOTIFY_REWARDCOUNT, new GM_Result { m_Result = Math.Sign(change) });
        }
    }
}
