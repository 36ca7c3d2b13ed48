// Stands in for the logic server's wish pond: each role's lands (the first open, the others of
// type_wishland locked, each opened for its diamonds), the seed its shop offers, a seed bought for
// its price and planted with its grow time, grown up at once for diamonds, and a ripe tree
// harvested for the seed's reap of type_wishseed.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Land states of GM_WishPondInfo.m_WishState: empty, ripe, growing, locked.
        const int landEmpty = 1, landRipe = 2, landGrowing = 3, landLocked = 4;

        // type_wishseed holds no grow time: a seed grows four hours for each of its levels.
        const int growSecondsPerLevel = 4 * 3600;

        // The seed the pond's shop offers (m_RefreshPos, a seed id of type_wishseed).
        const int shopSeed = 1;

        class Land
        {
            public int id;
            public int state;
            public int seed;
            public DateTime ripeAt;
        }

        readonly Dictionary<int, List<Land>> ponds = new Dictionary<int, List<Land>>();

        // A column of a type_wishseed or type_wishland row (0 when there is none).
        int WishRow(string table, string column, int id)
        {
            int value = 0;
            ReadGameData("SELECT " + column + " FROM " + table + " WHERE id = $id", reader => value = reader.GetInt32(0), new SqliteParameter("$id", id));
            return value;
        }

        // The role's lands, one for each row of type_wishland, the first open at a role's first look.
        List<Land> Pond(int roleId)
        {
            List<Land> lands;
            lock (stateLock)
                if (ponds.TryGetValue(roleId, out lands))
                    return lands;
            lands = new List<Land>();
            for (int id = 1; WishRow("type_wishland", "id", id) == id; ++id)
                lands.Add(new Land { id = id, state = id == 1 ? landEmpty : landLocked });
            lock (stateLock)
                ponds[roleId] = lands;
            return lands;
        }

        // A growing tree whose time is up is ripe.
        static GM_WishPondInfo LandInfo(Land land)
        {
            int left = (int)Math.Ceiling((land.ripeAt - DateTime.Now).TotalSeconds);
            if (land.state == landGrowing && left <= 0)
                land.state = landRipe;
            GM_WishPondInfo info = new GM_WishPondInfo();
            info.m_WishId = land.id;
            info.m_WishSeedType = land.seed;
            info.m_WishState = land.state;
            info.m_LeftTime = land.state == landGrowing ? left : 0;
            return info;
        }

        void WishPondOpen(Session session, GTNetPacket packet)
        {
            GM_WishPond_Return reply = new GM_WishPond_Return();
            lock (stateLock)
                foreach (Land land in Pond(session.roleId))
                    reply.m_WishPondInfo.Add(LandInfo(land));
            reply.m_Count = reply.m_WishPondInfo.Count;
            reply.m_Discount = new GM_WishPond_Discount { m_refresh = 1, m_speedup = 1, m_Extend = 1, m_SeedCost = 1, m_Harvest = 1 };
            session.Send(GameMessage.GM_WISHPOND_OPEN_RETURN, reply);
        }

        void WishPondShop(Session session, GTNetPacket packet)
        {
            GM_WishSeedRefresh_Return reply = new GM_WishSeedRefresh_Return();
            reply.m_result = 1;
            reply.m_WishSeedRefreshState.Add(new GM_WishSeedRefreshState { m_WishSeedType = shopSeed, m_RefreshPos = shopSeed });
            session.Send(GameMessage.GM_WISHPOND_SEED_OPEN_SHOP_RETURN, reply);
        }

        // Plants the seed (0: the one the shop offers), bought for its type_wishseed price in money,
        // on an empty land of the role. Result 1 with the growing land; 2: no empty land of that
        // id; 3: too little money.
        void WishPondPlant(Session session, GTNetPacket packet)
        {
            GM_WishPondPlant_Request request = Session.Read<GM_WishPondPlant_Request>(packet);
            int seed = request.m_WishSeedType == 0 ? shopSeed : request.m_WishSeedType;
            int growSeconds = WishRow("type_wishseed", "level", seed) * growSecondsPerLevel;
            int price = WishRow("type_wishseed", "price", seed);
            Role role = SessionRole(session);
            GM_WishPondPlant_Return reply = new GM_WishPondPlant_Return();
            lock (stateLock)
            {
                Land land = Pond(session.roleId).Find(one => one.id == request.m_WishPondId);
                reply.m_Result = land == null || land.state != landEmpty || growSeconds <= 0 ? 2 : role.money < price ? 3 : 1;
                if (reply.m_Result == 1)
                {
                    role.money -= price;
                    land.state = landGrowing;
                    land.seed = seed;
                    land.ripeAt = DateTime.Now.AddSeconds(growSeconds);
                    reply.m_WishPondInfo = LandInfo(land);
                }
            }
            if (reply.m_Result == 1)
                SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_WISHPOND_PLANT_RETURN, reply);
        }

        // Grows a growing tree up at once for a diamond each started ten minutes left, the price
        // the client asks (TreeLocalManager.GetDiamondByTime). Result 1 with the ripe land; 2:
        // nothing growing there; 3: too few diamonds.
        void WishPondSpeedUp(Session session, GTNetPacket packet)
        {
            GM_SpeedUp_Request request = Session.Read<GM_SpeedUp_Request>(packet);
            Role role = SessionRole(session);
            GM_SpeedUp_Return reply = new GM_SpeedUp_Return();
            lock (stateLock)
            {
                Land land = Pond(session.roleId).Find(one => one.id == request.m_WishPondId);
                GM_WishPondInfo info = land != null ? LandInfo(land) : null;
                int price = info != null ? (info.m_LeftTime + 599) / 600 : 0;
                reply.m_Result = info == null || info.m_WishState != landGrowing ? 2 : role.gold < price ? 3 : 1;
                if (reply.m_Result == 1)
                {
                    role.gold -= price;
                    land.ripeAt = DateTime.Now;
                    reply.m_WishPondInfo = LandInfo(land);
                }
            }
            if (reply.m_Result == 1)
                SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_WISHPOND_SPEEDUP_RETURN, reply);
        }

        // Opens the first locked land for its type_wishland diamonds. Result 1 with the empty
        // land; 2: not the first locked land; 3: too few diamonds.
        void WishPondExtend(Session session, GTNetPacket packet)
        {
            GM_WishPondExtend_Request request = Session.Read<GM_WishPondExtend_Request>(packet);
            int price = WishRow("type_wishland", "expenddiamond", request.m_WishPondId);
            Role role = SessionRole(session);
            GM_WishPondExtend_Return reply = new GM_WishPondExtend_Return();
            lock (stateLock)
            {
                Land land = Pond(session.roleId).Find(one => one.state == landLocked);
                reply.m_Result = land == null || land.id != request.m_WishPondId ? 2 : role.gold < price ? 3 : 1;
                if (reply.m_Result == 1)
                {
                    role.gold -= price;
                    land.state = landEmpty;
                    reply.m_WishPondInfo = LandInfo(land);
                }
            }
            if (reply.m_Result == 1)
                SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_WISHPOND_EXTEND_RETURN, reply);
        }

        // Harvests a ripe tree: the seed's reap goes to the role's money and the land is empty
        // again; the client is told the new money. Result 1 with the land and the reap (type 1, money);
        // 2: nothing ripe there.
        void WishPondHarvest(Session session, GTNetPacket packet)
        {
            GM_WishPondHarvest_Request request = Session.Read<GM_WishPondHarvest_Request>(packet);
            Role role = SessionRole(session);
            GM_WishPondHarvest_Return reply = new GM_WishPondHarvest_Return();
            Land land;
            lock (stateLock)
                land = Pond(session.roleId).Find(one => one.id == request.m_WishPondId);
            int reap = land != null ? WishRow("type_wishseed", "reap", land.seed) : 0;
            lock (stateLock)
            {
                reply.m_Result = land != null && LandInfo(land).m_WishState == landRipe ? 1 : 2;
                if (reply.m_Result == 1)
                {
                    role.money += reap;
                    land.state = landEmpty;
                    land.seed = 0;
                    reply.m_WishPondInfo = LandInfo(land);
                    reply.m_WishPondHarvestInfo = new GM_WishPondHarvestInfo { m_WishPondHarvestType = 1, m_WishPondHarvestNum = reap };
                }
            }
            if (reply.m_Result == 1)
                // Property 15 of the common change notify: money.
                SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_WISHPOND_HARVEST_RETURN, reply);
        }
    }
}
