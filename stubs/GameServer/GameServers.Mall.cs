// Stands in for the logic server's mall: its tabs, the goods of a tab, and a purchase paid with the role's diamonds into its bag.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The mall's goods: shop id, item, tab (SecondSystem Shop_Comprehensive 1011), price in diamonds;
        // each is sold by the piece (buylimit 1) from an unlimited stock.
        static readonly int[][] mallGoods =
        {
            new[] { 1, 1307130003, 1011, 10 },
            new[] { 2, 1306530006, 1011, 30 },
            new[] { 3, 1308230002, 1011, 10 },
            new[] { 4, 1308230050, 1011, 20 },
            new[] { 5, 1306530021, 1011, 20 },
        };

        // The tabs, each under the root (father -1) with the count of its goods.
        // The client looks the hot items (1012) and the flash sale (SecondSystem.Shop_LimitBuy) up
        // after each purchase: they are listed, with the goods they have.
        void MallKinds(Session session, GTNetPacket packet)
        {
            GM_ShopKindReturn reply = new GM_ShopKindReturn();
            string[] names = { "Comprehensive", "Hot", "Flash Sale" };
            for (int id = 1011; id <= 1013; id++)
            {
                GM_ShopKindInfo kind = new GM_ShopKindInfo();
                kind.id = (uint)id;
                kind.name = names[id - 1011];
                kind.fatherID = -1;
                kind.count = (uint)System.Array.FindAll(mallGoods, goods => goods[2] == id).Length;
                reply.shopKindinfo.Add(kind);
            }
            session.Send(GameMessage.GM_REQUEST_SHOPKIND_LIST_RETURN, reply);
        }

        // No flash sale runs: no time is left.
        void MallFlashSaleTime(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_REQUEST_HOTLIMITTIME_RETURN, new GM_FlashSaleTime());
        }

        // The goods of the tab asked for, from m_start, at most m_listcount; unlimited stock (-1).
        void MallGoods(Session session, GTNetPacket packet)
        {
            GM_RequestList request = Session.Read<GM_RequestList>(packet);
            GM_ReturnList reply = new GM_ReturnList();
            reply.m_kindID = request.m_kindID;
            int[][] goodsOfKind = System.Array.FindAll(mallGoods, goods => goods[2] == request.m_kindID);
            for (long index = request.m_start; index < goodsOfKind.Length && index < request.m_start + request.m_listcount; index++)
            {
                GM_Shop one = new GM_Shop();
                one.id = (uint)goodsOfKind[index][0];
                one.itemtypeid = (uint)goodsOfKind[index][1];
                one.kindid = goodsOfKind[index][2];
                one.prise = (uint)goodsOfKind[index][3];
                one.mount = -1;
                one.globalmount = -1;
                one.buylimit = 1;
                reply.m_shop.Add(one);
            }
            session.Send(GameMessage.GM_REQUEST_SHOPLIST_RETURN, reply);
        }

        // Each good bought: the price times the count leaves the role's diamonds and the items join
        // their stack in their bag (result 0); result 1: no such good or too few diamonds. The
        // client is told each stack and the diamonds left, then the results.
        void MallBuy(Session session, GTNetPacket packet)
        {
            GM_Buy request = Session.Read<GM_Buy>(packet);
            GM_BuyResult reply = new GM_BuyResult();
            Role role = SessionRole(session);
            foreach (GM_SingleBuy buy in request.m_buy)
            {
                GM_SingleResult result = new GM_SingleResult();
                result.id = buy.id;
                result.m_result = 1;
                int[] goods = System.Array.Find(mallGoods, one => one[0] == buy.id && one[2] == buy.kindid);
                string name;
                int unitPrice, kind;
                GMObject added = null;
                if (role != null && goods != null && buy.mount > 0 && ObjectRow(goods[1], out name, out unitPrice, out kind))
                    lock (stateLock)
                    {
                        long price = (long)goods[3] * buy.mount;
                        if (role.gold >= price)
                        {
                            role.gold -= price;
                            added = BagObject(AddItem(role, goods[1], kind, buy.mount));
                            result.m_result = 0;
                        }
                    }
                if (added != null)
                {
                    session.Send(GameMessage.GM_PACK_NOTIFY, added);
                    SendChange(session, PropertyGold, role.gold);
                }
                reply.result.Add(result);
            }
            session.Send(GameMessage.GM_REQUEST_BUY_RETURN, reply);
        }
    }
}
