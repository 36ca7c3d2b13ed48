// Stands in for the logic server's guild activities: which of them the guild's level opens, the
// daily blessing a member gives for gold or diamonds, and the guild's life tree its members water.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The activities (GangModuleID: blessing, life tree, boss, battle) and the guild level each needs.
        static readonly int[][] gangModules = { new[] { 1, 1 }, new[] { 2, 1 }, new[] { 3, 3 }, new[] { 4, 5 } };
        // The blessings: id, name, contribution given, cost type (1 gold, else diamonds), cost, place.
        static readonly object[][] blessings =
        {
            new object[] { 1, "Small Blessing", 10, 1, 500, 1 },
            new object[] { 2, "Blessing", 30, 2, 20, 2 },
            new object[] { 3, "Great Blessing", 100, 2, 50, 3 },
        };
        // The day each role last gave a blessing.
        readonly Dictionary<int, DateTime> blessDays = new Dictionary<int, DateTime>();
        // Each guild's blessings of the day, newest first (at most six), and the day they are of.
        readonly Dictionary<long, List<string>> blessLogs = new Dictionary<long, List<string>>();
        readonly Dictionary<long, DateTime> blessLogDays = new Dictionary<long, DateTime>();
        // Each guild's life tree: its level and growth toward the next.
        readonly Dictionary<long, int[]> lifeTrees = new Dictionary<long, int[]>();
        // When each role watered a life tree.
        readonly Dictionary<int, List<DateTime>> waterings = new Dictionary<int, List<DateTime>>();
        const int wateringsADay = 3;
        const int wateringPause = 600;
        const int wateringGrowth = 10;
        const int wateringContribution = 5;
        const int wateringReward = 1306520001;

        // Each activity is open once the role's guild reaches its level.
        void GangModules(Session session, GTNetPacket packet)
        {
            GM_GangModuleInfoList reply = new GM_GangModuleInfoList();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                reply.hasGang = gang != null ? 1 : 0;
                int nextExp;
                int level = gang != null ? GangLevel(gang.exp, out nextExp) : 0;
                foreach (int[] module in gangModules)
                {
                    GM_GangModuleInfo info = new GM_GangModuleInfo();
                    info.moduleid = module[0];
                    info.needGangLv = module[1];
                    info.isUnlock = level >= module[1] ? 1 : 0;
                    reply.gangModuleInfo.Add(info);
                }
            }
            session.Send(GameMessage.GM_GANGMODULELOCKINFO_RETURN, reply);
        }

        // The guild's blessings of the day (under stateLock).
        List<string> BlessLog(Gang gang)
        {
            DateTime day;
            if (!blessLogDays.TryGetValue(gang.id, out day) || day != DateTime.Today)
            {
                blessLogs[gang.id] = new List<string>();
                blessLogDays[gang.id] = DateTime.Today;
            }
            return blessLogs[gang.id];
        }

        // The blessings, each once a day (state 0 once the role gave one today), and the guild's
        // blessings of the day.
        void Blessings(Session session, GTNetPacket packet)
        {
            GM_BlessListReturn reply = new GM_BlessListReturn();
            lock (stateLock)
            {
                DateTime day;
                bool blessed = blessDays.TryGetValue(session.roleId, out day) && day == DateTime.Today;
                reply.state = blessed ? 0 : 1;
                foreach (object[] bless in blessings)
                {
                    GM_BlessInfo info = new GM_BlessInfo();
                    info.m_blessid = (int)bless[0];
                    info.m_blessname = (string)bless[1];
                    info.m_blesscount = (int)bless[2];
                    info.m_costtype = (int)bless[3];
                    info.m_cost = (int)bless[4];
                    info.m_postion = (int)bless[5];
                    info.m_mxcount = 1;
                    reply.m_datas.Add(info);
                }
                Gang gang = RoleGang(session.roleId);
                if (gang != null)
                    reply.m_logs.AddRange(BlessLog(gang));
            }
            session.Send(GameMessage.GM_GANGBLESS_LIST_RETURN, reply);
        }

        // The role gives a blessing: its cost in gold or diamonds, for the contribution it brings.
        // Result 1; 2: the role gave one today; 3: too little gold or diamonds; 4: no such blessing,
        // or the role is in no guild.
        void Bless(Session session, GTNetPacket packet)
        {
            GM_BlessOperRequest request = Session.Read<GM_BlessOperRequest>(packet);
            GM_BlessOperReturn reply = new GM_BlessOperReturn();
            reply.m_blessid = request.m_blessid;
            Role role = SessionRole(session);
            object[] bless = Array.Find(blessings, b => (int)b[0] == request.m_blessid);
            lock (stateLock)
            {
                Gang gang = RoleGang(role.id);
                DateTime day;
                if (bless == null || gang == null)
                    reply.m_result = 4;
                else if (blessDays.TryGetValue(role.id, out day) && day == DateTime.Today)
                    reply.m_result = 2;
                else if (((int)bless[3] == 1 ? role.money : role.gold) < (int)bless[4])
                    reply.m_result = 3;
                else
                {
                    if ((int)bless[3] == 1)
                        role.money -= (int)bless[4];
                    else
                        role.gold -= (int)bless[4];
                    blessDays[role.id] = DateTime.Today;
                    gangRiches[role.id] = GangRich(gangRiches, role.id) + (int)bless[2];
                    gangRichTotals[role.id] = GangRich(gangRichTotals, role.id) + (int)bless[2];
                    reply.m_log = role.name + " gave a " + bless[1];
                    List<string> log = BlessLog(gang);
                    log.Insert(0, reply.m_log);
                    if (log.Count > 6)
                        log.RemoveAt(log.Count - 1);
                    reply.m_result = 1;
                }
            }
            session.Send(GameMessage.GM_GANGBLESS_OPER_RETURN, reply);
            if (reply.m_result != 1)
                return;
            SendChange(session, (int)bless[3] == 1 ? PropertyMoney : PropertyGold, (int)bless[3] == 1 ? role.money : role.gold);
            SendGangRich(session, role.id);
        }

        // The role's guild's life tree (level, growth, growth the level takes: 100 a level), its
        // waterings today of wateringsADay, and the seconds until it may water again.
        void LifeTree(Session session, GTNetPacket packet)
        {
            GM_LifeTreeInfo_Return reply = new GM_LifeTreeInfo_Return();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang != null)
                {
                    int[] tree = Tree(gang);
                    reply.m_LifeTreeLevel = tree[0];
                    reply.m_LifeTreeNowEXP = tree[1];
                    reply.m_LifeTreeMaxEXP = 100 * tree[0];
                    List<DateTime> today = Listed(waterings, session.roleId).FindAll(time => time.Date == DateTime.Today);
                    reply.m_NowCount = today.Count;
                    reply.m_MaxCount = wateringsADay;
                    if (today.Count > 0)
                        reply.m_LeftTime = Math.Max(0, wateringPause - (int)(DateTime.Now - today[today.Count - 1]).TotalSeconds);
                }
            }
            session.Send(GameMessage.GM_NEWGANG_LIFETREE_RETURN, reply);
        }

        int[] Tree(Gang gang)
        {
            int[] tree;
            if (!lifeTrees.TryGetValue(gang.id, out tree))
                lifeTrees[gang.id] = tree = new[] { 1, 0 };
            return tree;
        }

        // The role waters its guild's life tree, which grows (a level up at its level's growth);
        // the role gets contribution and a pet biscuit, then the tree as it is now. Result 0; 1: the
        // role is in no guild; 2: it watered wateringsADay times today; 3: it watered less than
        // wateringPause seconds ago.
        void WaterLifeTree(Session session, GTNetPacket packet)
        {
            GM_LifeTreeWatering_Return reply = new GM_LifeTreeWatering_Return();
            Role role = SessionRole(session);
            GMObject added = null;
            lock (stateLock)
            {
                Gang gang = RoleGang(role.id);
                List<DateTime> today = Listed(waterings, role.id).FindAll(time => time.Date == DateTime.Today);
                if (gang == null)
                    reply.m_Result = 1;
                else if (today.Count >= wateringsADay)
                    reply.m_Result = 2;
                else if (today.Count > 0 && (DateTime.Now - today[today.Count - 1]).TotalSeconds < wateringPause)
                    reply.m_Result = 3;
                else
                {
                    Listed(waterings, role.id).Add(DateTime.Now);
                    int[] tree = Tree(gang);
                    tree[1] += wateringGrowth;
                    if (tree[1] >= 100 * tree[0])
                    {
                        tree[1] -= 100 * tree[0];
                        tree[0]++;
                    }
                    gangRiches[role.id] = GangRich(gangRiches, role.id) + wateringContribution;
                    gangRichTotals[role.id] = GangRich(gangRichTotals, role.id) + wateringContribution;
                    reply.m_DevoteVal = wateringContribution;
                    string name;
                    int price, kind;
                    if (ObjectRow(wateringReward, out name, out price, out kind))
                    {
                        added = BagObject(AddItem(role, wateringReward, kind, 1));
                        GM_LifeTreeRewardInfo reward = new GM_LifeTreeRewardInfo();
                        reward.m_ObjId = wateringReward;
                        reward.m_ObjNum = 1;
                        reply.m_ObjInfo.Add(reward);
                    }
                }
            }
            session.Send(GameMessage.GM_NEWGANG_LIFETREE_WATERING_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            SendGangRich(session, role.id);
            LifeTree(session, packet);
        }
    }
}
