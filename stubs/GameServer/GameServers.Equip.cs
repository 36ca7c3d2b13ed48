// Stands in for the logic server's equipping and using of the bag's items: an equipment of the bag
// goes to the worn bag at its place (game.sql's type_equip), and what was worn there takes its grid
// in the bag; a worn one taken off goes back to the equipment bag; a sealed one is unsealed for
// gold; a used item leaves its stack one fewer.
using System.Collections.Generic;
using System.Reflection;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // type_equip's place of the equipment, from the game data that the client reads too; -1 for
        // what is no equipment.
        int EquipPlace(int typeId)
        {
            int place = -1;
            ReadGameData("SELECT equipplace FROM type_equip WHERE id = $id", reader => place = reader.GetInt32(0), new Microsoft.Data.Sqlite.SqliteParameter("$id", typeId));
            return place;
        }

        // The fight attributes in FightAttribute order (from enHP = 1), as GM_CheckRoleInfo holds
        // them from its field 50 on (the client's Role_BaseInfo reads them so), each with its
        // figure in GM_BattleRoleInfo (hp and mp as maxHp and maxMp).
        static readonly Dictionary<int, PropertyInfo[]> FightFields = ReadFightFields();

        static Dictionary<int, PropertyInfo[]> ReadFightFields()
        {
            Dictionary<int, PropertyInfo[]> fields = new Dictionary<int, PropertyInfo[]>();
            foreach (PropertyInfo check in typeof(GM_CheckRoleInfo).GetProperties())
            {
                ProtoBuf.ProtoMemberAttribute member = (ProtoBuf.ProtoMemberAttribute)System.Attribute.GetCustomAttribute(check, typeof(ProtoBuf.ProtoMemberAttribute));
                PropertyInfo battle = typeof(GM_BattleRoleInfo).GetProperty(check.Name == "hp" ? "maxHp" : check.Name == "mp" ? "maxMp" : check.Name);
                if (member != null && member.Tag >= 50 && battle != null)
                    fields[member.Tag - 49] = new[] { check, battle };
            }
            return fields;
        }

        // Adds value to a fight attribute (FightAttribute) of the figures.
        static void AddFigure(GM_BattleRoleInfo fight, int attribute, long value)
        {
            PropertyInfo[] field;
            if (FightFields.TryGetValue(attribute, out field))
                field[1].SetValue(fight, System.Convert.ChangeType(System.Convert.ToInt64(field[1].GetValue(fight)) + value, field[1].PropertyType));
        }

        // The role's fight value by the client's own measure of an equipment
        // (PlayerBagManager.GetEquipGap), taken over all its attributes, and the fight its forge
        // levels give (type_forging's fighting, as the forge window shows it).
        static int FightValue(GM_BattleRoleInfo fight, int forging)
        {
            return (int)((fight.maxHp + fight.maxMp + 8 * (fight.phyattack + fight.magattack) + 3 * (fight.phydefense + fight.magdefense)
                + 40 * (fight.strength + fight.intellect + fight.stamina + fight.spirit + fight.indattack)) / 10) + forging;
        }

        int RoleFightValue(Role role)
        {
            int forging;
            return FightValue(RoleFight(role, out forging), forging);
        }

        // The role's figures as GM_CheckRoleInfo holds them: its health, its fight attributes from
        // field 52 on and its fight value.
        void RoleFigures(Role role, GM_CheckRoleInfo info)
        {
            int forging;
            GM_BattleRoleInfo fight = RoleFight(role, out forging);
            info.hpfull = info.hpnow = info.hp = (int)fight.maxHp;
            foreach (KeyValuePair<int, PropertyInfo[]> field in FightFields)
                if (field.Key > (int)FightAttribute.enMP)
                    field.Value[0].SetValue(info, System.Convert.ChangeType(field.Value[1].GetValue(fight), field.Value[0].PropertyType));
            info.fightvalue = FightValue(fight, forging);
        }

        // The role's attributes and fight value after they changed (what it wears, its equipment's
        // work, its trainings, its level).
        void SendFightData(Session session, Role role)
        {
            int forging;
            GM_BattleRoleInfo fight = RoleFight(role, out forging);
            GM_FightDataChangeNotify notify = new GM_FightDataChangeNotify();
            foreach (KeyValuePair<int, PropertyInfo[]> field in FightFields)
                notify.changeitems.Add(new GM_FightDataChangeItem { property = field.Key, changevalue = System.Convert.ToInt32(field.Value[1].GetValue(fight)) });
            session.Send(GameMessage.GM_NOTIFY_FIGHTDATA_CHANGE, notify);
            session.Send(GameMessage.GM_NOTIFY_FIGHTVAL_CHANGE, new GM_UPDATEFightVal { fightval = FightValue(fight, forging) });
        }

        // Both changed grids are told to the client, then the result. E_GRID_NULL: no such item
        // in the bag's grid; E_INVALIDTYPE: not an equipment.
        void Equip(Session session, GTNetPacket packet)
        {
            GMEquipObject request = Session.Read<GMEquipObject>(packet);
            Role role = SessionRole(session);
            GMEquipObjectResult reply = new GMEquipObjectResult();
            reply.m_PackID = request.m_PackID;
            reply.m_Grid = request.m_Grid;
            reply.m_GMID = request.m_GMID;
            List<GMObject> changed = new List<GMObject>();
            Item item = null;
            if (role != null)
                lock (stateLock)
                    item = role.items.Find(other => other.id == request.m_GMID && other.bag == request.m_PackID && other.grid == request.m_Grid);
            int place = item != null ? EquipPlace(item.typeId) : -1;
            if (item == null)
                reply.m_Result = (int)ModuleResult.E_GRID_NULL;
            else if (place < 0)
                reply.m_Result = (int)ModuleResult.E_INVALIDTYPE;
            else
                lock (stateLock)
                {
                    Item worn = Wear(role, item, BagType.BT_Dress, place, changed);
                    if (worn != null)
                        reply.m_ExchGMID = worn.id;
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (changed.Count > 0)
                SendFightData(session, role);
            session.Send(GameMessage.GM_PACK_EQUIP_RETURN, reply);
        }

        // The item goes to its place of the worn bag, and what was worn there (returned, else null)
        // takes the item's grid; the changed grids are added (an emptied grid with a count of 0).
        // Called under the state's lock.
        Item Wear(Role role, Item item, BagType wornBag, int place, List<GMObject> changed)
        {
            Item worn = role.items.Find(other => other.bag == (int)wornBag && other.grid == place);
            GMObject emptied = BagObject(item);
            emptied.m_Count = 0;
            if (worn != null)
            {
                worn.bag = item.bag;
                worn.grid = item.grid;
                changed.Add(BagObject(worn));
            }
            else
                changed.Add(emptied);
            item.bag = (int)wornBag;
            item.grid = place;
            changed.Add(BagObject(item));
            return worn;
        }

        // One of the stack is used up; its grid is told to the client (a count of 0 empties it),
        // then the result. A box or card is not used up: its result opens its window
        // (GameServers.ItemUse.cs). E_GRID_NULL: no such item in the bag's grid.
        void UseItem(Session session, GTNetPacket packet)
        {
            GM_UseRequest request = Session.Read<GM_UseRequest>(packet);
            Role role = SessionRole(session);
            GM_UseResult reply = new GM_UseResult();
            reply.m_RoleID = session.roleId;
            reply.m_PackID = request.m_PackID;
            reply.m_Grid = request.m_Grid;
            reply.m_GMID = request.m_GMID;
            GMObject changed = null;
            if (role != null)
                lock (stateLock)
                {
                    Item item = role.items.Find(other => other.id == request.m_GMID && other.bag == request.m_PackID && other.grid == request.m_Grid);
                    reply.m_Result = item != null ? OpeningResult(item.typeId) : (int)ModuleResult.E_SUCESS;
                    if (item != null && reply.m_Result != (int)ModuleResult.E_SUCESS)
                        reply.typeId = item.typeId;
                    else if (item != null)
                    {
                        item.count--;
                        if (item.count == 0)
                            role.items.Remove(item);
                        reply.typeId = item.typeId;
                        changed = BagObject(item);
                    }
                }
            if (changed != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, changed);
            else if (reply.typeId == 0)
                reply.m_Result = (int)ModuleResult.E_GRID_NULL;
            session.Send(GameMessage.GM_USE_ITEM_REQUEST_RETURN, reply);
        }

        // The worn equipment at that place goes to the equipment bag's first free grid; both grids
        // are told to the client, then the result. E_INVALIDGRID: nothing of that id is worn
        // there; E_BAGFULL: the bag has no free grid.
        void Strip(Session session, GTNetPacket packet)
        {
            GM_StripObject request = Session.Read<GM_StripObject>(packet);
            Role role = SessionRole(session);
            GM_StripObjectResult reply = new GM_StripObjectResult();
            reply.m_GMID = request.m_GMID;
            reply.m_Result = (int)ModuleResult.E_INVALIDGRID;
            List<GMObject> changed = new List<GMObject>();
            if (role != null)
                lock (stateLock)
                {
                    Item item = role.items.Find(other => other.id == request.m_GMID && other.bag == (int)BagType.BT_Dress && other.grid == request.m_Place);
                    int grid = FreeGrid(role, (int)BagType.BT_Equip);
                    if (item != null && grid >= bagGrids)
                        reply.m_Result = (int)ModuleResult.E_BAGFULL;
                    else if (item != null)
                    {
                        GMObject emptied = BagObject(item);
                        emptied.m_Count = 0;
                        changed.Add(emptied);
                        item.bag = (int)BagType.BT_Equip;
                        item.grid = grid;
                        changed.Add(BagObject(item));
                        reply.m_Result = (int)ModuleResult.E_SUCESS;
                        reply.m_PackID = item.bag;
                        reply.m_Grid = item.grid;
                    }
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (changed.Count > 0)
                SendFightData(session, role);
            session.Send(GameMessage.GM_PACK_STRIP_RETURN, reply);
        }

        // A sealed equipment of the bag is unsealed for its use level times 30 gold (as the
        // unsealing window counts it); the grid and the gold are told to the client, then the
        // result. E_GRID_NULL: no item there; E_DESEAL_NOTSEAL: not sealed; E_GOLDNOTENOUGH.
        void Deseal(Session session, GTNetPacket packet)
        {
            GM_DesealEquip request = Session.Read<GM_DesealEquip>(packet);
            Role role = SessionRole(session);
            GM_DesealEquipReturn reply = new GM_DesealEquipReturn();
            reply.result = (int)ModuleResult.E_GRID_NULL;
            Item item = null;
            if (role != null)
                lock (stateLock)
                    item = role.items.Find(other => other.bag == request.packid && other.grid == request.grid);
            int level = 0;
            if (item != null)
                ReadGameData("SELECT usedlevel FROM type_object WHERE id = $id", reader => level = reader.GetInt32(0), new Microsoft.Data.Sqlite.SqliteParameter("$id", item.typeId));
            GMObject changed = null;
            long money = 0;
            if (item != null)
                lock (stateLock)
                {
                    if (item.seal == 0)
                        reply.result = (int)ModuleResult.E_DESEAL_NOTSEAL;
                    else if (role.money < level * 30)
                        reply.result = (int)ModuleResult.E_GOLDNOTENOUGH;
                    else
                    {
                        role.money = money = role.money - level * 30;
                        item.seal = 0;
                        changed = BagObject(item);
                        reply.result = (int)ModuleResult.E_SUCESS;
                    }
                }
            if (changed != null)
            {
                session.Send(GameMessage.GM_PACK_NOTIFY, changed);
                SendChange(session, PropertyMoney, money);
            }
            session.Send(GameMessage.GM_EQUIP_DESEAL_RETURN, reply);
        }
    }
}
