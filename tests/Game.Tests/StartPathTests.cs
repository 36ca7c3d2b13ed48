using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using GameServer;
using UnityEngine;
using UnityPlayer;
using ZalveFen;
using Xunit;

// The start, as the two programs join it: the servers in-process on free ports, the player's first
// scene, then update, login, area, role and city through the client's own classes.
public class StartPathTests
{
    const string Login = "FTSceneManager/FTSceneNewLogin/ui_scene_login_ui_login/Camera/PanelLogin/AnchorCenter/Background/";
    const string Start = "FTSceneManager/FTSceneNewLogin/ui/scene_login/ui_start/Camera/";
    const string CreateRole = "FTSceneManager/FTSceneLoginRole/ui_scene_login_create_role_ui/Camera/";
    public const string CityHead = "FTSceneManager/FTSceneMain/ui/Camera/Panel/LeftTop_AnChor/PlayerHead/";

    // Runs frames until the condition holds; sleeps only while the servers' replies travel.
    public static void RunUntil(Func<bool> condition, string step)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!FrameLoop.RunUntil(condition, FrameLoop.FrameTime))
        {
            Assert.True(watch.ElapsedMilliseconds < 30000, "never arrived: " + step + "\n" + string.Join("\n", Player.Screen()));
            Thread.Sleep(5);
        }
    }

    public static void RunUntilShown(string line)
    {
        RunUntil(() => Player.Screen().Contains(line), line);
    }

    public static void Do(string command)
    {
        StringWriter output = new StringWriter();
        Player.Command(command, output);
        Assert.Equal(string.Empty, output.ToString());
    }

    static string GameSql()
    {
        string folder = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(folder, "001_FallenTitan/data/game.sql")))
            folder = Path.GetDirectoryName(folder);
        return Path.Combine(folder, "001_FallenTitan/data/game.sql");
    }

    // The servers in-process and the player's first scene, up to the login window.
    public static GameServers StartServersAndPlayer()
    {
        ServerSettings settings = new ServerSettings { gameSql = GameSql() };
        settings.areas.Add(new ServerSettings.Area { id = 1, name = "Area 1" });
        GameServers servers = new GameServers();
        servers.Start(settings);
        FrameLoop.Reset();
        Forget("UrlKeeper", "p_Singleton");
        Player.Start(Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N")), settings);

        // The update has fetched the package and unpacked game.db, then the login scene opens.
        RunUntil(() => GTSceneManager.GetManager() != null && GTSceneManager.GetManager().GetCurrentScene() is FTSceneNewLogin
            && GTSceneManager.GetManager().GetCurrentScene().IsLoaded
            && FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Login) != null
            && FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Login).IsConnected(), "the login scene");
        RunUntilShown(Login + "Btn/Button (Login)/Sprite (login_txt_4): sprite 012");
        FrameLoop.Frame(); // the window's Start hooks its buttons
        return servers;
    }

    // A client singleton from an earlier start in this process, which a new process has not made yet.
    static void Forget(string type, string field)
    {
        typeof(GTUpdateManager).Assembly.GetType(type).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    // Login, area and a new role of the second profession, up to the city's head.
    public static void EnterCity(string account, string role)
    {
        Do("type " + Login + "Input/Input (Account) " + account);
        Do("type " + Login + "Input/Input (PasswordFirst) secret");
        Do("click " + Login + "Btn/Button (Login)");
        string area = Start + "PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone/Checkbox_0";
        RunUntilShown(area + "/State: label \"SERVER_STATE_OK\"");

        Do("click " + area);
        FrameLoop.RunFor(1f); // the start button takes no second click within a second of the login scene's start
        Do("click " + Start + "PanelStart/AnchorBottomRight/Background/Btn_Start");
        RunUntilShown(CreateRole + "Panel/Anchor-bottom/Input (Name): input \"\"");

        Do("type " + CreateRole + "Panel/Anchor-bottom/Input (Name) " + role);
        Do("click " + CreateRole + "select_role/select_role_check/Checkbox_1");
        Do("click " + CreateRole + "Panel/Anchor-bottom/Button (Create)");
        RunUntilShown(CityHead + "Level/Label: label \"1\"");
    }

    [Fact]
    public void UpdateLoginAreaRoleAndCityFollowTheServersReplies()
    {
        GameServers servers = StartServersAndPlayer();
        try
        {
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "game.db")));

            // An account name shorter than LoginNormal allows is refused by the client itself.
            Do("type " + Login + "Input/Input (Account) ab");
            Do("type " + Login + "Input/Input (PasswordFirst) secret");
            Do("click " + Login + "Btn/Button (Login)");
            RunUntilShown("FTSceneManager/FTSceneNewLogin/ui_dialog_dialogTipUI/Camera/Panel/Anchor/Label text: label \"account create error 5\"");

            // The city's head shows the new role's profession, level and money as the server gave them.
            EnterCity("hero01", "Aria");
            Assert.Contains(CityHead + "head_btn: sprite profession_2", Player.Screen());
            Assert.Contains(CityHead + "ResUI/Gold/Label: label \"1,000\"", Player.Screen());
            FrameLoop.RunFor(4f); // past the three seconds after the first HP change, which hide only a blood bar
            RunUntilShown("FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_1/name: label \"[00FF00]Aria\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
