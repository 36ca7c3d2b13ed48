using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// The advance (rise) system of the local role: its advance level, the title it gives, and the
/// demands of the next level, which AdvanceManager turns into the red mark of NPG_RISE. The state
/// is asked of the logic server with the title request; the reply holds the level and the demands
/// of every level.
/// </summary>
public class AdvanceModel : BaseModel
{
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_TITLE_RETURN,
    };

    /// <summary>
    /// The advance level of the local role, 0 before the first reply.
    /// </summary>
    public static int curLevel;

    public AdvanceModel() : base(Model_Type.Model_Advance)
    {
    }

    public override void initNetwork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogin()
    {
        initNetwork();
    }

    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
        curLevel = 0;
    }

    public void SendRiseStateMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_RoleIdRequest request = new GM_RoleIdRequest();
            request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_TITLE_REQUEST, request);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GM_AllRiseData data = FTGameClient.DeserializeProtoBuf<GM_AllRiseData>(packet);
        if (data == null)
        {
            return;
        }
        curLevel = data.riseLv;
        // The demands of the level to reach next decide the red mark.
        GM_RiseData next = data.datas.Find(one => one.riseLevel == curLevel + 1);
        if (next != null)
        {
            AdvanceManager.GetInstance().UpdateCorMark(next.datas);
        }
    }
}
