// Stands in for the logic server's fashions: one of the clothes bag is worn at its place (game.sql's
// type_fashion), what was worn there taking its grid; one is sold for its type_object sellgold.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Both changed grids are told to the client, then the result on the number the client sends
        // the wear with (LVUP_EQUIP_REQUEST, 11901, which it reads as the wear's reply).
        // E_GRID_NULL: nothing in that grid of the clothes bag; E_INVALIDTYPE: not a fashion.
        void WearFashion(Session session, GTNetPacket packet)
        {
            GM_EquipFashion request = Session.Read<GM_EquipFashion>(packet);
            Role role = SessionRole(session);
            GM_EquipFashionResult reply = new GM_EquipFashionResult();
            reply.grid = request.grid;
            Item item = null;
            if (role != null)
                lock (stateLock)
                    item = role.items.Find(other => other.bag == (int)BagType.BT_Clothes && other.grid == request.grid);
            int place = -1;
            if (item != null)
                ReadGameData("SELECT equipplace FROM type_fashion WHERE id = $id", reader => place = reader.GetInt32(0), new SqliteParameter("$id", item.typeId));
            List<GMObject> changed = new List<GMObject>();
            if (item == null)
                reply.result = (int)ModuleResult.E_GRID_NULL;
            else if (place < 0)
                reply.result = (int)ModuleResult.E_INVALIDTYPE;
            else
                lock (stateLock)
                {
                    Wear(role, item, BagType.BT_Clothed, place, changed);
                    reply.place = place;
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_LVUP_EQUIP_REQUEST, reply);
        }

        // The fashion leaves the clothes bag for its sellgold; its grid and the gold are told to
        // the client, then the result (FashionSellResult): NotExist, NotFashion.
        void SellFashion(Session session, GTNetPacket packet)
        {
            GM_FashionSell request = Session.Read<GM_FashionSell>(packet);
            Role role = SessionRole(session);
            GM_FashionSellReturn reply = new GM_FashionSellReturn();
            reply.gmid = request.gmid;
            Item item = null;
            if (role != null)
                lock (stateLock)
                    item = role.items.Find(other => other.id == request.gmid && other.bag == (int)BagType.BT_Clothes);
            int price = -1;
            if (item != null)
                ReadGameData("SELECT o.sellgold FROM type_object o, type_fashion f WHERE o.id = $id AND f.id = $id", reader => price = reader.GetInt32(0), new SqliteParameter("$id", item.typeId));
            GMObject emptied = null;
            long money = 0;
            if (item == null)
                reply.result = 1;
            else if (price < 0)
                reply.result = 2;
            else
                lock (stateLock)
                {
                    role.items.Remove(item);
                    emptied = BagObject(item);
                    emptied.m_Count = 0;
                    role.money = money = role.money + price;
                }
            if (emptied != null)
            {
                session.Send(GameMessage.GM_PACK_NOTIFY, emptied);
                SendChange(session, PropertyMoney, money);
            }
            session.Send(GameMessage.GM_FASHION_SELL_RETURN, reply);
        }
    }
}
