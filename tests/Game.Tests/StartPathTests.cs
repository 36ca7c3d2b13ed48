using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using GameServer;
using Xunit;

// The start, as the two programs join it: the servers in-process on free ports, the player's first
// scene, then update, login, area, role and city through the client's own classes.
public class StartPathTests
{
    public const string Login = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelLogin/AnchorCenter/Background/";
    public const string Start = "FTSceneManager/FTSceneNewLogin/ui/scene_login/ui_start/Camera/";
    const string CreateRole = "FTSceneManager/FTSceneLoginRole/ui_scene_login_create_role_ui/Camera/";
    public const string CityHead = "FTSceneManager/FTSceneMain/ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";

    // Each start plays in a fresh load of the client, the stand-ins and the player, as each run of
    // the program is a process of its own: the client keeps its state in statics. The servers and
    // the libraries stay in the test's own load.
    sealed class ProgramLoad : AssemblyLoadContext
    {
        static readonly string[] Fresh = { "Assembly-CSharp", "UnityEngine", "NGUI", "Plugins", "PBMessage", "PBMessageSerializer", "UnityPlayer" };

        protected override Assembly Load(AssemblyName name)
        {
            return Fresh.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }
    }

    static Type player;
    static Type frameLoop;
    static Assembly client;

    static object Call(Type type, string method, params object[] arguments)
    {
        return type.GetMethod(method, arguments.Select(argument => argument is TextWriter ? typeof(TextWriter) : argument.GetType()).ToArray()).Invoke(null, arguments);
    }

    // A static method of the running program's client (its own load, not the test's).
    public static object ClientCall(string type, string method, params object[] arguments)
    {
        return Call(client.GetType(type), method, arguments);
    }

    // A static method of the running program's engine stand-in.
    public static object EngineCall(string type, string method, params object[] arguments)
    {
        return Call(frameLoop.Assembly.GetType(type), method, arguments);
    }

    // What the player sees, a line an object (see Player.Screen).
    public static List<string> Screen()
    {
        return (List<string>)Call(player, "Screen");
    }

    // Runs frames for that much game time.
    public static void RunFor(float seconds)
    {
        Call(frameLoop, "RunFor", seconds);
    }

