// Stands in for the logic server's forging of equipment: each equipment's forge level, and a forge
// that takes the level's Reinforce Stones (game.sql's type_forging forging_cost, as the client
// counts them) from the consumable bag and raises the level by one; and the quick buy that the
// forge's "not enough" dialog offers: one of the item for its price (type_object buygold) in the
// role's gold.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int ReinforceStone = 1307130003;

        // The forge level of each equipment (by its id); none is level 0.
        readonly Dictionary<long, int> forgeLevels = new Dictionary<long, int>();

        // type_forging's forging_cost of the equipment's level, or -1 past its last level.
        int ForgeCost(int typeId, int level)
        {
            int cost = -1;
            ReadGameData("SELECT forging_cost FROM type_forging WHERE equipid = $equipid AND forginglevel = $level",
                reader => cost = reader.GetInt32(0),
                new SqliteParameter("$equipid", typeId), new SqliteParameter("$level", level));
            return cost;
        }

        GM_Forge_Equipment ForgeEquipment(Item item)
        {
            GM_Forge_Equipment equipment = new GM_Forge_Equipment();
            equipment.equipgmid = item.id;
            equipment.typeid = item.typeId;
            int level;
            forgeLevels.TryGetValue(item.id, out level);
            equipment.level = level;
            return equipment;
        }

        // The forge levels of the role's worn and carried equipment.
        void AllForges(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_ALL_Forge reply = new GM_ALL_Forge();
            if (role != null)
                lock (stateLock)
                    foreach (Item item in role.items)
                        if (item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip)
                            reply.equipments.Add(ForgeEquipment(item));
            reply.count = reply.equipments.Count;
            session.Send(GameMessage.GM_EQUIP_ALL_FORGE_RETURN, reply);
        }

        // A plain forge (type 1): the next level's stones leave the role's stacks (TakeItems), each
        // changed stack is told to the client, then the result 1 with the equipment's new level.
        // 6: too few stones; 3: no such equipment or no next level.
        void Forge(Session session, GTNetPacket packet)
        {
            GM_Forge request = Session.Read<GM_Forge>(packet);
            Role role = SessionRole(session);
            GM_Forge_Return reply = new GM_Forge_Return();
            List<GMObject> changed = new List<GMObject>();
            Item equip = null;
            if (role != null)
                lock (stateLock)
                    equip = role.items.Find(item => item.id == request.equipgmid && (item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip));
            int level = 0;
            if (equip != null)
                lock (stateLock)
                    forgeLevels.TryGetValue(equip.id, out level);
            int cost = equip != null ? ForgeCost(equip.typeId, level + 1) : -1;
            if (cost < 0)
                reply.result = 3;
            else
                lock (stateLock)
                {
                    if (!TakeItems(role, ReinforceStone, cost, changed))
                        reply.result = 6;
                    else
                    {
                        forgeLevels[equip.id] = level + 1;
                        reply.result = 1;
                        reply.equipment = ForgeEquipment(equip);
                    }
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 1)
                SendFightData(session, role);
            session.Send(GameMessage.GM_EQUIP_FORGE_RETURN, reply);
        }

        // Silver, the client's quick buy of gold (GTDialogManager.QuickBuyObject.Gold): a buy adds
        // this much to the role's money, not an item to its bag.
        const int silver = 1308030001;
        const int silverPerBuy = 10000;

        // One of the item (or silverPerBuy of silver), its price in gold, and the buys left (times
        // less havetimes).
        GM_QuickBuy_Item QuickBuyItem(int typeId, out int kind)
        {
            string name;
            int price;
            if (!ObjectRow(typeId, out name, out price, out kind))
                return null;
            GM_QuickBuy_Item item = new GM_QuickBuy_Item();
            item.objectid = typeId;
            item.number = typeId == silver ? silverPerBuy : 1;
            item.price = price;
            item.times = 10;
            return item;
        }

        // Result 1: no such item.
        void QuickBuyPrice(Session session, GTNetPacket packet)
        {
            GM_QuickBuy_Request request = Session.Read<GM_QuickBuy_Request>(packet);
            GM_QuickBuy_Price_Return reply = new GM_QuickBuy_Price_Return();
            int kind;
            reply.item = QuickBuyItem(request.objectid, out kind);
            reply.result = reply.item == null ? 1 : 0;
            session.Send(GameMessage.GM_QUICKBUY_PRICE_RETURN, reply);
        }

        // The price leaves the role's gold and the item joins its stack in its bag (silver to
        // its money); the client is told the grid (or money) and gold, then the result. 1: no
        // such item; 2: too little gold.
        void QuickBuy(Session session, GTNetPacket packet)
        {
            GM_QuickBuy_Request request = Session.Read<GM_QuickBuy_Request>(packet);
            Role role = SessionRole(session);
            GM_QuickBuy_Return reply = new GM_QuickBuy_Return();
            int kind;
            reply.item = QuickBuyItem(request.objectid, out kind);
            GMObject added = null;
            long gold = 0;
            lock (stateLock)
            {
                if (role == null || reply.item == null)
                    reply.result = 1;
                else if (role.gold < reply.item.price)
                    reply.result = 2;
                else
                {
                    role.gold = gold = role.gold - reply.item.price;
                    if (request.objectid == silver)
                        role.money += reply.item.number;
                    else
                        added = BagObject(AddItem(role, request.objectid, kind, reply.item.number));
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            if (reply.result == 0 && role != null)
            {
                if (request.objectid == silver)
                    SendChange(session, PropertyMoney, role.money);
                SendChange(session, PropertyGold, gold);
            }
            session.Send(GameMessage.GM_QUICKBUY_RETURN, reply);
        }
    }
}
