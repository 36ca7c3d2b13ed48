// Stands in for the game's servers: their settings, read from a JSON file (settings.json next to the program).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
    public class ServerSettings
    {
        public class Area
        {
            public int id { get; set; }
            public string name { get; set; }
        }

        // Every server listens on this loopback address; a port of 0 takes a free one.
        public string host { get; set; } = "127.0.0.1";
        public int resourcePort { get; set; }
        public int loginPort { get; set; }
        public int logicPort { get; set; }
        public int chatPort { get; set; }
        // The duel's (cross-server) battle server, whose address the logic server hands the client.
        public int acrossPort { get; set; }
        // The client version the account server accepts (the engine stand-in's Application.version).
        public string version { get; set; } = "1.0";
        // The resource version that the package URL answer names.
        public int resVer { get; set; } = 1;
        // The SQL text that game.db is built from; a relative path is taken from the settings file's folder.
        public string gameSql { get; set; }
        // The city a role enters at login.
        public int citySceneId { get; set; } = 1;
        // The hour (UTC) the world boss activity opens, for an hour, every day.
        public int worldBossHour { get; set; } = 20;
        // A role's arena challenges each day.
        public int arenaTries { get; set; } = 5;
        // The seconds a role stays online before its online gift is due.
        public int onlineGiftSeconds { get; set; } = 30;
        public List<Area> areas { get; set; } = new List<Area>();

        public class Goods
        {
            public int typeId { get; set; }
            // The bag it goes into (10 equipment, 11 material, 13 consumable, …).
            public int bag { get; set; }
            public int count { get; set; }
            // 1: sealed, to be unsealed for gold before it is worn.
            public int seal { get; set; }
            // An equipment's durability; below 0 (as when left out) its type_equip maxdurability.
            public int durability { get; set; } = -1;
            // A fashion's end of use (seconds since 1970); 0 (as when left out): it has none.
            public int indate { get; set; }
        }

        // What a new role starts with besides its profession's weapon: level, gold, diamonds and goods.
        public int newRoleLevel { get; set; } = 1;
        public long newRoleGold { get; set; } = 1000;
        public long newRoleDiamonds { get; set; } = 1000;
        public List<Goods> newRoleGoods { get; set; } = new List<Goods>
        {
            new Goods { typeId = 1305610001, bag = 13, count = 5 },
            new Goods { typeId = 1305710001, bag = 13, count = 5 },
            new Goods { typeId = 1306970001, bag = 19, count = 20 },
            new Goods { typeId = 1306970002, bag = 19, count = 10 },
            new Goods { typeId = 1100000009, bag = 10, count = 1, seal = 1, durability = 20 },
            new Goods { typeId = 1301110001, bag = 11, count = 5 },
            new Goods { typeId = 1200000001, bag = 12, count = 1 },
            new Goods { typeId = 1200000002, bag = 12, count = 1, indate = 1 },
        };

        public static ServerSettings Load(string path)
        {
            ServerSettings settings = JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(path));
            if (settings.gameSql != null && !Path.IsPathRooted(settings.gameSql))
                settings.gameSql = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), settings.gameSql));
            return settings;
        }
    }
}
