// Stands in for the game's servers: starts them from a settings file and runs until the input ends or says "quit".
using System;
using System.IO;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "stubs/GameServer/settings.json";
            GameServers server = new GameServers();
            server.Start(ServerSettings.Load(path));
            Console.WriteLine("servers started; type quit to stop, drop to drop the logic server's connections");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim() == "drop")
                    server.Logic.DropAll();
            }
            if (line == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            server.Stop();
            return 0;
        }
    }
}
