/*
 * Talks to the logic client for the normal instance. It registers OnRecvMessage for the COMMANDS
 * IDs, which routes retry and relive replies to the view through updateView. It also sends finish
 * data, a retry request and a relive request.
 */
using FallenTitan;
using ZalveFen;

public class NormalFb_info_model : BaseModel 
{
    public NormalFb_info_model()
        : base(Model_Type.Model_NormalFb)
    {

    }

    static int[] COMMANDS = 
    { 
        13015,
        3009 
    };

    void Start()
    {
        base.Start();

        // InitNetWorkCommand makes the same RegisterMessageHandler call as the block that follows,
        // so both run when the client exists.
        InitNetWorkCommand();

        FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.RegisterMessageHandler(NormalFb_info_model.COMMANDS, OnRecvMessage);
        }
    }


    /// <summary>
    /// Removes OnRecvMessage from the logic client; nothing happens when the client is absent.
    /// </summary>
    void OnDestory()
    {
        FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.UnRegisterMessageHandler(NormalFb_info_model.COMMANDS, OnRecvMessage);
        }
    }


    void InitNetWorkCommand()
    {
        FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.RegisterMessageHandler(NormalFb_info_model.COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Reached from NormalFb through notifyfunction; only fbid, hurtrank, time, comborank and
    /// beattackrank are copied into a fresh message sent as command 13018.
    /// </summary>
    void SendLimitedDutyInfoMsg(PBMessage.GM_FBFinishResult result)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        PBMessage.GM_FBFinishResult send_data = new PBMessage.GM_FBFinishResult();
        send_data.fbid = result.fbid;
        send_data.hurtrank = result.hurtrank;
        send_data.time = result.time;
        send_data.comborank = result.comborank;
        send_data.beattackrank = result.beattackrank;

        client.SendProtoBuf<PBMessage.GM_FBFinishResult>(13018, send_data);
    }
    //发送重复战斗请求
    void SendRetryFb()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty(13014);
    }

    //请求复活
    void SendRequestRelieve()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

         client.SendMessageEmpty(3008);
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet) 
    {
        // Packet commands matched by neither case are ignored.
        GameMessage msgCode = (GameMessage)packet.command;
        switch (msgCode)
        {
            case GameMessage.GM_RETURN_RETRY: //返回重复战斗请求结果
                ProcessRetry(packet);
                break;

            case GameMessage.GM_RETURN_RELIVE: //返回复活请求结果
                ProcessRelieve(packet);
                break;

        }
    }

    void ProcessRetry(GTNetPacket packet)
    {
        PBMessage.GM_RetryReturn protoData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_RetryReturn>(packet);
        // Only the result field of GM_RetryReturn reaches the view as RetryFbReturn, while
        // processRelive receives the whole GM_ReliveReturn.
        updateView("RetryFbReturn", protoData.result);
    }

    private void ProcessRelieve(GTNetPacket packet)
    {
        PBMessage.GM_ReliveReturn protoData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReliveReturn>(packet);
        updateView("processRelive", protoData);
    }

    public void OpenDeadUI()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // Opens the dead window in the Dialog layer with no load callback.
        GTWindowManager.OpenWindow(s, "ui/scene_team_info/dead", GTWindow.WindowLayer.Dialog, typeof(openLarful), null);
        return;
    }
}
