// Stands in for the logic server's 'wonderful' events: the seven-day sign-in, whose day's gift a role
// claims once a day, and the hero investment, a plan bought with diamonds that pays gifts as the
// role's level grows.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int wonderfulSignId = 820, wonderfulHeroId = 821;

        // The sign-in's gift of each day (item, count), from day 1.
        static readonly int[,] wonderfulSignGifts = { { 1305610001, 5 }, { 1305710001, 5 }, { 1307130003, 1 }, { 1305610001, 10 }, { 1305710001, 10 }, { 1307130003, 2 }, { 1307130003, 5 } };

        // The investment plans: project id, price in diamonds; each pays its gifts (level, item, count).
        static readonly int[][] heroPlans = { new[] { 1, 50 }, new[] { 2, 500 } };
        static readonly int[,] heroPlanGifts = { { 1, 1307130003, 1 }, { 10, 1307130003, 3 }, { 20, 1307130003, 5 } };

        // The days each role signed in for the event and the last of them (UTC), by role id, and
        // the plan each role bought.
        readonly Dictionary<int, int> wonderfulSignDays = new Dictionary<int, int>();
        readonly Dictionary<int, DateTime> wonderfulSignLast = new Dictionary<int, DateTime>();
        readonly Dictionary<int, int> heroPlanBought = new Dictionary<int, int>();

        void WonderfulList(Session session, GTNetPacket packet)
        {
            GM_WonderfulList reply = new GM_WonderfulList();
            reply.m_WonderfulId.Add(wonderfulSignId);
            reply.m_WonderfulId.Add(wonderfulHeroId);
            session.Send(GameMessage.GM_WONDERFUL_LIST_RETURN, reply);
        }

        // The day a role signs in for next (or signed in for today) and whether today is done.
        bool WonderfulSignedToday(int roleId, out int day)
        {
            int days;
            wonderfulSignDays.TryGetValue(roleId, out days);
            DateTime last;
            bool today = wonderfulSignLast.TryGetValue(roleId, out last) && last == DateTime.UtcNow.Date;
            day = today ? days : days + 1;
            return today;
        }

        void WonderfulData(Session session, GTNetPacket packet)
        {
            GM_WonderfulRequests request = Session.Read<GM_WonderfulRequests>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            lock (stateLock)
            {
                if (request.m_WonderfulId == wonderfulSignId)
                {
                    // m_signstate 1: today's gift waits; 0: taken.
                    GM_SignDataReturn sign = new GM_SignDataReturn();
                    sign.m_roleid = role.id;
                    int day;
                    sign.m_signstate = WonderfulSignedToday(role.id, out day) ? 0 : 1;
                    sign.m_currentsign = day;
                    sign.m_month = DateTime.UtcNow.Month;
                    for (int i = 0; i < wonderfulSignGifts.GetLength(0); i++)
                        sign.m_objInfo.Add(new GM_SignObject { m_days = i + 1, m_objid = wonderfulSignGifts[i, 0], m_ojbcount = wonderfulSignGifts[i, 1], m_times = 1 });
                    session.Send(GameMessage.GM_WONDERFUL_QIANDAODATA_RETUEN, sign);
                }
                else if (request.m_WonderfulId == wonderfulHeroId)
                {
                    GM_HeroDataReturn hero = new GM_HeroDataReturn();
                    hero.m_roleid = role.id;
                    hero.m_des = "Invest diamonds once; the plan pays its gifts as your level grows.";
                    foreach (int[] plan in heroPlans)
                        hero.m_geardata.Add(HeroPlan(role, plan));
                    session.Send(GameMessage.GM_WONDERFUL_HERODATA_RETUEN, hero);
                }
            }
        }

        // A plan as the role holds it: bought or not, and the gifts its level reaches once bought.
        GM_HeroGera HeroPlan(Role role, int[] plan)
        {
            GM_HeroGera gear = new GM_HeroGera();
            gear.m_projectid = plan[0];
            gear.m_cost = plan[1];
            int bought;
            gear.m_state = heroPlanBought.TryGetValue(role.id, out bought) && bought == plan[0] ? 1 : 0;
            for (int i = 0; i < heroPlanGifts.GetLength(0); i++)
            {
                gear.m_objInfo.Add(new GM_HeroObject { m_level = heroPlanGifts[i, 0], m_objid = heroPlanGifts[i, 1], m_objcount = heroPlanGifts[i, 2] });
                if (gear.m_state == 1 && role.level >= heroPlanGifts[i, 0])
                    gear.m_cangear = i + 1;
            }
            return gear;
        }

        // A sign-in claim (m_result 1) pays the gift of the day the role signs in for, once a day;
        // another day, or today's a second time, is refused (2).
        void WonderfulAchieve(Session session, GTNetPacket packet)
        {
            GM_WonderfulAchieve request = Session.Read<GM_WonderfulAchieve>(packet);
            GM_WonderfulResult reply = new GM_WonderfulResult();
            reply.m_wonderfulId = request.m_WonderfulId;
            reply.m_param = request.m_giftbagId;
            reply.m_result = 2;
            Role role = SessionRole(session);
            GMObject added = null;
            lock (stateLock)
            {
                int day;
                if (role != null && request.m_WonderfulId == wonderfulSignId && !WonderfulSignedToday(role.id, out day) && day == request.m_giftbagId && day <= wonderfulSignGifts.GetLength(0))
                {
                    wonderfulSignDays[role.id] = day;
                    wonderfulSignLast[role.id] = DateTime.UtcNow.Date;
                    added = GiveGoods(role, wonderfulSignGifts[day - 1, 0], wonderfulSignGifts[day - 1, 1]);
                    reply.m_result = 1;
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_WONDERFUL_ACHIEVE_RETURN, reply);
        }

        // A plan bought (m_result 1) takes its price from the role's diamonds; a role holds one
        // plan (3 for a second), and too few diamonds buy none (2). The plan's reachable gifts follow.
        void WonderfulBuy(Session session, GTNetPacket packet)
        {
            GM_WonderfulBuyRequest request = Session.Read<GM_WonderfulBuyRequest>(packet);
            GM_WonderfulBuyResult reply = new GM_WonderfulBuyResult();
            reply.m_wonderfulId = request.m_wonderfulId;
            reply.m_param = request.m_param;
            Role role = SessionRole(session);
            int[] plan = Array.Find(heroPlans, one => one[0] == request.m_param);
            GM_WonderfulStateNotify2 reachable = null;
            lock (stateLock)
            {
                if (role == null || plan == null || request.m_wonderfulId != wonderfulHeroId)
                    reply.m_result = 4;
                else if (heroPlanBought.ContainsKey(role.id))
                    reply.m_result = 3;
                else if (role.gold < plan[1])
                    reply.m_result = 2;
                else
                {
                    role.gold -= plan[1];
                    heroPlanBought[role.id] = plan[0];
                    reply.m_result = 1;
                    reachable = new GM_WonderfulStateNotify2 { m_wonderfulId = wonderfulHeroId, m_projectid = plan[0], m_gear = HeroPlan(role, plan).m_cangear };
                }
            }
            session.Send(GameMessage.GM_WONDERFUL_BUY_RETURN, reply);
            if (reachable == null)
                return;
            SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_WONDERFUL_STATE_NOTIFY2, reachable);
        }
    }
}
