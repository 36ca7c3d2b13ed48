// Stands in for the logic server's NPC shops: the goods an NPC sells, and a purchase paid with the role's money into its bag.
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The NPCs' goods: NPC, item, shop tab (Shop_layer HP_Pharmacy 30 / MP_harmacy 31), place
        // on the tab. Mira the Merchant sells the potions.
        static readonly int[][] npcGoods =
        {
            new[] { 1105012, 1305610001, 30, 0 },
            new[] { 1105012, 1305710001, 31, 0 },
        };

        // An item's name, price in money (buygold) and kind (the bag it goes to), from the game
        // data that the client reads too.
        bool ObjectRow(int typeId, out string name, out int price, out int kind)
        {
            (string name, int price, int kind)? row = null;
            ReadGameData("SELECT name, buygold, kind FROM type_object WHERE id = $id",
                reader => row = (reader.GetString(0), reader.GetInt32(1), reader.GetInt32(2)),
                new SqliteParameter("$id", typeId));
            name = row?.name;
            price = row?.price ?? 0;
            kind = row?.kind ?? 0;
            return row != null;
        }

        // The goods the NPC sells.
        void NpcGoods(Session session, GTNetPacket packet)
        {
            GM_NpcShopOLRequest request = Session.Read<GM_NpcShopOLRequest>(packet);
            GM_NpcShopObjectListPack reply = new GM_NpcShopObjectListPack();
            reply.playerid = session.roleId;
            foreach (int[] goods in npcGoods)
                if (goods[0] == request.npcid)
                {
                    string name;
                    int price, kind;
                    ObjectRow(goods[1], out name, out price, out kind);
                    GM_NpcShopObjectList one = new GM_NpcShopObjectList();
                    one.npcid = goods[0];
                    one.objectid = goods[1];
                    one.shoptype = request.shoptype;
                    one.tag = goods[2];
                    one.position = goods[3];
                    one.sellprice = price;
                    one.currencytype = 0;
                    reply.objectlist.Add(one);
                }
            session.Send(GameMessage.SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT, reply);
        }

        // What the role sold to shops, to buy back: nothing, as the stand-in buys nothing.
        void NpcSoldList(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT, new GM_NpcShop_SellListAllPack());
        }

        // A purchase (flag 1, typeid the item): the price times the count leaves the role's money
        // and the items join their stack in the bag (AddItem); the client is told the grid and money,
        // then the result. NPC_NO_Npc_Object: the NPC sells no such item (or a buy-back, flag 0);
        // NPC_NO_Gold: the role's money falls short.
        void NpcBuy(Session session, GTNetPacket packet)
        {
            GM_NpcShop_BuyObjectPack request = Session.Read<GM_NpcShop_BuyObjectPack>(packet);
            GM_NpcShopReturn reply = new GM_NpcShopReturn();
            Role role = SessionRole(session);
            int[] goods = request.flag == 1 ? System.Array.Find(npcGoods, one => one[0] == request.npcid && one[1] == request.typeid) : null;
            string name = null;
            int unitPrice = 0, kind = 0;
            if (goods != null)
                ObjectRow(goods[1], out name, out unitPrice, out kind);
            GMObject added = null;
            long money = 0;
            lock (stateLock)
            {
                long price = (long)unitPrice * request.objectnum;
                if (role == null || goods == null || name == null || request.objectnum <= 0)
                    reply.m_result = (int)NPC_Result.NPC_NO_Npc_Object;
                else if (role.money < price)
                    reply.m_result = (int)NPC_Result.NPC_NO_Gold;
                else
                {
                    role.money = money = role.money - price;
                    added = BagObject(AddItem(role, goods[1], kind, request.objectnum));
                    reply.name = name;
                    reply.num = request.objectnum;
                    reply.currencyType = 0;
                    reply.currencyNum = (int)price;
                }
            }
            if (added != null)
            {
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
                SendChange(session, PropertyMoney, money);
            }
            session.Send(GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT, reply);
        }
    }
}
