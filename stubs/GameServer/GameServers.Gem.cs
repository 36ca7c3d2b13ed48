// Stands in for the logic server's gems (the gem window): each equipment's holes, opened in order
// up to two (the client's holes) for a hole item (GemstoneSet's common one) or 20 diamonds, gems of
// the gem bag inlaid in them and taken out again, gems composed by game.sql's type_gemcompose into
// the gem of the next rank (type_gem's composedgemid) and changed into another of their rank.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int GemHoles = 2;
        const int HoleItem = 1306530036;
        const int HoleDiamonds = 20;
        // The diamonds a gem's change costs (the client asks for it as the gem parameter).
        const int GemChangeDiamonds = 10;

        // The gem in each opened hole of each equipment (by its id), 0 in an empty one.
        readonly Dictionary<long, List<int>> gemHoles = new Dictionary<long, List<int>>();

        // The equipment's details as the client reads them: its holes. The caller holds the lock.
        GM_ExDressableData EquipDetails(Role role, Item equip)
        {
            GM_ExDressableData data = new GM_ExDressableData();
            data.ownerid = role.id;
            data.gmid = equip.id;
            data.gem = new GM_ExGemInfo();
            data.gem.maxhole = GemHoles;
            List<int> holes;
            if (gemHoles.TryGetValue(equip.id, out holes))
                data.gem.holeinfo.AddRange(holes);
            return data;
        }

        // The details of one of the role's equipment; result 1 when it holds no such piece.
        void EquipDetails(Session session, GTNetPacket packet)
        {
            GM_QueryExDressable request = Session.Read<GM_QueryExDressable>(packet);
            Role role = SessionRole(session);
            GM_ExDressableData reply;
            lock (stateLock)
            {
                Item equip = role != null ? RoleEquip(role, request.gmid) : null;
                reply = equip != null ? EquipDetails(role, equip) : new GM_ExDressableData { result = 1, gmid = request.gmid };
            }
            session.Send(GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN, reply);
        }

        void GemParam(Session session, GTNetPacket packet)
        {
            GM_Result reply = new GM_Result();
            reply.m_Result = GemChangeDiamonds;
            session.Send(GameMessage.GM_JEWEL_GET_PARAM_RETURN, reply);
        }

        // The next hole (HoleID) of the equipment opens for a hole item, or for the diamonds when
        // flag is 1; the changed grid or diamonds, then the equipment's holes. Results: 1 no such
        // equipment, 2 not its next hole or no hole left, 3 no hole item, 4 too few diamonds.
        void OpenGemHole(Session session, GTNetPacket packet)
        {
            GM_SetJewel request = Session.Read<GM_SetJewel>(packet);
            Role role = SessionRole(session);
            GM_ExDressableData reply = new GM_ExDressableData { gmid = request.GMID };
            List<GMObject> changed = new List<GMObject>();
            long diamonds = -1;
            lock (stateLock)
            {
                Item equip = role != null ? RoleEquip(role, request.GMID) : null;
                List<int> holes = null;
                if (equip != null && !gemHoles.TryGetValue(equip.id, out holes))
                    gemHoles[equip.id] = holes = new List<int>();
                if (equip == null)
                    reply.result = 1;
                else if (request.HoleID != holes.Count || holes.Count >= GemHoles)
                    reply.result = 2;
                else if (request.flag == 1 ? role.gold < HoleDiamonds : !TakeItems(role, HoleItem, (int)BagType.BT_Consumable, 1, changed))
                    reply.result = request.flag == 1 ? 4 : 3;
                else
                {
                    if (request.flag == 1)
                        role.gold = diamonds = role.gold - HoleDiamonds;
                    holes.Add(0);
                    reply = EquipDetails(role, equip);
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (diamonds >= 0)
                SendChange(session, PropertyGold, diamonds);
            session.Send(GameMessage.GM_JEWEL_HOLE_RETURN, reply);
        }

        // flag 0: a gem of the gem bag goes into the empty opened hole; flag 1: the hole's gem goes
        // back to the bag. The changed grid, then the equipment's holes. Results: 1 no such
        // equipment, 2 the hole is not opened, or not empty (not filled) for the inlay (the
        // unloading), 3 no such gem in the bag.
        void InlayGem(Session session, GTNetPacket packet)
        {
            GM_SetJewel request = Session.Read<GM_SetJewel>(packet);
            Role role = SessionRole(session);
            GM_ExDressableData reply = new GM_ExDressableData { gmid = request.GMID };
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                Item equip = role != null ? RoleEquip(role, request.GMID) : null;
                List<int> holes = null;
                if (equip != null)
                    gemHoles.TryGetValue(equip.id, out holes);
                if (equip == null)
                    reply.result = 1;
                else if (holes == null || request.HoleID < 0 || request.HoleID >= holes.Count || (holes[request.HoleID] > 0) != (request.flag == 1))
                    reply.result = 2;
                else if (request.flag == 1)
                {
                    changed.Add(BagObject(AddItem(role, holes[request.HoleID], (int)BagType.BT_Material, 1)));
                    holes[request.HoleID] = 0;
                    reply = EquipDetails(role, equip);
                }
                else if (!TakeItems(role, request.GemTypeID, (int)BagType.BT_Material, 1, changed))
                    reply.result = 3;
                else
                {
                    holes[request.HoleID] = request.GemTypeID;
                    reply = EquipDetails(role, equip);
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 0)
                SendFightData(session, role);
            session.Send(GameMessage.GM_JEWEL_INSERT_RETURN, reply);
        }

        // A gem's rank and the gem of the next rank made from it (type_gem), or rank -1.
        void GemRow(int gemId, out int rank, out int next)
        {
            int foundRank = -1, foundNext = 0;
            ReadGameData("SELECT g.gemrank, (SELECT n.id FROM type_gem n WHERE n.composedgemid = g.id) FROM type_gem g WHERE g.id = $id",
                reader => { foundRank = reader.GetInt32(0); foundNext = reader.IsDBNull(1) ? 0 : reader.GetInt32(1); },
                new SqliteParameter("$id", gemId));
            rank = foundRank;
            next = foundNext;
        }

        // gemmenum gems (type_gemcompose's gemnumber of their rank) become one of the next rank for
        // its costsilver gold and costgold diamonds, with its gempro chance; the changed grids and
        // money, then the result with the gem made. Results: 1 no such compose, 2 too few gems,
        // 3 too little gold or diamonds, 4 the compose failed (the gems are spent).
        void ComposeGem(Session session, GTNetPacket packet)
        {
            GM_GemmeCompose_Request request = Session.Read<GM_GemmeCompose_Request>(packet);
            Role role = SessionRole(session);
            GM_GemmeCompose_Return reply = new GM_GemmeCompose_Return();
            int rank, next, number = -1, chance = 0, silver = 0, gold = 0;
            GemRow(request.gemmeid, out rank, out next);
            ReadGameData("SELECT gemnumber, gempro, costsilver, costgold FROM type_gemcompose WHERE gemrank = $rank",
                reader => { number = reader.GetInt32(0); chance = reader.GetInt32(1); silver = reader.GetInt32(2); gold = reader.GetInt32(3); },
                new SqliteParameter("$rank", rank));
            reply.gemmeid = next;
            List<GMObject> changed = new List<GMObject>();
            bool paid = false;
            lock (stateLock)
            {
                if (role == null || next == 0 || number <= 0 || request.gemmenum != number)
                    reply.result = 1;
                else if (Owned(role, request.gemmeid, (int)BagType.BT_Material) < number)
                    reply.result = 2;
                else if (role.money < silver || role.gold < gold)
                    reply.result = 3;
                else
                {
                    TakeItems(role, request.gemmeid, (int)BagType.BT_Material, number, changed);
                    role.money -= silver;
                    role.gold -= gold;
                    paid = true;
                    if (System.Random.Shared.Next(100) < chance)
                        changed.Add(BagObject(AddItem(role, next, (int)BagType.BT_Material, 1)));
                    else
                        reply.result = 4;
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (paid)
            {
                SendChange(session, PropertyMoney, role.money);
                SendChange(session, PropertyGold, role.gold);
            }
            session.Send(GameMessage.GM_JEWEL_COMPOSE_RETURN, reply);
        }

        // gemmenum gems become as many of another gem of their rank (extrause) for the change's
        // diamonds each. Results: 1 not gems of one rank, 2 too few gems, 3 too few diamonds.
        void ChangeGem(Session session, GTNetPacket packet)
        {
            GM_GemmeCompose_Request request = Session.Read<GM_GemmeCompose_Request>(packet);
            Role role = SessionRole(session);
            GM_GemmeCompose_Return reply = new GM_GemmeCompose_Return();
            reply.gemmeid = request.extrause;
            int rank, targetRank, next;
            GemRow(request.gemmeid, out rank, out next);
            GemRow(request.extrause, out targetRank, out next);
            List<GMObject> changed = new List<GMObject>();
            long diamonds = -1;
            lock (stateLock)
            {
                if (role == null || rank < 0 || rank != targetRank || request.gemmeid == request.extrause || request.gemmenum <= 0)
                    reply.result = 1;
                else if (Owned(role, request.gemmeid, (int)BagType.BT_Material) < request.gemmenum)
                    reply.result = 2;
                else if (role.gold < GemChangeDiamonds * request.gemmenum)
                    reply.result = 3;
                else
                {
                    TakeItems(role, request.gemmeid, (int)BagType.BT_Material, request.gemmenum, changed);
                    role.gold = diamonds = role.gold - GemChangeDiamonds * request.gemmenum;
                    changed.Add(BagObject(AddItem(role, request.extrause, (int)BagType.BT_Material, request.gemmenum)));
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (diamonds >= 0)
                SendChange(session, PropertyGold, diamonds);
            session.Send(GameMessage.GM_JEWEL_CONVERT_RETRUN, reply);
        }
    }
}