    // Runs frames until the condition holds; sleeps only while the servers' replies travel.
    public static void RunUntil(Func<bool> condition, string step)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!(bool)Call(frameLoop, "RunUntil", condition, frameLoop.GetField("FrameTime").GetValue(null)))
        {
            Assert.True(watch.ElapsedMilliseconds < 30000, "never arrived: " + step + "\n" + string.Join("\n", Screen()));
            Thread.Sleep(5);
        }
    }

    public static void RunUntilShown(string line)
    {
        RunUntil(() => Screen().Contains(line), line);
    }

    // Runs frames until nothing of the window (its path's objects) shows any more.
    public static void RunUntilClosed(string window)
    {
        RunUntil(() => !Screen().Exists(line => line.StartsWith(window)), "the window closed: " + window);
    }

    // The servers' log line of a request the steps send: "[logic] request NAME" once a handler has
    // taken it, or the line that leaves it unanswered.
    public static string LoggedRequest(string request, Action steps)
    {
        return ServerLog(request, steps).First(line => line.Contains("request " + request));
    }

    // The servers' log lines from the steps on, once it holds the line of a request they send (see
    // LoggedRequest). (The console's writer locks itself a write.)
    public static List<string> ServerLog(string request, Action steps)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        List<string> lines = null;
        try
        {
            steps();
            RunUntil(() =>
            {
                lock (Console.Out)
                    lines = log.ToString().Split('\n').Select(one => one.TrimEnd()).ToList();
                return lines.Exists(one => one.Contains("request " + request));
            }, "the servers' log of " + request);
        }
        finally
        {
            Console.SetOut(console);
        }
        return lines;
    }

    public static void Do(string command)
    {
        StringWriter output = new StringWriter();
        Call(player, "Command", command, output);
        Assert.Equal(string.Empty, output.ToString());
    }

    // A command the player may refuse (a click on a button not shown yet): whether it was taken.
    public static bool Try(string command)
    {
        StringWriter output = new StringWriter();
        Call(player, "Command", command, output);
        return output.ToString() == string.Empty;
    }

    // A command the player is refused (e.g. a click on a switched-off button): what the player says.
    public static string Refused(string command)
    {
        StringWriter output = new StringWriter();
        Call(player, "Command", command, output);
        Assert.NotEqual(string.Empty, output.ToString());
        return output.ToString();
    }

    static string dataFolder;

    static string GameSql()
    {
        string folder = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(folder, "FallenTitan/data/game.sql")))
            folder = Path.GetDirectoryName(folder);
        return Path.Combine(folder, "FallenTitan/data/game.sql");
    }

    // The servers in-process (with the test's own settings, if it has any) and the player's first
    // scene, up to the login window.
    public static GameServers StartServersAndPlayer(Action<ServerSettings> setting = null, string folder = "start-")
    {
        ServerSettings settings = new ServerSettings { gameSql = GameSql() };
        settings.areas.Add(new ServerSettings.Area { id = 1, name = "Dawn" });
        setting?.Invoke(settings);
        GameServers servers = new GameServers();
        servers.Start(settings);
        otherPlayer = null;
        StartPlayer(servers, folder);
        return servers;
    }

    // A player in a fresh load on the servers, up to the login window.
    static void StartPlayer(GameServers servers, string folder = "start-")
    {
        int logins = servers.Login.SessionCount;
        Assembly program = new ProgramLoad().LoadFromAssemblyName(new AssemblyName("UnityPlayer"));
        player = program.GetType("UnityPlayer.Player");
        frameLoop = AssemblyLoadContext.GetLoadContext(program).LoadFromAssemblyName(new AssemblyName("UnityEngine")).GetType("UnityEngine.FrameLoop");
        client = AssemblyLoadContext.GetLoadContext(program).LoadFromAssemblyName(new AssemblyName("Assembly-CSharp"));
        dataFolder = Path.Combine(Path.GetTempPath(), folder + Guid.NewGuid().ToString("N"));
        Call(player, "Start", dataFolder, servers.Settings);

        // The update has fetched the package and unpacked game.db, the login scene has opened and
        // its connection to the account server is up.
        RunUntilShown(Login + "Btn/Button (Login)/Sprite (login_txt_4): sprite 012");
        RunUntil(() => servers.Login.SessionCount > logins, "the login connection");
        Call(frameLoop, "Frame"); // the window's Start hooks its buttons
    }

    static object[] otherPlayer;

    // A second player on the same servers, in a load of its own as a second run of the program
    // would be; the calls above reach it until SwitchPlayer hands them back to the first. Only the
    // player they reach runs frames: the other waits, its replies queued.
    public static void StartAnotherPlayer(GameServers servers)
    {
        SwitchPlayer();
        StartPlayer(servers);
    }

    public static void SwitchPlayer()
    {
        object[] current = { player, frameLoop, client, dataFolder };
        if (otherPlayer != null)
        {
            player = (Type)otherPlayer[0];
            frameLoop = (Type)otherPlayer[1];
            client = (Assembly)otherPlayer[2];
            dataFolder = (string)otherPlayer[3];
        }
        otherPlayer = current;
    }

    // Login, area and a new role of the second profession, up to the city's head.
    public static void EnterCity(string account, string role)
    {
        Do("type " + Login + "Input/Input (Account) " + account);
        Do("type " + Login + "Input/Input (PasswordFirst) secret");
        Do("click " + Login + "Btn/Button (Login)");
        PlayNewRole(role);
    }

    // After the login: the area at that place of the list, and the start.
    public static void StartInArea(int area)
    {
        string row = Start + "PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone/Checkbox_" + area;
        RunUntilShown(row + "/State: label \"SERVER_STATE_OK\"");
        Do("click " + row);
        RunFor(1f); // the start button takes no second click within a second of the login scene's start
        Do("click " + Start + "PanelStart/AnchorBottomRight/Background/Btn_Start");
    }

    // The system menu, which names the role's area, the settings' log out, confirmed: back to the
    // login window.
    public static void LogOut(string area)
    {
        Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/system");
        RunUntilShown(RankTests.Menu.Replace("center/", "bottom/detail/Label: label \"current server " + area + "\""));
        Do("click " + RankTests.Menu + "Checkbox7");
        RunUntilShown("FTSceneManager/FTSceneMain/ui_scene_system_set/Camera/Panel/bk/title: label \"set title\"");
        Do("click FTSceneManager/FTSceneMain/ui_scene_system_set/Camera/Panel/center/Button (logout)");
        RunUntilShown("FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"are you sure logout\"");
        Do("click FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/btnOK");
    }

    // The log out, and from the login window, which holds the account, into the game again: the
    // account's last role comes into the city.
    public static void LogOutAndIn(string account, string role)
    {
        LogOut("Dawn");
        RunUntilShown(Login + "Input/Input (Account): input \"" + account + "\"");
        Do("click " + Login + "Btn/Button (Login)");
        StartInArea(0);
        RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[00FF00]" + role + "\"");
    }

    // After the login: the area (the first unless named), the start and a new role of the second
    // profession, up to the city.
    public static void PlayNewRole(string role, int area = 0)
    {
        StartInArea(area);
        RunUntilShown(CreateRole + "Panel/Anchor-bottom/Input (Name): input \"\"");

        Do("type " + CreateRole + "Panel/Anchor-bottom/Input (Name) " + role);
        Do("click " + CreateRole + "select_role/select_role_check/Checkbox_1");
        Do("click " + CreateRole + "Panel/Anchor-bottom/Button (Create)");
        RunUntil(() => Screen().Exists(line => line.StartsWith(CityHead + "Level/Label: label ")), "the city's head");
        // The main menu's buttons answer once the server's list of opened functions is in.
        RunUntil(() => (bool)ClientCall("Guide_Model", "SystemIsUnlock", (int)SYSTEM_UNLOCK_LIST.NPG_SKILL, false), "the list of opened functions");
        // The city's main UI shows while the scene still loads; the windows open once the role stands in it.
        RunUntil(() => Screen().Exists(line => line.EndsWith("/name: label \"[00FF00]" + role + "\"")), "the role in the city");
    }

    // The login window's register button opens the register window, whose passwords show stars:
    // passwords that differ are refused by the client; a new name is made on the server and logged
    // in with (the area list shows, the window gone), after which, in the next run, the server
    // refuses the same name again.
    [Fact]
    public void ANewAccountIsRegisteredAndLoggedInWith()
    {
        const string Regist = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_Regist/Camera/PanelRegister/AnchorCenter/Background/";
        const string Dialog = "FTSceneManager/FTSceneNewLogin/ui_dialog_dialogTipUI/Camera/Panel/Anchor/";
        GameServers servers = StartServersAndPlayer();
        try
        {
            Do("click " + Login + "Btn/Button (Register)");
            RunUntilShown(Regist + "RegistUI/Input/Input (Account): input \"\"");
            Do("type " + Regist + "RegistUI/Input/Input (Account) newbie01");
            Do("type " + Regist + "RegistUI/Input/Input (PasswordFirst) secret1");
            Do("type " + Regist + "RegistUI/Input/Input (PasswordConfirm) secret2");
            Assert.Contains(Regist + "RegistUI/Input/Input (PasswordFirst): input \"*******\"", Screen());
            Do("click " + Regist + "RegistUI/Btn/Button (Register)");
            RunUntilShown(Dialog + "Label text: label \"password inconsistent\"");
            Do("click " + Dialog + "btnOK");

            Do("type " + Regist + "RegistUI/Input/Input (PasswordConfirm) secret1");
            Do("click " + Regist + "RegistUI/Btn/Button (Register)");
            RunUntilShown(Start + "PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone/Checkbox_0/State: label \"SERVER_STATE_OK\"");
            RunUntilClosed(Regist);

            StartAnotherPlayer(servers);
            Do("click " + Login + "Btn/Button (Register)");
            RunUntilShown(Regist + "RegistUI/Input/Input (Account): input \"\"");
            Do("type " + Regist + "RegistUI/Input/Input (Account) newbie01");
            Do("type " + Regist + "RegistUI/Input/Input (PasswordFirst) secret1");
            Do("type " + Regist + "RegistUI/Input/Input (PasswordConfirm) secret1");
            Do("click " + Regist + "RegistUI/Btn/Button (Register)");
            RunUntilShown(Dialog + "Label text: label \"account create error 1\"");
            Do("click " + Dialog + "btnOK");
            Do("click " + Regist + "Btn/Button (Cancel)");
            RunUntilClosed(Regist);
        }
        finally
        {
            servers.Stop();
        }
    }

    // A role past its first level meets the game's notice in the city; it closes by its button.
    public static void CloseNotice()
    {
        const string notice = "FTSceneManager/FTSceneMain/ui_scene_system_notice/";
        RunUntil(() => Screen().Exists(line => line.StartsWith(notice)), "the notice");
        Do("click " + notice + "Camera/Panel/bk/close");
        RunUntilClosed(notice);
    }

    // A data folder whose path holds "res" takes the update as any other.
    [Fact]
    public void TheUpdateUnpacksIntoADataFolderNamedWithRes()
    {
        GameServers servers = StartServersAndPlayer(null, "resources-");
        try
        {
            Assert.True(File.Exists(Path.Combine(dataFolder, "persistent", "game.db")));
        }
        finally
        {
            servers.Stop();
        }
    }

    // A server error on the resource zip's first request: the update asks again and the start
    // reaches the login window.
    [Fact]
    public void TheUpdateAsksAgainWhenTheZipRequestFails()
    {
        GameServers servers = new GameServers();
        servers.Resource.ZipErrors = 1;
        servers.Start(new ServerSettings { gameSql = GameSql() });
        try
        {
            StartPlayer(servers);
            Assert.Equal(0, servers.Resource.ZipErrors);
            Assert.True(File.Exists(Path.Combine(dataFolder, "persistent", "game.db")));
        }
        finally
        {
            servers.Stop();
        }
    }

    [Fact]
    public void UpdateLoginAreaRoleAndCityFollowTheServersReplies()
    {
        GameServers servers = StartServersAndPlayer(settings => settings.areas.Add(new ServerSettings.Area { id = 2, name = "Dusk" }));
        try
        {
            Assert.True(File.Exists(Path.Combine(dataFolder, "persistent", "game.db")));

            // An account name shorter than LoginNormal allows is refused by the client itself.
            Do("type " + Login + "Input/Input (Account) ab");
            Do("type " + Login + "Input/Input (PasswordFirst) secret");
            Do("click " + Login + "Btn/Button (Login)");
            RunUntilShown("FTSceneManager/FTSceneNewLogin/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"account create error 5\"");

            // The city's head shows the new role's profession, level and money as the server gave them.
            // Each request on the way in is answered or taken (the last, the activities' gifts, asked
            // on the activities' reply), but the two the README names: the rune set's, asked before a
            // role is chosen, and the top duel's frame.
            List<string> log = ServerLog("GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG", () => EnterCity("hero01", "Aria"));
            Assert.Equal(new[] { "GM_RUNIC_REQUEST", "GM_TOPFIGHT_BACKFRAME_REQUEST" },
                log.Where(line => line.EndsWith("left unanswered")).Select(line => line.Split(' ')[3]).Distinct().OrderBy(name => name));
            Assert.Contains(CityHead + "head_btn: sprite profession_2", Screen());
            Assert.Contains(CityHead + "ResUI/Gold/Label: label \"1,000\"", Screen());
            RunFor(4f); // past the three seconds after the first HP change, which hide only a blood bar
            RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[00FF00]Aria\"");

            // The second area holds none of the first's roles (the start leads to a new role), and
            // the system menu names it; Dawn, chosen again, holds Aria and not Duska.
            LogOut("Dawn");
            RunUntilShown(Login + "Input/Input (Account): input \"hero01\"");
            Do("click " + Login + "Btn/Button (Login)");
            PlayNewRole("Duska", 1);
            LogOut("Dusk");
            RunUntilShown(Login + "Input/Input (Account): input \"hero01\"");
            Do("click " + Login + "Btn/Button (Login)");
            StartInArea(0);
            RunUntilShown(RankTests.Select + "role_list/role_0/Label (name): label \"Aria\"");
            Assert.DoesNotContain(Screen(), line => line.Contains("Duska"));
            RankTests.EnterListedRole(0, "Aria");
        }
        finally
        {
            servers.Stop();
        }
    }
}
