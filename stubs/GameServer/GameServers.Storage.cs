// Stands in for the game's logic server: the warehouse's requests (store an item, take it back).
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int storageBag = 100;

        // A bag's item goes to the warehouse's first free grid; both grids are told to the client,
        // then the result.
        void StoreObject(Session session, GTNetPacket packet)
        {
            GMStoreObject request = Session.Read<GMStoreObject>(packet);
            GMStoreObjectResult reply = new GMStoreObjectResult();
            reply.gmid = request.gmid;
            reply.count = request.count;
            List<GMObject> changed = new List<GMObject>();
            reply.result = MoveStack(SessionRole(session), request.gmid, request.count, false, changed);
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_PACK_STOREOBJECT_RETURN, reply);
        }

        // A warehouse item goes back to the first free grid of the bag its type belongs in.
        void RestoreObject(Session session, GTNetPacket packet)
        {
            GM_RestoreObject request = Session.Read<GM_RestoreObject>(packet);
            GM_RestoreObjectResult reply = new GM_RestoreObjectResult();
            reply.gmid = request.gmid;
            reply.count = request.count;
            List<GMObject> changed = new List<GMObject>();
            reply.result = MoveStack(SessionRole(session), request.gmid, request.count, true, changed);
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_PACK_RESTOREOBJECT_RETURN, reply);
        }

        // Moves count of the item (the whole stack keeps its id) between a bag and the warehouse;
        // the changed grids (an emptied one with count 0) go to changed.
        int MoveStack(Role role, long id, int count, bool restore, List<GMObject> changed)
        {
            lock (stateLock)
            {
                Item source = role != null ? role.items.Find(item => item.id == id && (item.bag == storageBag) == restore) : null;
                if (source == null)
                    return (int)ModuleResult.E_GRID_NULL;
                if (count <= 0 || count > source.count)
                    return (int)ModuleResult.E_NOENOUGH_OBJ;
                string name;
                int price, bag = storageBag;
                if (restore && !ObjectRow(source.typeId, out name, out price, out bag))
                    return (int)ModuleResult.E_GRID_NULL;
                int free = FreeGrid(role, bag);
                if (free >= bagGrids)
                    return (int)ModuleResult.E_BAGFULL;
                Item moved = source;
                if (count < source.count)
                {
                    source.count -= count;
                    changed.Add(BagObject(source));
                    moved = NewStack(role, source.typeId, bag, count);
                }
                else
                {
                    GMObject emptied = BagObject(source);
                    emptied.m_Count = 0;
                    changed.Add(emptied);
                    moved.bag = bag;
                }
                moved.grid = free;
                changed.Add(BagObject(moved));
                return (int)ModuleResult.E_SUCESS;
            }
        }
    }
}
