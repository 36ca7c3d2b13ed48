// Stands in for the game's logic server: the bag's requests (split, tidy, discard) and the
// consumables' shortcut bar the bag model reads at login.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The bag's items move up to its first grids, in their order; every grid is then told to
        // the client, and the tidy's result.
        void BagTidy(Session session, GTNetPacket packet)
        {
            GMPackTidy request = Session.Read<GMPackTidy>(packet);
            Role role = SessionRole(session);
            GMPackTidyResult reply = new GMPackTidyResult();
            reply.m_PackID = request.m_PackID;
            if (role == null || System.Array.IndexOf(bags, request.m_PackID) < 0)
            {
                reply.m_Resutl = (int)ModuleResult.E_NOSRCPACK;
                session.Send(GameMessage.GM_PACK_TIDY_RETURN, reply);
                return;
            }
            GMPackageAllGrid grids = new GMPackageAllGrid();
            grids.m_PackID = request.m_PackID;
            lock (stateLock)
            {
                List<Item> items = role.items.FindAll(item => item.bag == request.m_PackID);
                items.Sort((first, second) => first.grid.CompareTo(second.grid));
                for (int grid = 0; grid < items.Count; grid++)
                {
                    items[grid].grid = grid;
                    grids.m_Grids.Add(BagObject(items[grid]));
                }
            }
            session.Send(GameMessage.GM_PACK_NOTIFY_ALLGRID, grids);
            session.Send(GameMessage.GM_PACK_TIDY_RETURN, reply);
        }

        // Part of a stack goes to the bag's first free grid as a new stack; both grids are told
        // to the client, then the split's result.
        void BagSplit(Session session, GTNetPacket packet)
        {
            GMPackSplit request = Session.Read<GMPackSplit>(packet);
            Role role = SessionRole(session);
            GMPackSplitResult reply = new GMPackSplitResult();
            reply.m_PackID = request.m_PackID;
            reply.m_Grid = request.m_Grid;
            reply.m_GMID = request.m_GMID;
            reply.m_Count = request.m_Count;
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                Item source = role != null ? role.items.Find(item => item.id == request.m_GMID && item.bag == request.m_PackID) : null;
                int free = role != null ? FreeGrid(role, request.m_PackID) : 0;
                if (source == null)
                    reply.m_Result = (int)ModuleResult.E_GRID_NULL;
                else if (request.m_Count <= 0 || request.m_Count >= source.count)
                    reply.m_Result = (int)ModuleResult.E_NOENOUGH_OBJ;
                else if (free >= bagGrids)
                    reply.m_Result = (int)ModuleResult.E_BAGFULL;
                else
                {
                    source.count -= request.m_Count;
                    Item split = NewStack(role, source.typeId, source.bag, request.m_Count);
                    reply.m_NewGrid = free;
                    reply.m_NewGMID = split.id;
                    changed.Add(BagObject(source));
                    changed.Add(BagObject(split));
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_PACK_SPLIT_RETURN, reply);
        }

        // The stack leaves the role's bag; its emptied grid is told to the client, then the result.
        // E_GRID_NULL: no such item in the bag's grid.
        void BagDelete(Session session, GTNetPacket packet)
        {
            GMPackDeleteObject request = Session.Read<GMPackDeleteObject>(packet);
            Role role = SessionRole(session);
            GMDelObjectResult reply = new GMDelObjectResult();
            reply.m_PackID = request.m_PackID;
            reply.m_Grid = request.m_Grid;
            reply.m_GMID = request.m_GMID;
            reply.m_Count = request.m_Count;
            GMObject emptied = null;
            if (role != null)
                lock (stateLock)
                {
                    Item item = role.items.Find(other => other.id == request.m_GMID && other.bag == request.m_PackID && other.grid == request.m_Grid);
                    if (item != null)
                    {
                        role.items.Remove(item);
                        emptied = BagObject(item);
                        emptied.m_Count = 0;
                    }
                }
            if (emptied == null)
                reply.m_Result = (int)ModuleResult.E_GRID_NULL;
            else
                session.Send(GameMessage.GM_PACK_NOTIFY, emptied);
            session.Send(GameMessage.GM_PACK_DELOBJECT_RETURN, reply);
        }

        // The consumables each role put on its shortcut bar, by role id: slot (from 0) to item type.
        readonly Dictionary<int, SortedDictionary<int, int>> consumableHotKeys = new Dictionary<int, SortedDictionary<int, int>>();

        // A slot of the role's shortcut bar takes the item type the client puts there (type 0
        // empties it); result 0, on which the client sets its slot.
        void SetConsumableHotKey(Session session, GTNetPacket packet)
        {
            GM_SetConsumableHotkey request = Session.Read<GM_SetConsumableHotkey>(packet);
            lock (stateLock)
            {
                SortedDictionary<int, int> keys;
                if (!consumableHotKeys.TryGetValue(session.roleId, out keys))
                    consumableHotKeys[session.roleId] = keys = new SortedDictionary<int, int>();
                if (request.type > 0)
                    keys[request.keypos] = request.type;
                else
                    keys.Remove(request.keypos);
            }
            GM_SetConsumableHotkeyReturn reply = new GM_SetConsumableHotkeyReturn();
            reply.keypos = request.keypos;
            reply.type = request.type;
            session.Send(GameMessage.GM_SET_CONSUMABLE_HOTKEY_RETURN, reply);
        }

        // The role's shortcut bar as it was set: each slot's item type (skillid) at its slot
        // (postion); a new role's bar is empty.
        void ConsumableHotKeys(Session session, GTNetPacket packet)
        {
            GM_HotKeyList reply = new GM_HotKeyList();
            reply.roleid = session.roleId;
            lock (stateLock)
            {
                SortedDictionary<int, int> keys;
                if (consumableHotKeys.TryGetValue(session.roleId, out keys))
                    foreach (KeyValuePair<int, int> key in keys)
                        reply.hotskill.Add(new GM_HotKey { skillid = key.Value, postion = key.Key });
            }
            reply.count = reply.hotskill.Count;
            session.Send(GameMessage.GM_CONSUM_HOTKEY_RETURN, reply);
        }

        static GMObject BagObject(Item item)
        {
            GMObject obj = new GMObject();
            obj.m_GMID = item.id;
            obj.m_TypeID = item.typeId;
            obj.m_PackID = item.bag;
            obj.m_Grid = item.grid;
            obj.m_Count = item.count;
            obj.m_Seal = item.seal;
            obj.m_Indate = item.indate;
            return obj;
        }
    }
}
