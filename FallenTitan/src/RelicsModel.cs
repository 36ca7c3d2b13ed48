/*
 * Client-side model for the relics feature. It sends empty-body requests over the logic client for
 * opening, joining, resetting, sweeping and cancelling a sweep, and hands each deserialized reply
 * to the view by naming a view method through updateView. The window opens from a registered
 * button or, when the static flag is set, after a city scene finishes loading. The window-load
 * callback then shows a keyed wait and requests data, and the open reply clears that same wait.
 * Reply handlers are registered in Start through initNetwork and removed on logout.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class RelicsModel : BaseModel
{
    public static int currentFloor;
    public static int floorCount;
    public static string fightDis = string.Empty;

    public RelicsModel()
        : base(Model_Type.Model_Relics)
    {

    }

    /// <summary>
    /// Reply commands handled by OnRecvMessage; each request below (21402 to 21410) has the next
    /// odd number as its reply.
    /// </summary>
    static int[] COMMANDS =
    {
       21403,
       21405,
       21407,
       21409,
       21411
    };

    void Start()
    {
        base.Start();

        // Handlers are registered only if the logic client already exists when Start runs;
        // otherwise no replies reach OnRecvMessage.
        initNetwork();

        // Clicking the relics entry in the main UI opens the window, which in turn starts the data
        // request.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_RELICS, OpenRelicsWindow);

        // m_open_mj is static, so setting it elsewhere asks for the window to open when the next
        // city scene finishes loading.
        m_open_mj = false;
        // Every finished scene load runs CityUIInitedListen, which acts only when the flag is set
        // and the loaded scene is a city.
        ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, CityUIInitedListen);


    }

    // 打开迷宫窗口
    public void OpenRelicsWindow()
    {

    GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		// ShowRelicsWindow runs as the callback once the window has loaded, so the data request is
		// sent only after the window exists to receive it.
		GTWindowManager.OpenWindow(scene,"ui/scene_relics/ui", GTWindow.WindowLayer.SubWindow,  typeof(FTWindowRelics), ShowRelicsWindow);

    }

    /// <summary>
    /// The wait key "relics_send_ms" must match the key that ProcessOpenReturn stops.
    /// </summary>
    void ShowRelicsWindow(GTWindow ui)
    {
        //ui window load complete

        Wait.showLoad("relics_send_ms");
        RequestOpen();
    }


    public override void OnPlayerLogin()
    {
    }

    public override void OnPlayerLogout()
    {
        // After logout no handlers remain; replies arrive again only once initNetwork registers
        // them.
        UnRegisterMsg();
    }

    public override void initNetwork()
    {
        RegisterMsg();
    }

    void OnDestory()
    {
        UnRegisterMsg();
    }

    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The handler list and delegate must be the same ones that UnRegisterMsg passes, so
            // the pair removes exactly what was added.
            client.RegisterMessageHandler(RelicsModel.COMMANDS, OnRecvMessage);
        }
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(RelicsModel.COMMANDS, OnRecvMessage);
        }
    }

    //发送打开信息
    public void RequestOpen()
    {
        // With no logic client, the request is dropped silently and no error reaches the caller.
        FallenTitan.FTGameClient fgc = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (fgc != null)
        {
            fgc.SendMessageEmpty(21402);
        }
    }

    //请求进入副本
    public void RequestJoinRelicsFB()
    {
        FallenTitan.FTGameClient fgc = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (fgc != null)
        {
            fgc.SendMessageEmpty(21404);
        }
    }

    //请求重置副本
    public void RequestReset()
    {
        FallenTitan.FTGameClient fgc = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (fgc != null)
        {
            fgc.SendMessageEmpty(21406);
        }
    }

    //请求扫荡
    public void RequestSweep()
    {
        FallenTitan.FTGameClient fgc = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (fgc != null)
        {
            fgc.SendMessageEmpty(21408);
        }
    }

    //请求取消扫荡
    public void RequestCancelSweep()
    {
        FallenTitan.FTGameClient fgc = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (fgc != null)
        {
            fgc.SendMessageEmpty(21410);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The raw command number is cast to GameMessage so the switch can match reply cases by
        // name.
        GameMessage cmd = (GameMessage)(packet.command);

        // Commands outside the five cases are ignored.
        switch (cmd)
        {
            case GameMessage.GM_RELICS_DATA_RETURN:
                ProcessOpenReturn(packet);
                break;
            case GameMessage.GM_JOIN_RELICS_RETURN:
                ProcessJoinRelicsFBReturn(packet);
                break;
            case GameMessage.GM_RESET_RELICS_RETURN:
                ProcessResetReturn(packet);
                break;
            case GameMessage.GM_SWEEP_RELICS_RETURN:
                ProcessSweepReturn(packet);
                break;
            case GameMessage.GM_CANCEL_SWEEP_RETURN:
                ProcessCancelSweepReturn(packet);
                break;
        }
    }

    void ProcessOpenReturn(GTNetPacket packet)
    {
        // A null result skips both the view update and the wait stop.
        GM_RelicsReturn msg = FTGameClient.DeserializeProtoBuf<GM_RelicsReturn>(packet);
        if (msg != null)
        {
            // The first argument names the view method that receives the message.
            updateView("UpdateOpenResult", msg);
            // The wait is only stopped when the reply deserializes; otherwise it stays until its
            // own timeout.
            Wait.stopWait("relics_send_ms");
        }
    }

    void ProcessJoinRelicsFBReturn(GTNetPacket packet)
    {
        // Join and cancel-sweep replies share the GM_Result type, but each goes to a different
        // view method.
        GM_Result msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (msg != null)
        {
            updateView("UpdateJoinRelicsFBResult", msg);
        }
    }

    void ProcessResetReturn(GTNetPacket packet)
    {
        GM_ResetReturn msg = FTGameClient.DeserializeProtoBuf<GM_ResetReturn>(packet);
        if (msg != null)
        {
            updateView("UpdateResetResult", msg);
        }
    }

    void ProcessSweepReturn(GTNetPacket packet)
    {
        GM_SweepRelicsReturn msg = FTGameClient.DeserializeProtoBuf<GM_SweepRelicsReturn>(packet);
        if (msg != null)
        {
            updateView("UpdateSweepResult", msg);
        }
    }

    void ProcessCancelSweepReturn(GTNetPacket packet)
    {
        GM_Result msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (msg != null)
        {
            updateView("UpdateCancelSweepResult", msg);
        }
    }

    void CityUIInitedListen(EventId eve, EventBase eveData)
    {
        // The flag stays set if the loaded scene is not a city, so the window opens on a later
        // city load instead.
        if (FTSceneManager.GetManager().getMainScene() != null && FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
        {
            if (m_open_mj == true)
            {
                // Cleared before the window opens so it opens only once per request.
                m_open_mj = false;
                OpenRelicsWindow();
            }
        }
    }

    public static bool m_open_mj;
}
