// Stands in for the logic server's sweep of a copy the role has won: the copy's rewards at once,
// for stamina and a sweep scroll (or diamonds in its place).
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // A sweep takes 10 stamina and a sweep scroll, or 10 diamonds for want of one; a difficulty
        // is swept once the copy has three stars for each difficulty up to it.
        const int sweepStamina = 10;
        const int sweepScroll = 1306530002;
        const int sweepScrollPrice = 10;
        const int PropertyStamina = 9;

        // The sweeps asked for at once, each giving what the copy's wave gives when it is fought:
        // the monsters' exp and gold and the copy's loot for the role's profession. Refused: 1 with
        // too little stamina, 2 with too few diamonds for the scrolls missing, 3 for a copy not won.
        void Sweep(Session session, GTNetPacket packet)
        {
            GM_SweepFBRequest request = Session.Read<GM_SweepFBRequest>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_SweepFBReturn reply = new GM_SweepFBReturn();
            reply.roleid = role.id;
            int levels = 0;
            foreach (int[] one in copyWave)
                if (one[0] == request.fbtypeid && one[1] == request.hardLV)
                    ReadGameData("SELECT level FROM type_monster WHERE id = $id", reader => levels += reader.GetInt32(0), new SqliteParameter("$id", one[2]));
            int loot = 0;
            ReadGameData("SELECT objectid FROM type_copyloot WHERE copyid = $copy AND profession = $profession ORDER BY position LIMIT 1",
                reader => loot = reader.GetInt32(0), new SqliteParameter("$copy", request.fbtypeid), new SqliteParameter("$profession", role.profession));
            string name;
            int price, kind = 0;
            ObjectRow(loot, out name, out price, out kind);
            List<GMObject> changed = new List<GMObject>();
            int runs = Math.Max(1, request.sweepNum);
            lock (stateLock)
            {
                List<Item> scrolls = role.items.FindAll(item => item.typeId == sweepScroll);
                int missing = Math.Max(0, runs - System.Linq.Enumerable.Sum(scrolls, item => item.count));
                if (CopyStars(role, request.fbtypeid) < 3 * (request.hardLV + 1))
                    reply.result = 3;
                else if (role.tiredValue < sweepStamina * runs)
                    reply.result = 1;
                else if (role.gold < sweepScrollPrice * missing)
                    reply.result = 2;
                else
                {
                    role.tiredValue -= sweepStamina * runs;
                    role.gold -= sweepScrollPrice * missing;
                    for (int used = runs - missing; used > 0; used--)
                    {
                        Item scroll = role.items.Find(item => item.typeId == sweepScroll);
                        scroll.count--;
                        if (scroll.count == 0)
                            role.items.Remove(scroll);
                        changed.Add(BagObject(scroll));
                    }
                    reply.getExp = expPerLevel * levels * runs;
                    reply.getGold = goldPerLevel * levels * runs;
                    role.money += reply.getGold;
                    if (loot != 0)
                    {
                        reply.sweepFBDrop.Add(new GM_SweepFBDrop { objectTypeid = loot, num = runs });
                        changed.Add(BagObject(AddItem(role, loot, kind, runs)));
                    }
                }
            }
            if (reply.result == 0)
            {
                GM_Commonint32ChangeNotify stamina = new GM_Commonint32ChangeNotify();
                stamina.property = PropertyStamina;
                stamina.value = role.tiredValue;
                session.Send(GameMessage.GM_NOTIFY_CHANGE_int32, stamina);
                SendChange(session, PropertyGold, role.gold);
                SendChange(session, PropertyMoney, role.money);
                GainExp(session, role, reply.getExp);
                foreach (GMObject one in changed)
                    session.Send(GameMessage.GM_PACK_NOTIFY, one);
            }
            session.Send(GameMessage.GM_SWEEPFBRETURN, reply);
        }
    }
}
