// Stands in for the logic server's refining of equipment (the forge window's refine tab): each
// equipment's refine level, and a refine that takes the next level's Machine Parts (game.sql's
// type_equip_refine cost, as the client counts them) from the consumable bag.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int MachineParts = 1306530012;

        // The refine level of each equipment (by its id); none is level 0.
        readonly Dictionary<long, int> refineLevels = new Dictionary<long, int>();

        // A column of the equipment's type_equip_refine row for that refine level (its row for the
        // item's color and equipvariety), or -1 where there is none.
        int RefineRow(string column, int typeId, int level)
        {
            int value = -1;
            ReadGameData("SELECT r." + column + " FROM type_equip_refine r, type_object o, type_equip e WHERE o.id = $id AND e.id = $id"
                + " AND r.equiptype = o.color AND r.equiprank = $level AND r.equipposition = e.equipvariety",
                reader => value = reader.GetInt32(0), new SqliteParameter("$id", typeId), new SqliteParameter("$level", level));
            return value;
        }

        // The role's worn or carried equipment of that id.
        static Item RoleEquip(Role role, long id)
        {
            return role.items.Find(item => item.id == id && (item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip));
        }

        // The refine levels of the role's worn and carried equipment.
        void RefineLevels(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_EquipRefinReturn reply = new GM_EquipRefinReturn();
            reply.m_RoleId = session.roleId;
            if (role != null)
                lock (stateLock)
                    foreach (Item item in role.items)
                        if (RoleEquip(role, item.id) != null)
                        {
                            GM_EquipRefin refin = new GM_EquipRefin();
                            refin.m_Gmid = item.id;
                            int level;
                            refineLevels.TryGetValue(item.id, out level);
                            refin.m_RefinLevel = level;
                            reply.m_Data.Add(refin);
                        }
            session.Send(GameMessage.GM_KREFINDATA_RETURN, reply);
        }

        // The refines of the equipment from its level, at most times, while the role's level (the
        // refine's cap, as the client shows it) and its Machine Parts allow; with take they are
        // done: the parts leave the consumable bag (each changed stack to changed) and the level
        // is kept. The result: 0 with at least one refine, 1: no such equipment, 2: too few Machine
        // Parts for the next level, 3: at the cap.
        int Refine(Role role, long id, int times, bool take, List<GMObject> changed, out int done, out int level)
        {
            done = 0;
            level = 0;
            Item equip;
            int parts = 0;
            lock (stateLock)
            {
                equip = role != null ? RoleEquip(role, id) : null;
                if (equip == null)
                    return 1;
                refineLevels.TryGetValue(id, out level);
                parts = Owned(role, MachineParts, (int)BagType.BT_Consumable);
            }
            int spent = 0;
            int result = 0;
            while (done < times)
            {
                int cost = RefineRow("cost", equip.typeId, level + done + 1);
                if (cost < 0 || level + done >= role.level)
                    result = 3;
                else if (spent + cost > parts)
                    result = 2;
                if (result != 0)
                    break;
                spent += cost;
                done++;
            }
            if (done == 0)
                return result;
            if (take)
                lock (stateLock)
                {
                    TakeItems(role, MachineParts, (int)BagType.BT_Consumable, spent, changed);
                    refineLevels[id] = level += done;
                }
            return 0;
        }

        void RefineOnce(Session session, GTNetPacket packet)
        {
            GM_RefinTrueRequest request = Session.Read<GM_RefinTrueRequest>(packet);
            GM_RefinTrueReturn reply = new GM_RefinTrueReturn();
            List<GMObject> changed = new List<GMObject>();
            int done, level;
            Role role = SessionRole(session);
            reply.m_Result = Refine(role, request.m_Gmid, 1, true, changed, out done, out level);
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.m_Result == 0)
                SendFightData(session, role);
            session.Send(GameMessage.GM_KTRUEREFIN_RETURN, reply);
        }

        // Type 1 asks how many refines the role's Machine Parts pay for up to the cap, taking
        // nothing; type 2 does them and gives the new level.
        void RefineFull(Session session, GTNetPacket packet)
        {
            GM_RefinTrueMaxRequest request = Session.Read<GM_RefinTrueMaxRequest>(packet);
            GM_RefinMaxReturn reply = new GM_RefinMaxReturn();
            reply.m_type = request.m_type;
            List<GMObject> changed = new List<GMObject>();
            int done, level;
            Role role = SessionRole(session);
            reply.m_result = Refine(role, request.m_Gmid, int.MaxValue, request.m_type == 2, changed, out done, out level);
            reply.m_refinCount = done;
            reply.m_refinlevel = level;
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.m_result == 0 && request.m_type == 2)
                SendFightData(session, role);
            session.Send(GameMessage.GM_KTRUEREFINMAX_RETURN, reply);
        }
    }
}
