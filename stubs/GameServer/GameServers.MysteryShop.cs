// Stands in for the logic server's mystery shop: each role's six goods, drawn again by a refresh
// paid with diamonds, and a good bought once for its price into the bag.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The goods the shop draws from: item, count, price, cost (1: gold, 2: diamonds).
        static readonly int[][] mysteryGoods =
        {
            new[] { 1305610001, 10, 150, 1 },
            new[] { 1305710001, 10, 150, 1 },
            new[] { 1307130003, 2, 300, 1 },
            new[] { 1308230002, 1, 15, 2 },
            new[] { 1306530021, 1, 25, 2 },
            new[] { 1308230050, 1, 1500, 2 },
            new[] { 1306530006, 1, 40, 2 },
            new[] { 1305610001, 30, 20, 2 },
        };
        const int mysteryShown = 6;
        const int mysteryRefreshCost = 10;

        // A role's refreshes and the positions it bought since the last one.
        class MysteryShop
        {
            public int refreshes;
            public readonly List<int> bought = new List<int>();
        }

        readonly Dictionary<int, MysteryShop> mysteryShops = new Dictionary<int, MysteryShop>();

        MysteryShop MysteryShopOf(int roleId)
        {
            MysteryShop shop;
            if (!mysteryShops.TryGetValue(roleId, out shop))
                mysteryShops[roleId] = shop = new MysteryShop();
            return shop;
        }

        // The good at a position: the n-th refresh shows the pool from its n-th good on.
        static int[] MysteryGood(MysteryShop shop, int pos)
        {
            return mysteryGoods[(shop.refreshes + pos) % mysteryGoods.Length];
        }

        // The goods, the refresh's price (m_leftcount) and the next refresh hour of the day (every
        // six hours, m_lefttime).
        GM_MysteryShopInfo_Return MysteryShopInfo(int roleId)
        {
            GM_MysteryShopInfo_Return reply = new GM_MysteryShopInfo_Return();
            reply.m_leftcount = mysteryRefreshCost;
            reply.m_lefttime = (System.DateTime.Now.Hour / 6 + 1) * 6;
            lock (stateLock)
            {
                MysteryShop shop = MysteryShopOf(roleId);
                for (int pos = 0; pos < mysteryShown; pos++)
                {
                    int[] goods = MysteryGood(shop, pos);
                    reply.m_MysteryShopObjInfo.Add(new GM_MysteryShopObjInfo { m_objpos = pos, m_objid = goods[0], m_objbuy = shop.bought.Contains(pos) ? 1 : 0, m_objectid = goods[0], m_objectnum = goods[1], m_price = goods[2], m_costid = goods[3] });
                }
            }
            reply.m_count = reply.m_MysteryShopObjInfo.Count;
            return reply;
        }

        void OpenMysteryShop(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_MYSTERYSHOP_OPEN_RETURN, MysteryShopInfo(session.roleId));
        }

        // The refresh's diamonds are taken and the shop draws its next goods, all buyable again;
        // the result, the diamonds left and the new goods go to the client. Result 1: too few
        // diamonds.
        void RefreshMysteryShop(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_MysteryShopRe_Return reply = new GM_MysteryShopRe_Return();
            reply.m_Result = 1;
            if (role != null)
                lock (stateLock)
                    if (role.gold >= mysteryRefreshCost)
                    {
                        role.gold -= mysteryRefreshCost;
                        MysteryShop shop = MysteryShopOf(role.id);
                        shop.refreshes++;
                        shop.bought.Clear();
                        reply.m_Result = 0;
                    }
            session.Send(GameMessage.GM_MYSTERYSHOP_REFRESH_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
            session.Send(GameMessage.GM_MYSTERYSHOP_OPEN_RETURN, MysteryShopInfo(role.id));
        }

        // The good at the position is paid in its currency and joins its stack in its bag.
        // Result 1: too little gold or diamonds; 2: no such good there; 3: already bought.
        void BuyMysteryShop(Session session, GTNetPacket packet)
        {
            GM_MysteryShopBuy_Request request = Session.Read<GM_MysteryShopBuy_Request>(packet);
            Role role = SessionRole(session);
            GM_MysteryShopBuy_Return reply = new GM_MysteryShopBuy_Return();
            GMObject added = null;
            int[] goods = null;
            lock (stateLock)
            {
                MysteryShop shop = role != null ? MysteryShopOf(role.id) : null;
                goods = shop != null && request.m_ObjPos >= 0 && request.m_ObjPos < mysteryShown ? MysteryGood(shop, request.m_ObjPos) : null;
                if (goods == null || goods[0] != request.m_ObjId)
                    reply.m_Result = 2;
                else if (shop.bought.Contains(request.m_ObjPos))
                    reply.m_Result = 3;
                else if ((goods[3] == 1 ? role.money : role.gold) < goods[2])
                    reply.m_Result = 1;
                else
                {
                    string name;
                    int price, kind;
                    ObjectRow(goods[0], out name, out price, out kind);
                    if (goods[3] == 1)
                        role.money -= goods[2];
                    else
                        role.gold -= goods[2];
                    shop.bought.Add(request.m_ObjPos);
                    added = BagObject(AddItem(role, goods[0], kind, goods[1]));
                }
            }
            if (added != null)
            {
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
                SendChange(session, goods[3] == 1 ? PropertyMoney : PropertyGold, goods[3] == 1 ? role.money : role.gold);
            }
            session.Send(GameMessage.GM_MYSTERYSHOP_BUY_RETURN, reply);
        }
    }
}
