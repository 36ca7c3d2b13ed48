// Stands in for the game's logic server: the requests of the map job (the main menu's functions that the role may open, travel to another scene).
using System.IO;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The functions of type_systemfunction (game.sql) that the role's level has unlocked.
        void UnlockSystemList(Session session, GTNetPacket packet)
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
    }
}
