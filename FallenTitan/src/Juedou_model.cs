/*
 * Runs the client side of the mode this model is typed as (Model_JueDou) by exchanging messages
 * with the logic server client. Start binds a main-UI unlock button to GoToJuedou, which sends the
 * join request, and registers OnRecvMessage for the four commands in COMMANDS. OnRecvMessage
 * routes each reply to a handler. The join return stores the remaining time and shows a prompt for
 * error codes. Real-time reports and relive results are passed to the view through updateView. The
 * battle result is cached for GetResult and opens the result window when the current battle is
 * BATTLE_QUNPI.
 */
using System;
using UnityEngine;

using PBMessage;
using FallenTitan;
using ZalveFen;

public class Juedou_model : BaseModel
{
    /// <summary>
    /// Remaining time from the last join return. ProcessJoinJueDou also copies it into
    /// BattleUiDataHolder.severTime, and copylasttime pushes it to the view under the "lasttime"
    /// key.
    /// </summary>
    public UInt32 m_time;
    public delegate void LastTime(UInt32 lasttime);
    public void registerLastTimeDelegate(LastTime del)
    {
    }
    /// <summary>
    /// Last deserialized battle result. It stays null until a GM_NOTIFY_QUNPIBATTLE_RESULT packet
    /// arrives that deserializes to a non-null object.
    /// </summary>
    private GM_QunpiResult m_result;
    #region interface
    public GM_QunpiResult GetResult()
    {
        return m_result;
    }
    #endregion
	
    public Juedou_model()
        : base(Model_Type.Model_JueDou)
    {
    }

    /// <summary>
    /// The same array is passed to both register and unregister, so the set of commands routed to
    /// OnRecvMessage matches on both sides.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_RETURN_JOIN_QUNPI,
        (int)GameMessage.GM_NOTIFY_QUNPIREALTIME_REPORT,
        (int)GameMessage.GM_NOTIFY_QUNPIBATTLE_RESULT,
        (int)GameMessage.GM_RETURN_QUNPI_RELIVE
    };
    #region -------------设置network的响应函数--------------
    private void Start()
    {
        base.Start();
        // Clicking the NPG_COLOSSEUM entry on the main UI sends GM_REQUEST_JOIN_QUNPI through
        // GoToJuedou.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM,GoToJuedou);
        InitNetWorkCommand();
        //接受服务器端数据
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // If the logic client does not exist yet, no handler is registered and replies from the
        // server are not received by this model.
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void OnDestory()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    private void InitNetWorkCommand()
    {
        //接受服务器端数据
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
    #endregion
    #region------------向服务器发送请求--------------
    //打开绝斗地面界面
    public void OpenJuedouUI()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Opens the result window prefab at the SubWindow layer in the scene held by the character
        // manager.
        GTWindowManager.OpenWindow(scene, "ui/scene_juedou/ui", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow));
    }
    //发送绝斗请求
    private void GoToJuedou()
    {
        FTGameClient m_gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_gameClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_JOIN_QUNPI);
    }
    //发送赴战场
    private void SendReportMsg()
    {
        FTGameClient m_gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_gameClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_QUNPI_REPORT);
    }
    private void SendRelieveMsg()
    {
        FTGameClient m_gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_gameClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_QUNPI_RELIVE);

    }
    #endregion
    #region------------接受服务器端数据处理-----------
    /// <summary>
    /// Commands that are not in the switch fall through without any action.
    /// </summary>
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_RETURN_JOIN_QUNPI:
                ProcessJoinJueDou(packet);
                break;
            case GameMessage.GM_NOTIFY_QUNPIREALTIME_REPORT:
                ProcessBattleReport(packet);
                break;
            case GameMessage.GM_NOTIFY_QUNPIBATTLE_RESULT:
                processBattleResult(packet);
                break;

            case GameMessage.GM_RETURN_QUNPI_RELIVE:
                processQunpiRelieve(packet);
                break;
        }
    }

    void ProcessJoinJueDou(GTNetPacket packet)
    {
        GM_JoinQunpi_Return ret = FTGameClient.DeserializeProtoBuf<GM_JoinQunpi_Return>(packet);
        if (ret == null)
            return;
        // Results 0 and 4 show no prompt. Any other code shows the localized text keyed by "juedou
        // join " plus the code; for example, result 2 looks up "juedou join 2". The lasttime value
        // is stored in both cases.
        if (ret.result != 0 && ret.result!=4)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("juedou join " +ret.result));
        }
        m_time = ret.lasttime;
        BattleUiDataHolder.singleton().severTime = (int)m_time;
    }
    void ProcessBattleReport(GTNetPacket packet)
    {
        GM_QunPiBattleReport report = FTGameClient.DeserializeProtoBuf<GM_QunPiBattleReport>(packet);
        if (report == null)
            return;
        updateView("ShowReport", report);
    }
    void copylasttime()
    {
        updateView("lasttime",  m_time );
    }
    void processBattleResult(GTNetPacket packet)
    {
        GM_QunpiResult result = FTGameClient.DeserializeProtoBuf<GM_QunpiResult>(packet);
        if (result != null)
        {
            m_result = result;
            BattleBase baseBattle = BattleBase.singleton();
            // The result is cached whatever the battle state is, but the window opens only when a
            // BattleBase exists and its type is BATTLE_QUNPI.
            if (baseBattle != null && baseBattle.NowType == BATTLETYPE.BATTLE_QUNPI)
            {
                OpenJuedouUI();
            }
        }
    }
    
    void processQunpiRelieve(GTNetPacket packet)
    {
        GM_QunPiRelive report = FTGameClient.DeserializeProtoBuf<GM_QunPiRelive>(packet);
        if (report != null)
        {
            // Result 1 shows the resurrection prompt. Every non-null reply is still forwarded to
            // the view so that the view can react to the other results.
            if (report.result == 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Boss_FB_Resur"), true);
            }
            updateView("RelieveResult", report);
        }

    }
    #endregion
}
