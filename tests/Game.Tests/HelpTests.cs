using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using GameServer;
using UnityEngine;
using UnityPlayer;
using Xunit;

// Help, the activity hall and the growing-up hints, opened from the city's buttons.
public class HelpTests
{
    const string Main = "FTSceneManager/FTSceneMain/";

    // The game as a new process starts it: the client, the stand-ins and these tests loaded afresh,
    // so no static state of an earlier start in this process is seen (xunit's own classes are shared).
    class FreshStart : AssemblyLoadContext
    {
        static readonly string folder = Path.GetDirectoryName(typeof(HelpTests).Assembly.Location);

        protected override Assembly Load(AssemblyName name)
        {
            string file = Path.Combine(folder, name.Name + ".dll");
            return name.Name.StartsWith("xunit") || !File.Exists(file) ? null : LoadFromAssemblyPath(file);
        }

        public static void Run(string test)
        {
            MethodInfo method = new FreshStart().LoadFromAssemblyPath(typeof(HelpTests).Assembly.Location).GetType(nameof(HelpTests)).GetMethod(test, BindingFlags.NonPublic | BindingFlags.Static);
            try { method.Invoke(null, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    [Fact]
    public void HelpButtonShowsTheTopicsTextFromTheGameData() { FreshStart.Run(nameof(HelpButton)); }

    static void HelpButton()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("helper01", "Hela");
            StartPathTests.Do("click " + StartPathTests.CityHead + "Vip");
            StartPathTests.RunUntil(() => Player.Find(Main + "ui_scene_vip_ui/Camera/Panel/help") != null, "the VIP window");
            FrameLoop.Frame(); // the window's Start hooks its buttons
            StartPathTests.Do("click " + Main + "ui_scene_vip_ui/Camera/Panel/help");
            // The VIP topic's row of type_systemremark, its "\t" shown as spaces.
            StartPathTests.RunUntilShown(Main + "ui_scene_help_ui/Camera/Panel/Anchor/Panel/Label: label \"VIP      Top up diamonds to raise your VIP level and open more privileges.\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void ActivityHallShowsItsUnlockedEntriesAndClosesOnTheOneChosen() { FreshStart.Run(nameof(ActivityHall)); }

    static void ActivityHall()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("hall01", "Halla");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightTop_AnChor/Grid/2_template");
            string relics = Main + "ui_scene_main_Campaign/Camera/Panel/Table/btn_4";
            StartPathTests.RunUntil(() => Player.Find(relics + "/lockUI") != null, "the activity hall");
            FrameLoop.Frame(); // the window's Start listens for a chosen entry
            // The server has unlocked the relics: its entry shows no lock.
            Assert.False(Player.Find(relics + "/lockUI").activeSelf);

            StartPathTests.Do("click " + relics);
            StartPathTests.RunUntil(() => Player.Find(Main + "ui_scene_relics_ui") != null && Player.Find(Main + "ui_scene_main_Campaign") == null, "the relics window instead of the hall");
        }
        finally
        {
            servers.Stop();
        }
    }
}
