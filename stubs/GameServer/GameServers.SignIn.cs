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
                    signInDays[role.id] = DateTime.UtcNow.Date;
                    signInCounts[role.id] = signInCounts.GetValueOrDefault(role.id) + 1;
                    role.money = money = role.money + signInMoney;
                    reply.m_describe = "You signed in today and received " + signInMoney + " Gold.";
                }
            }
            session.Send(GameMessage.GM_DAYREWARD_ACHIEVE_RETURN, reply);
            if (reply.m_result != 0)
                return;
            SendChange(session, PropertyMoney, money);
        }
    }
}
