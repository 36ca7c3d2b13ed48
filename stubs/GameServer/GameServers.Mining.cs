// Stands in for the logic server's mines in the cities: each role has an ore of its own, which the
// others in the scene see too; mined, it goes for all of them and the role's next one appears.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Mine
        {
            public long id;
            public int roleId;
            public int area, sceneId;
            public int x, y;
        }

        readonly List<Mine> mines = new List<Mine>();
        long nextMineId = 1;

        // A role's first move in a scene places its ore three steps north (server y) of where it
        // moved from; each move then tells the roles in the scene of the ores there (the client adds
        // those it has not got).
        void MinesOnMove(Session session, GM_NetRoleAction action)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            lock (stateLock)
                if (!mines.Exists(mine => mine.roleId == role.id && mine.sceneId == action.sceneID))
                    mines.Add(new Mine { id = nextMineId++, roleId = role.id, area = role.area, sceneId = action.sceneID, x = (int)action.posX, y = (int)action.posY + 3 });
            TellMines(session);
        }

        // The ores in the role's scene, to each role there (the role's own with isSelf).
        void TellMines(Session session)
        {
            List<Session> all = InSightOf(session, entry => { });
            all.Add(session);
            foreach (Session one in all)
            {
                GM_AddMine told = new GM_AddMine();
                lock (stateLock)
                {
                    GM_RoleEntryInfo entry;
                    Role to = roles.Find(role => role.id == one.roleId);
                    if (to == null || !inSight.TryGetValue(one, out entry))
                        continue;
                    told.roleId = to.id;
                    foreach (Mine mine in mines.FindAll(mine => mine.sceneId == entry.sceneID && mine.area == to.area))
                        told.mines.Add(new GM_Mine { mineId = mine.id, isSelf = mine.roleId == to.id ? 1 : 0, posX = mine.x, posY = mine.y });
                }
                one.Send(GameMessage.GM_MINE_ADD_NOTIFY, told);
            }
        }

        // A role mines its own ore: a Reinforce Stone into its bag, the ore gone for every role in
        // the scene, and its next ore three steps further north. Another's ore, or one gone, gives nothing.
        void Mining(Session session, GTNetPacket packet)
        {
            GM_RequestMining request = Session.Read<GM_RequestMining>(packet);
            Role role = SessionRole(session);
            Mine mined;
            lock (stateLock)
            {
                mined = mines.Find(mine => mine.id == request.mineId && role != null && mine.roleId == role.id);
                if (mined == null)
                    return;
                mines.Remove(mined);
                mines.Add(new Mine { id = nextMineId++, roleId = mined.roleId, area = mined.area, sceneId = mined.sceneId, x = mined.x, y = mined.y + 3 });
            }
            GiveGoods(session, role, ReinforceStone, 1);
            List<Session> all = InSightOf(session, entry => { });
            all.Add(session);
            PacketServer.SendTo(all, GameMessage.GM_MINE_DISAPEAR_NOTIFY, new GM_MineDisapear { mineId = mined.id });
            TellMines(session);
        }
    }
}
