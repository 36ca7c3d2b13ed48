// Stands in for the logic server's holy marks (angel blessings): the angels' table of blessed
// marks, a mark picked into the mark bag, one mark eaten by another for experience
// (type_wish, type_wishupdateexp), a mark worn in a hole and a mark locked.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int blessBag = (int)BagType.enPackageBless;
        const int blessWornBag = (int)BagType.enDressBless;
        const int blessBagGrids = 20;
        const int angelCount = 5;
        const int angelTableSize = 10;

        // A role's current angel and the marks on the angels' table.
        class AngelTable
        {
            public int angel;
            public readonly List<int> marks = new List<int>();
        }

        // A mark's level, experience past its level and lock.
        class MarkState
        {
            public int level;
            public int exp;
            public int locked;
        }

        readonly Dictionary<int, AngelTable> angelTables = new Dictionary<int, AngelTable>();
        readonly Dictionary<long, MarkState> markStates = new Dictionary<long, MarkState>();

        AngelTable AngelTableOf(int roleId)
        {
            AngelTable table;
            if (!angelTables.TryGetValue(roleId, out table))
                angelTables[roleId] = table = new AngelTable();
            return table;
        }

        MarkState MarkStateOf(long gmid)
        {
            MarkState state;
            if (!markStates.TryGetValue(gmid, out state))
                markStates[gmid] = state = new MarkState();
            return state;
        }

        // The grids of a bag: the worn marks' holes are those type_wishhole opens at the role's
        // level; the mark bag holds blessBagGrids.
        int BagGridCount(Role role, int bag)
        {
            if (bag == blessBag)
                return blessBagGrids;
            if (bag != blessWornBag)
                return bagGrids;
            int holes = 0;
            ReadGameData("SELECT count(*) FROM type_wishhole WHERE minlevel <= $level", reader => holes = reader.GetInt32(0), new SqliteParameter("$level", role != null ? role.level : 1));
            return holes;
        }

        // Blessing with angel n costs 100 * (n + 1) gold.
        static int AngelCost(int angel)
        {
            return 100 * (angel + 1);
        }

        GM_AngelData AngelData(AngelTable table)
        {
            GM_AngelData data = new GM_AngelData();
            data.blessangel = table.angel;
            data.blesslist.AddRange(table.marks);
            return data;
        }

        GM_BlessData BlessData(Item item)
        {
            MarkState state = MarkStateOf(item.id);
            return new GM_BlessData { gmid = item.id, blesstype = item.typeId, level = state.level, exp = state.exp, islock = state.locked };
        }

        // The data of every mark the role holds, in the bag or worn.
        void SendBlessData(Session session, Role role)
        {
            GM_AllBlessInfo reply = new GM_AllBlessInfo();
            if (role != null)
                lock (stateLock)
                    foreach (Item item in role.items)
                        if (item.bag == blessBag || item.bag == blessWornBag)
                            reply.blesses.Add(BlessData(item));
            reply.count = reply.blesses.Count;
            session.Send(GameMessage.GM_BLESS_RETURN, reply);
        }

        void Blesses(Session session, GTNetPacket packet)
        {
            SendBlessData(session, SessionRole(session));
        }

        void AngelTableInfo(Session session, GTNetPacket packet)
        {
            lock (stateLock)
                session.Send(GameMessage.GM_REQUEST_ANGEL_RETURN, AngelData(AngelTableOf(session.roleId)));
        }

        void AngelCosts(Session session, GTNetPacket packet)
        {
            GM_AngelBlessCostTypeReturn reply = new GM_AngelBlessCostTypeReturn();
            reply.goldratio = 1f;
            for (int angel = 0; angel < angelCount; angel++)
                reply.costType.Add(new GM_AngelBlessCostType { angeltype = angel, costnumber = AngelCost(angel) });
            session.Send(GameMessage.GM_ANGLEBLESS_COST_RETURN, reply);
        }

        // The current angel blesses for its gold: angel n puts a mark of colour n + 1 (the first
        // type_wish row of it) on the table, and angel n + 1 (after the last, the first) blesses
        // next. EAngel_TempGridFull: the table is full; EAngel_NeedSilver: too little gold.
        void AngelBless(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_AngelBlessReturn reply = new GM_AngelBlessReturn();
            if (role == null)
                return;
            AngelTable table;
            lock (stateLock)
                table = AngelTableOf(role.id);
            int mark = 0;
            ReadGameData("SELECT id FROM type_wish WHERE wishcolor = $color ORDER BY id LIMIT 1", reader => mark = reader.GetInt32(0), new SqliteParameter("$color", table.angel + 1));
            lock (stateLock)
            {
                if (table.marks.Count >= angelTableSize)
                    reply.result = (int)AngelResult.EAngel_TempGridFull;
                else if (role.money < AngelCost(table.angel))
                    reply.result = (int)AngelResult.EAngel_NeedSilver;
                else
                {
                    role.money -= AngelCost(table.angel);
                    table.marks.Add(mark);
                    table.angel = (table.angel + 1) % angelCount;
                    reply.blesstype = mark;
                }
                reply.angel = table.angel;
            }
            if (reply.result == 0)
                SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_ANGEL_BLESS_RETURN, reply);
        }

        // Marks of the table go to the mark bag; the new grids and the marks' data are told, then
        // the result. EAngel_PosError: no mark there; EAngel_BlessBagFull: the bag is full.
        int PickMarks(Session session, Role role, List<int> positions)
        {
            List<GMObject> changed = new List<GMObject>();
            int result = 0;
            lock (stateLock)
            {
                AngelTable table = AngelTableOf(role.id);
                positions.Sort();
                positions.Reverse();
                foreach (int pos in positions)
                {
                    if (pos < 0 || pos >= table.marks.Count)
                        result = (int)AngelResult.EAngel_PosError;
                    else if (FreeGrid(role, blessBag) >= blessBagGrids)
                        result = (int)AngelResult.EAngel_BlessBagFull;
                    else
                    {
                        changed.Add(BagObject(AddItem(role, table.marks[pos], blessBag, 1)));
                        table.marks.RemoveAt(pos);
                    }
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            SendBlessData(session, role);
            return result;
        }

        void PickMark(Session session, GTNetPacket packet)
        {
            GM_PickBless request = Session.Read<GM_PickBless>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_PickBlessReturn reply = new GM_PickBlessReturn();
            reply.pos = request.pos;
            reply.result = PickMarks(session, role, new List<int> { request.pos });
            lock (stateLock)
                reply.angel = AngelData(AngelTableOf(role.id));
            session.Send(GameMessage.GM_ANGEL_PICKBLESS_RETURN, reply);
        }

        void PickAllMarks(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_PickAllBlessReturn reply = new GM_PickAllBlessReturn();
            lock (stateLock)
                for (int pos = 0; pos < AngelTableOf(role.id).marks.Count; pos++)
                    reply.pos.Add(pos);
            reply.result = PickMarks(session, role, new List<int>(reply.pos));
            lock (stateLock)
                reply.angel = AngelData(AngelTableOf(role.id));
            session.Send(GameMessage.GM_ANGEL_PICKALLBLESS_RETURN, reply);
        }

        // A mark's colour and the experience it gives when eaten (type_wish).
        void MarkRow(int typeId, out int color, out int wishexp)
        {
            int c = 0, e = 0;
            ReadGameData("SELECT wishcolor, wishexp FROM type_wish WHERE id = $id", reader => { c = reader.GetInt32(0); e = reader.GetInt32(1); }, new SqliteParameter("$id", typeId));
            color = c;
            wishexp = e;
        }

        // The experience a colour's mark has in all at a level (type_wishupdateexp); -1 past its
        // last level.
        int MarkTotalExp(int color, int level)
        {
            int total = -1;
            ReadGameData("SELECT totalexp FROM type_wishupdateexp WHERE wishcolor = $color AND wishlevel = $level", reader => total = reader.GetInt32(0), new SqliteParameter("$color", color), new SqliteParameter("$level", level));
            return total;
        }

        // The food mark leaves the bag and gives its type_wish experience (and what it gathered)
        // to the eating mark, which rises a level each time its experience reaches the next
        // level's total in type_wishupdateexp. EAngel_NotExist: no such marks;
        // EAngel_CannotEat: the food is of a higher colour or the same mark; EAngel_BlessLocked:
        // the food is locked.
        void EatMark(Session session, GTNetPacket packet)
        {
            GM_BlessEat request = Session.Read<GM_BlessEat>(packet);
            Role role = SessionRole(session);
            GM_BlessEatReturn reply = new GM_BlessEatReturn();
            Item eater = null, food = null;
            if (role != null)
                lock (stateLock)
                {
                    eater = role.items.Find(item => item.id == request.eatgmid && (item.bag == blessBag || item.bag == blessWornBag));
                    food = role.items.Find(item => item.id == request.foodgmid && item.bag == blessBag);
                }
            int eaterColor = 0, foodColor = 0, foodExp = 0, unused;
            if (eater != null && food != null)
            {
                MarkRow(eater.typeId, out eaterColor, out unused);
                MarkRow(food.typeId, out foodColor, out foodExp);
            }
            GMObject eaten = null;
            if (eater == null || food == null)
                reply.result = (int)AngelResult.EAngel_NotExist;
            else if (food == eater || foodColor > eaterColor)
                reply.result = (int)AngelResult.EAngel_CannotEat;
            else if (MarkStateOf(food.id).locked != 0)
                reply.result = (int)AngelResult.EAngel_BlessLocked;
            else
                lock (stateLock)
            {
                MarkState state = MarkStateOf(eater.id);
                MarkState foodState = MarkStateOf(food.id);
                state.exp += foodExp + System.Math.Max(0, MarkTotalExp(foodColor, foodState.level)) + foodState.exp;
                int next;
                while ((next = MarkTotalExp(eaterColor, state.level + 1)) >= 0 && MarkTotalExp(eaterColor, state.level) + state.exp >= next)
                {
                    state.exp -= next - MarkTotalExp(eaterColor, state.level);
                    state.level++;
                }
                role.items.Remove(food);
                markStates.Remove(food.id);
                eaten = BagObject(food);
                eaten.m_Count = 0;
                reply.dstblessdata = BlessData(eater);
            }
            if (eaten != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, eaten);
            session.Send(GameMessage.GM_BLESS_EAT_RETURN, reply);
        }

        // The mark of the bag goes to the hole asked for; what was worn there takes its grid.
        // EAngel_NotExist: no such mark in the bag; EAngel_InvalidPos: no such open hole.
        void WearMark(Session session, GTNetPacket packet)
        {
            GM_BlessUse request = Session.Read<GM_BlessUse>(packet);
            Role role = SessionRole(session);
            GM_BlessUseReturn reply = new GM_BlessUseReturn();
            List<GMObject> changed = new List<GMObject>();
            int holes = BagGridCount(role, blessWornBag);
            lock (stateLock)
            {
                Item mark = role != null ? role.items.Find(item => item.id == request.gmid && item.bag == blessBag) : null;
                if (mark == null)
                    reply.result = (int)AngelResult.EAngel_NotExist;
                else if (request.pos < 0 || request.pos >= holes)
                    reply.result = (int)AngelResult.EAngel_InvalidPos;
                else
                {
                    Item worn = role.items.Find(item => item.bag == blessWornBag && item.grid == request.pos);
                    GMObject emptied = BagObject(mark);
                    emptied.m_Count = 0;
                    if (worn != null)
                    {
                        worn.bag = mark.bag;
                        worn.grid = mark.grid;
                        changed.Add(BagObject(worn));
                    }
                    else
                        changed.Add(emptied);
                    mark.bag = blessWornBag;
                    mark.grid = request.pos;
                    changed.Add(BagObject(mark));
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_BLESS_USED_RETURN, reply);
        }

        // A mark locked (it cannot be eaten) or unlocked. EAngel_NotExist: the role holds no such
        // mark; EAngel_BlessLocked / EAngel_BlessUnLocked: it is so already.
        void LockMark(Session session, long gmid, bool lockIt, GameMessage command)
        {
            Role role = SessionRole(session);
            int result;
            GM_BlessData data = null;
            lock (stateLock)
            {
                Item mark = role != null ? role.items.Find(item => item.id == gmid && (item.bag == blessBag || item.bag == blessWornBag)) : null;
                if (mark == null)
                    result = (int)AngelResult.EAngel_NotExist;
                else if ((MarkStateOf(gmid).locked != 0) == lockIt)
                    result = lockIt ? (int)AngelResult.EAngel_BlessLocked : (int)AngelResult.EAngel_BlessUnLocked;
                else
                {
                    MarkStateOf(gmid).locked = lockIt ? 1 : 0;
                    data = BlessData(mark);
                    result = 0;
                }
            }
            if (lockIt)
                session.Send(command, new GM_LockBlessReturn { result = result, blessdata = data });
            else
                session.Send(command, new GM_UnLockBlessReturn { result = result, blessdata = data });
        }

        void LockMark(Session session, GTNetPacket packet)
        {
            LockMark(session, Session.Read<GM_LockBless>(packet).gmid, true, GameMessage.GM_LOCK_BLESS_RETURN);
        }

        void UnlockMark(Session session, GTNetPacket packet)
        {
            LockMark(session, Session.Read<GM_UnLockBless>(packet).gmid, false, GameMessage.GM_UNLOCK__BLESS_RETURN);
        }
    }
}
