// Stands in for a copy's battle server dropping runes, and the logic server keeping the runes a role
// picked up (by type, as the client's rune model counts them).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The runes lying in each copy, by drop id: their type (type_runes).
        readonly ConditionalWeakTable<Battle, Dictionary<int, int>> battleRunes = new ConditionalWeakTable<Battle, Dictionary<int, int>>();
        // The runes each role holds, by role id: the count of each type.
        readonly Dictionary<int, Dictionary<int, int>> roleRunes = new Dictionary<int, Dictionary<int, int>>();

        // A plain rule: the first monster of the wave to die drops a rune, type_runes' first row,
        // where the monster stood when the wave came (the client places it at that point of the
        // ground, where the role walks into it).
        void DropRune(Session session, Battle battle, Fighter dead)
        {
            int[] place = Array.Find(copyWave, one => one[0] == battle.copy && one[2] == dead.typeId);
            GM_Runes rune = new GM_Runes();
            ReadGameData("SELECT id FROM type_runes ORDER BY id LIMIT 1", reader => rune.typeId = reader.GetInt32(0));
            lock (stateLock)
            {
                if (dead == battle.role || place == null || rune.typeId == 0 || battle.monsters.FindAll(one => one.hp == 0).Count != 1)
                    return;
                rune.gmid = (int)battle.nextDrop++;
                battleRunes.GetOrCreateValue(battle)[rune.gmid] = rune.typeId;
            }
            rune.posX = place[3];
            rune.posZ = place[4];
            session.Send(GameMessage.GM_NOTIFY_ADD_RUNES, rune);
        }

        // A rune the role walked into: the role holds one more of its type; the client is told the
        // rune is gone from the copy and the role's count of that type (UPDATE_RUNIC_GRID). A rune
        // already taken, or none, is ignored.
        void GetRune(Session session, GTNetPacket packet)
        {
            GM_Runes request = Session.Read<GM_Runes>(packet);
            Battle battle = SessionBattle(session);
            GM_RunicPack runes = new GM_RunicPack();
            GM_RunicGrid grid = new GM_RunicGrid();
            lock (stateLock)
            {
                Dictionary<int, int> lying, held;
                int type, count;
                if (battle == null || !battleRunes.TryGetValue(battle, out lying) || !lying.TryGetValue(request.gmid, out type))
                    return;
                lying.Remove(request.gmid);
                if (!roleRunes.TryGetValue(session.roleId, out held))
                    roleRunes[session.roleId] = held = new Dictionary<int, int>();
                held.TryGetValue(type, out count);
                grid.typeId = type;
                grid.num = held[type] = count + 1;
            }
            runes.roleId = session.roleId;
            runes.runics.Add(grid);
            session.Send(GameMessage.GM_NOTIFY_RUNES_DISAPPEARE, request);
            session.Send(GameMessage.GM_UPDATE_RUNIC_GRID, runes);
        }
    }
}
