// Stands in for the game engine's player: the start program. Arguments: the data folder, and the stand-in servers' settings file.
using System;
using System.Collections.Generic;
using System.Threading;
using GameServer;
using UnityEngine;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: UnityPlayer <data folder> [server settings file]");
                return 1;
            }
            Player.Start(args[0], ServerSettings.Load(args.Length > 1 ? args[1] : "stubs/GameServer/settings.json"));

            // Typed lines arrive on their own thread; between them the frames run in real time.
            Queue<string> lines = new Queue<string>();
            bool inputEnded = false;
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lock (lines) lines.Enqueue(line);
                lock (lines) inputEnded = true;
            }) { IsBackground = true };
            reader.Start();

            while (!FrameLoop.QuitRequested)
            {
                string line = null;
                bool ended;
                lock (lines)
                {
                    if (lines.Count > 0)
                        line = lines.Dequeue();
                    ended = inputEnded && lines.Count == 0 && line == null;
                }
                if (line != null)
                {
                    if (!Player.Command(line, Console.Out))
                        break;
                }
                else if (ended)
                    break;
                else
                    Player.Wait(FrameLoop.FrameTime);
            }
            return 0;
        }
    }
}
