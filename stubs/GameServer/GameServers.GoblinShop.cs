// Stands in for the logic server's goblin shop: its two boxes, each opened once or ten times for
// gold or diamonds (the single open now and then free), giving items drawn from the game data's
// type_treasurebox_ratio into the bag.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Per box type (TreasureBoxType Low 1, High 2): its cost type (1: gold, 2: diamonds), the
        // price of one open, of ten (a tenth off), and the seconds between free single opens.
        static readonly int[][] goblinBoxes =
        {
            new[] { 1, 1, 100, 900, 600 },
            new[] { 2, 2, 150, 1350, 86400 },
        };

        // A role's opens of each box and when each box's single open is free again.
        class GoblinShop
        {
            public readonly int[] opens = new int[3];
            public readonly DateTime[] nextFree = new DateTime[3];
        }

        readonly Dictionary<int, GoblinShop> goblinShops = new Dictionary<int, GoblinShop>();

        // The low box is free at once, the high box a day after the role first comes to the shop.
        GoblinShop GoblinShopOf(int roleId)
        {
            GoblinShop shop;
            if (!goblinShops.TryGetValue(roleId, out shop))
            {
                goblinShops[roleId] = shop = new GoblinShop();
                shop.nextFree[1] = DateTime.UtcNow;
                shop.nextFree[2] = DateTime.UtcNow.AddSeconds(goblinBoxes[1][4]);
            }
            return shop;
        }

        static int SecondsLeft(DateTime time)
        {
            return Math.Max(0, (int)Math.Ceiling((time - DateTime.UtcNow).TotalSeconds));
        }

        // Each box's single and ten opens: cost, discount, the role's opens and the seconds to the
        // next free single open.
        void GoblinShopInfo(Session session, GTNetPacket packet)
        {
            GM_TreasureBoxNewInfo reply = new GM_TreasureBoxNewInfo();
            lock (stateLock)
            {
                GoblinShop shop = GoblinShopOf(session.roleId);
                foreach (int[] box in goblinBoxes)
                {
                    reply.subBox.Add(new GM_TreasureBoxNewSubInfo { boxType = box[0], costType = box[1], costNumber = box[2], numberType = (int)TreasureBoxNumberType.TreasureBoxNumberType_One, discount = 1f, openCount = shop.opens[box[0]], leftTime = SecondsLeft(shop.nextFree[box[0]]) });
                    reply.subBox.Add(new GM_TreasureBoxNewSubInfo { boxType = box[0], costType = box[1], costNumber = box[3], numberType = (int)TreasureBoxNumberType.TreasureBoxNumberType_Ten, discount = 0.9f });
                }
            }
            reply.count = reply.subBox.Count;
            session.Send(GameMessage.GM_TREASUREBOX_NEW_OPEN_RETURN, reply);
        }

        // A box opened once or ten times: a single open is free when its time has come (and the
        // next free one is a period away), else the price is taken; each open gives one of the
        // box's type_treasurebox_ratio rows (box_id 10000 + the box type) for the role's profession,
        // at random, into a stack of its bag. whetherFree 0 tells the client the open used the free
        // one. Result 2: too little gold or diamonds; 3: no such box or number.
        void OpenGoblinBox(Session session, GTNetPacket packet)
        {
            GM_TreasureBoxOpen request = Session.Read<GM_TreasureBoxOpen>(packet);
            Role role = SessionRole(session);
            GM_TreasureBoxGetObject reply = new GM_TreasureBoxGetObject();
            reply.whetherFree = 1;
            int[] box = Array.Find(goblinBoxes, one => one[0] == request.treasureBoxType);
            int times = request.numberType;
            List<int> drawn = new List<int>();
            if (role != null && box != null && (times == 1 || times == 10))
                ReadGameData("SELECT object_id FROM type_treasurebox_ratio WHERE box_id = $box AND (profession = -1 OR profession = $profession)",
                    reader => drawn.Add(reader.GetInt32(0)),
                    new SqliteParameter("$box", 10000 + box[0]), new SqliteParameter("$profession", role.profession));
            List<GMObject> changed = new List<GMObject>();
            if (drawn.Count == 0)
                reply.result = 3;
            else
                lock (stateLock)
                {
                    GoblinShop shop = GoblinShopOf(role.id);
                    bool free = times == 1 && SecondsLeft(shop.nextFree[box[0]]) == 0;
                    int price = free ? 0 : times == 1 ? box[2] : box[3];
                    if ((box[1] == 1 ? role.money : role.gold) < price)
                        reply.result = 2;
                    else
                    {
                        if (box[1] == 1)
                            role.money -= price;
                        else
                            role.gold -= price;
                        if (free)
                        {
                            shop.nextFree[box[0]] = DateTime.UtcNow.AddSeconds(box[4]);
                            reply.whetherFree = 0;
                        }
                        shop.opens[box[0]] += times;
                        Dictionary<int, int> given = new Dictionary<int, int>();
                        for (int i = 0; i < times; i++)
                        {
                            int objectId = drawn[Random.Shared.Next(drawn.Count)];
                            reply.subObject.Add(new GM_TreasureBoxGetSubObject { objectId = objectId, number = 1 });
                            given[objectId] = given.GetValueOrDefault(objectId) + 1;
                        }
                        foreach (KeyValuePair<int, int> one in given)
                        {
                            string name;
                            int unitPrice, kind;
                            ObjectRow(one.Key, out name, out unitPrice, out kind);
                            // Equipment (kind 10) does not stack.
                            for (int n = 0; n < (kind == 10 ? one.Value : 1); n++)
                                changed.Add(BagObject(AddItem(role, one.Key, kind, kind == 10 ? 1 : one.Value)));
                        }
                    }
                    reply.leftTime = SecondsLeft(shop.nextFree[box[0]]);
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (changed.Count > 0)
                SendChange(session, box[1] == 1 ? PropertyMoney : PropertyGold, box[1] == 1 ? role.money : role.gold);
            session.Send(GameMessage.GM_TREASUREBOX_OPENTREASUREBOX_RETURN, reply);
        }
    }
}
