/*
 * Handles the logic server connection going down and coming back. A disconnect, whether reported
 * by the client or caused by m_heart_timer running out, starts m_timer, shows a wait indicator and
 * asks the logic client to reconnect. A later connect stops both, and on any connect after the
 * first it asks the server to restore the offline session. If m_timer ticks first, a timeout
 * dialog offers a return to login. Heartbeats from FTServerTimer restart m_heart_timer outside
 * scenes whose name contains Login, and restore replies either reload player data or fall back to
 * a stored role id.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

class LogicServerListener : FTGameClient.NetStateListner
{
    /// <summary>
    /// Sets FTServerTimer's heartbeat callback, replacing any callback set there before.
    /// </summary>
    private LogicServerListener(string ip, int port)
    {
	    OnDisconnect += new NetWorkHandFun(OnDisconnectHandle);
	    OnConnect += new NetWorkHandFun(OnConnectHandle);
        update += new NetWorkHandFun(updateHandle);

        m_timer = new Timer(60);

        FTServerTimer.Instance().m_heart_fun =  new onTimeFunction(ReceiveHeartFun);
        m_heart_timer = new Timer(20);      // 暂时修正心跳包阈值
        m_heart_timer.tick += new Timer.EventHandler(HeartOutOfTime);

        m_FirstConnect = true;

        registerServerMessage();
    }
    private static LogicServerListener p_Singleton = null;
    /// <summary>
    /// Returns the existing listener if there is one, ignoring the arguments of later calls.
    /// </summary>
    public static LogicServerListener create(string ip, int port)
    {
        if (p_Singleton != null)
        {
            return p_Singleton;
        }
	    p_Singleton = new LogicServerListener(ip, port);
	    return p_Singleton;
    }

    /// <summary>
    /// Always builds a new listener, makes it the singleton, and adds the given connect and
    /// disconnect handlers.
    /// </summary>
    public static LogicServerListener create(string ip, int port, NetWorkHandFun connect, NetWorkHandFun disconnect)
    {
	    p_Singleton = new LogicServerListener(ip, port);

        p_Singleton.OnDisconnect += disconnect;
        p_Singleton.OnConnect += connect;
        return p_Singleton;
    }

    public static LogicServerListener singleton()
    {
        return p_Singleton;
    }

    private void ReceiveHeartFun()
    {
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        // Login scenes are excluded, so the heartbeat watchdog runs only in other scenes.
        if ((currentScene != null) && (!currentScene.name.Contains("Login")) && (m_heart_timer != null))
	    {
		    m_heart_timer.Restart();
	    }
    }

    private void HeartOutOfTime()
    {
        if (m_heart_timer != null)
        {
            m_heart_timer.Stop();
        }

        Helper.LogError(" listen : heart out of time, the network is broken:" +  m_FirstConnect.ToString());

        // A missed heartbeat is then handled exactly like a dropped connection.
        OnDisconnectHandle();
    }

    public void OnConnectHandle()
    {
        if (m_dialoge != null)
        {
            GTWindowManager.closeWindow(m_dialoge.gameObject);
        }

        Wait.stopWait("Disconnect_logic_server");
        Helper.Log(" listen : on connect success is firest:" + m_FirstConnect.ToString());
        // The first connect is the initial login; later ones are reconnects, which ask the server
        // to restore the offline-hang session.
        if (m_FirstConnect)
        {
            m_FirstConnect = false;
        }
        else
        {
            Helper.Log("send restore pack");
            FTClientManager.GetManager().SendMessageEmpty(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG);
        }

        m_ReconnectCount = 0;
        if (m_timer != null)
        {
            // Removing before adding leaves a single OutOfTimer subscription, and because
            // OutOfTimer unsubscribes itself after firing, this re-arms it.
            m_timer.tick -= OutOfTimer;
            m_timer.tick += OutOfTimer;
            m_timer.ResetTime();

            m_timer.Stop();
        }

        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        if ((currentScene != null) && (!currentScene.name.Contains("Login")) && (m_heart_timer != null))
        {
            m_heart_timer.Restart();
        }
    }

    public void OnDisconnectHandle()
    {
	    // Counts disconnects since the last connect, which resets the count to zero.
	    ++m_ReconnectCount;
        Helper.LogError("logic server OnDisconnect times:" + m_ReconnectCount);

        if (m_timer!=null)
        {
            m_timer.Update();
            m_timer.Start();
        }

        GameApplicationInformation.getInstance().SendEvent((int)ClientOperaType.HANG, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
        reconnect();

        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        if ((currentScene != null) && (!currentScene.name.Contains("Login")) && (m_heart_timer != null))
        {
            m_heart_timer.Update();
        }

        // The wait key matches the stopWait calls in OnConnectHandle and goBackToLoginScene.
        Wait.startWait("Disconnect_logic_server", Localization.Localize("choose area error 1"));

        if (GameApplicationInformation.language() == Language.Koren)
        {
            GTWindowManager.CloseUI("ui_scene_shopmall_ui");
        }
    }

    private void OutOfTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
        }

        GTDialogManager.DialogBox(Localization.Localize("timeoutactive"), goBackToLoginScene);

        // Stays unsubscribed until the next OnConnectHandle adds it back, so the dialog is shown
        // only once until then.
        m_timer.tick -= OutOfTimer;
    }

    protected void reconnect()
    {
        Helper.LogWarning("begin reconect..");
	    FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            if (client.reconnect())
            {
                return;
            }
        }
    }

    protected void loseConnectDialogCallBack(GTDialog dialog,GTDialog.Action action)
    {
	    reconnect();
    }

    protected void goBackToLoginScene(GTDialog dialog, GTDialog.Action action)
    {
        // Kept so that OnConnectHandle can close this dialog if the connection returns.
        m_dialoge = dialog;
        if (action == GTDialog.Action.OK)
	    {
		    GameApplicationInformation.getInstance().Logout();
            Wait.stopWait("Disconnect_logic_server");
	    }
        GameApplicationInformation.getInstance().CloseWebview();
    }

    /// <summary>
    /// Both timers advance only through this per-update call, and the heart timer is again skipped
    /// in Login scenes.
    /// </summary>
    public void updateHandle()
    {
        if (m_timer != null)
        {
            m_timer.Update();
        }

        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        if ((currentScene != null) && (!currentScene.name.Contains("Login")) && (m_heart_timer != null))
        {
            m_heart_timer.Update();
        }
    }

    private void registerServerMessage()
    {
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED, restoreConnectFailed);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK, restoreConnectOk);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_ROLE_HEARTBEAT_MESSAGE, lostConnectHeart);
    }

    void restoreConnectFailed(FTGameClient client, GTNetPacket pack)
    {
        if (PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
        {
            // The stored role id string is parsed as an int and sent again as a login through the
            // login role model.
            int value = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));
            LoginRoleModel roleModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;

            if (roleModel != null)
            {
                Helper.LogError("reconnect failed , will to send login id");
                roleModel.notifyfunction("SendLoginMsg", value);
            }
        }
        else
        {
            Helper.LogError("reconnect failed , will to login scene");
            GTDialogManager.DialogBox(Localization.Localize("timeoutactive"), goBackToLoginScene);
        }
    }

    void lostConnectHeart(FTGameClient client, GTNetPacket pack)
    {
        byte[] data = new byte[1];
        // Answers the server heartbeat with a one-byte payload sent back to the sender's player
        // and server ids.
        client.SendMessage((uint)GameMessage.GM_ROLE_HEARTBEAT_MESSAGE, data, pack.playerId, (uint)pack.serverId);
    }

    void restoreConnectOk(FTGameClient client, GTNetPacket pack)
    {
        Helper.Log("restore connect success");
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        // In city scenes, all characters except the local player and NPCs are destroyed before
        // player data is reloaded.
        if ((mainScene != null) && (mainScene.type == SceneType.ST_City))
        {
            FTCharacterManager.GetManager().foreachCharacter(destoryAllRole, null);
        }

        ModelManager.GetModelManager().OnPlayerLogin();
    }

    void destoryAllRole(Character ch, object obj)
    {
        // The local player and NPCs are kept; every other character passed in is destroyed.
        if (ch == FTPlayerLocal.Instance())
        {
            return;
        }
        if (ch.type == CharacterType.CT_Npc)
        {
            return;
        }
        FTCharacterManager.GetManager().destoryCharacter(ch);
    }

    private Timer m_timer;
    private Timer m_heart_timer;
    private GTDialog m_dialoge;
    private bool m_FirstConnect;

    private int m_ReconnectCount;

}
