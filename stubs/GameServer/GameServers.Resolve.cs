// Stands in for the logic server's breaking down of equipment and exchange of its essence for new
// gear (the smithy's equipment shop): a piece of the equipment bag gives the Machine Parts (equip
// essence) of game.sql's type_equip_refine resolvenum at its refine level and the silver (gold) of
// type_forging's resolve at its forge level, as the client counts them; type_equip_store's gear is
// bought with Machine Parts.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The Machine Parts and the silver that breaking the equipment down gives.
        void ResolveOutput(Item item, out int parts, out int silver)
        {
            int refine, forge, found = 0;
            lock (stateLock)
            {
                refineLevels.TryGetValue(item.id, out refine);
                forgeLevels.TryGetValue(item.id, out forge);
            }
            parts = System.Math.Max(0, RefineRow("resolvenum", item.typeId, refine));
            ReadGameData("SELECT resolve FROM type_forging WHERE equipid = $id AND forginglevel = $level",
                reader => found = reader.GetInt32(0), new SqliteParameter("$id", item.typeId), new SqliteParameter("$level", forge));
            silver = found;
        }

        // Each named piece of the equipment bag leaves it for its output; the changed grids and
        // the gold are told to the client, then the result with the totals. 1: a piece is not in
        // the equipment bag (nothing is broken down).
        void Resolve(Session session, GTNetPacket packet)
        {
            GM_DiscompndRequestk request = Session.Read<GM_DiscompndRequestk>(packet);
            Role role = SessionRole(session);
            GM_DiscompndReturnk reply = new GM_DiscompndReturnk();
            List<Item> pieces = new List<Item>();
            if (role != null)
                lock (stateLock)
                    foreach (long id in request.m_Gmid)
                        pieces.Add(role.items.Find(item => item.id == id && item.bag == (int)BagType.BT_Equip));
            List<GMObject> changed = new List<GMObject>();
            long money = 0;
            if (pieces.Count == 0 || pieces.Contains(null))
                reply.m_Result = 1;
            else
            {
                foreach (Item piece in pieces)
                {
                    int parts, silver;
                    ResolveOutput(piece, out parts, out silver);
                    reply.m_RefinCount += parts;
                    reply.m_GoldCount += silver;
                }
                lock (stateLock)
                {
                    foreach (Item piece in pieces)
                    {
                        role.items.Remove(piece);
                        GMObject emptied = BagObject(piece);
                        emptied.m_Count = 0;
                        changed.Add(emptied);
                    }
                    if (reply.m_RefinCount > 0)
                        changed.Add(BagObject(AddItem(role, MachineParts, (int)BagType.BT_Consumable, reply.m_RefinCount)));
                    role.money = money = role.money + reply.m_GoldCount;
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.m_Result == 0)
                SendChange(session, PropertyMoney, money);
            session.Send(GameMessage.GM_KDISCOMPOND_RETURN, reply);
        }

        // m_Count of the gear for its type_equip_store materialnum Machine Parts each, to the bag
        // of its kind. 1: no such gear for the role's profession; 2: too few Machine Parts.
        void Exchange(Session session, GTNetPacket packet)
        {
            GM_ExchangeRequestk request = Session.Read<GM_ExchangeRequestk>(packet);
            Role role = SessionRole(session);
            GM_ExchangeReturnk reply = new GM_ExchangeReturnk();
            int cost = -1;
            if (role != null)
                ReadGameData("SELECT materialnum FROM type_equip_store WHERE pieceid = $id AND (profession = -1 OR profession = $profession)",
                    reader => cost = reader.GetInt32(0), new SqliteParameter("$id", request.m_ChipId), new SqliteParameter("$profession", role.profession));
            string name;
            int price, kind = 0;
            if (cost >= 0)
                ObjectRow(request.m_ChipId, out name, out price, out kind);
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                if (cost < 0 || request.m_Count <= 0)
                    reply.m_result = 1;
                else if (!TakeItems(role, MachineParts, (int)BagType.BT_Consumable, cost * request.m_Count, changed))
                    reply.m_result = 2;
                else
                    for (int i = 0; i < request.m_Count; i++)
                        changed.Add(BagObject(AddItem(role, request.m_ChipId, kind, 1)));
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_KEXHCANGE_RETURN, reply);
        }
    }
}
