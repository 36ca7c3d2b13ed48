// Stands in for the logic server's repair of equipment at an NPC's shop: the role's worn and
// carried equipment with its durability (game.sql's type_equip maxdurability at most), repaired
// piece by piece from a list or all at once, for a gold a point of durability restored (a plain
// rule; the client shows the cost the server gives).
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // type_equip's maxdurability of the equipment.
        int MaxDurability(int typeId)
        {
            int max = 0;
            ReadGameData("SELECT maxdurability FROM type_equip WHERE id = $id", reader => max = reader.GetInt32(0), new SqliteParameter("$id", typeId));
            return max;
        }

        // The role's worn and carried equipment, each with its durability now and at most.
        List<(Item item, int current, int max)> RoleDurabilities(Role role)
        {
            List<Item> pieces;
            lock (stateLock)
                pieces = role.items.FindAll(item => item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip);
            List<(Item item, int current, int max)> list = new List<(Item, int, int)>();
            foreach (Item piece in pieces)
            {
                int max = MaxDurability(piece.typeId);
                list.Add((piece, piece.durability < 0 ? max : System.Math.Min(piece.durability, max), max));
            }
            return list;
        }

        // The pieces (all of them, or those named) are repaired when the role's gold pays for
        // them; the gold is told to the client, then the result: 1 too little gold.
        void Repair(Session session, Role role, System.Predicate<Item> named, GameMessage returned)
        {
            GM_Result reply = new GM_Result();
            long money = 0;
            List<(Item item, int current, int max)> pieces = role != null ? RoleDurabilities(role).FindAll(piece => named(piece.item)) : new List<(Item, int, int)>();
            int spend = 0;
            foreach ((Item item, int current, int max) piece in pieces)
                spend += piece.max - piece.current;
            lock (stateLock)
            {
                if (role == null || role.money < spend)
                    reply.m_Result = 1;
                else
                {
                    foreach ((Item item, int current, int max) piece in pieces)
                        piece.item.durability = piece.max;
                    role.money = money = role.money - spend;
                }
            }
            if (reply.m_Result == 0)
                SendChange(session, PropertyMoney, money);
            session.Send(returned, reply);
        }

        // The repair list: every worn and carried piece with its durability and what it costs to
        // repair; isEmpty is 1 (the client opens the list) when there is any.
        void RepairList(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_SingleReturn reply = new GM_SingleReturn();
            if (role != null)
                foreach ((Item item, int current, int max) piece in RoleDurabilities(role))
                {
                    GM_Durability durability = new GM_Durability();
                    durability.equipId = piece.item.typeId;
                    durability.gmid = piece.item.id;
                    durability.currentDurability = piece.current;
                    durability.repairSpend = piece.max - piece.current;
                    reply.durabilitys.Add(durability);
                }
            reply.isEmpty = reply.durabilitys.Count > 0 ? 1 : 0;
            session.Send(GameMessage.GM_REPAIR_SINGLE_RETURN, reply);
        }

        // The pieces of the list the player chose.
        void RepairChosen(Session session, GTNetPacket packet)
        {
            GM_SingleList request = Session.Read<GM_SingleList>(packet);
            Repair(session, SessionRole(session), item => request.singles.Exists(single => single.gmid == item.id), GameMessage.GM_ENSURE_REPAIR_SINGLE_RETURN);
        }

        // The worn-out pieces, their durability now and at most, and what repairing them all costs.
        void RepairAllInfo(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_TotalDur reply = new GM_TotalDur();
            if (role != null)
                foreach ((Item item, int current, int max) piece in RoleDurabilities(role))
                    if (piece.current < piece.max)
                    {
                        GM_EquipIds id = new GM_EquipIds();
                        id.equipId = piece.item.typeId;
                        id.current = piece.current;
                        reply.equipIds.Add(id);
                        reply.current += piece.current;
                        reply.max += piece.max;
                        reply.spend += piece.max - piece.current;
                    }
            session.Send(GameMessage.GM_REPAIR_ALL_RETURN, reply);
        }

        void RepairAll(Session session, GTNetPacket packet)
        {
            Repair(session, SessionRole(session), item => true, GameMessage.GM_ENSURE_REPAIR_ALL_RETURN);
        }

        // A plain rule: each hit the role takes in a fight wears every piece it wears by a point of
        // durability, down to 0.
        void WearDown(Role role)
        {
            List<(Item item, int current, int max)> pieces = RoleDurabilities(role);
            lock (stateLock)
                foreach ((Item item, int current, int max) piece in pieces)
                    if (piece.item.bag == (int)BagType.BT_Dress)
                        piece.item.durability = System.Math.Max(0, piece.current - 1);
        }
    }
}
