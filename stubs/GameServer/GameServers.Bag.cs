// Stands in for the game's logic server: the bag's requests (tidy) and the unlock list of the main menu's systems.
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The systems (type_systemfunction of the game data) that the role's level has unlocked.
        void UnlockSystems(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_UnlockSystemList reply = new GM_UnlockSystemList();
            using (SqliteConnection connection = new SqliteConnection("Data Source=:memory:"))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(settings.gameSql);
                    command.ExecuteNonQuery();
                    command.CommandText = "select id from type_systemfunction where unlocklevel <= $level";
                    command.Parameters.AddWithValue("$level", role != null ? role.level : 0);
                    using (SqliteDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            reply.enumID.Add(reader.GetInt32(0));
                }
            }
            reply.count = reply.enumID.Count;
            session.Send(GameMessage.GM_UNLOCKSYSTEMLIST_RETURN, reply);
        }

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
                reply.m_Resutl = 1;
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
                    GMObject obj = new GMObject();
                    obj.m_GMID = items[grid].id;
                    obj.m_TypeID = items[grid].typeId;
                    obj.m_PackID = items[grid].bag;
                    obj.m_Grid = grid;
                    obj.m_Count = items[grid].count;
                    grids.m_Grids.Add(obj);
                }
            }
            session.Send(GameMessage.GM_PACK_NOTIFY_ALLGRID, grids);
            session.Send(GameMessage.GM_PACK_TIDY_RETURN, reply);
        }
    }
}
