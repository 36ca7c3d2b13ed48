/*
 * A model for the boss dungeon screens. Start registers one handler on the logic client for the
 * messages in COMMANDS, and logout removes it. Each reply is deserialised to its message type and
 * handed, by view name, to the views that registered for it. OpenBossFBUI and OpenBossCompute open
 * the start and result windows in the current scene and attach their components in the open
 * callback; the result window also receives the kind stored just before the open.
 */
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// The boss invasion dungeon: opens its start and result windows and hands the server's replies
/// (boss data and rankings, difficulty levels, start, revive, result) to them.
/// </summary>
public class BOSS_FB_Model : BaseModel
{
    /// <summary>
    /// Shared by register and unregister so both cover the same set. The last entry, though named
    /// as a request, is handled here as an incoming message carrying GM_RoleInfomation.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_RETURN_BOSSFIGHT_DATA,
        (int)GameMessage.GM_RETURN_HARDLEVELINFO,
        (int)GameMessage.GM_RETURN_TAKEBOSSFIGHT,
        (int)GameMessage.GM_RETURN_BOSSFIGHT_RELIVE,
        (int)GameMessage.GM_REQUEST_BOSSFIGHT_COMPUTEINFO,
    };

    /// <summary>
    /// The kind the result window opens with (Boss_FBCompute.ComputeKind).
    /// </summary>
    private int m_compute_kind;

    public BOSS_FB_Model() : base(Model_Type.Model_BossFB)
    {
    }

    public override void Start()
    {
        base.Start();
        initNetwork();
    }

    public override void initNetwork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    /// <summary>
    /// A new delegate for the same method and instance compares equal to the one registered in
    /// initNetwork.
    /// </summary>
    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public void OpenBossFBUI()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_bossfb/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsElite), OpenBossFBCallback);
    }

    private void OpenBossFBCallback(GTWindow wind)
    {
        // Skips adding a second Boss_FBStrat when the window already has one.
        if (wind != null && wind.gameObject.GetComponent<Boss_FBStrat>() == null)
        {
            wind.gameObject.AddComponent<Boss_FBStrat>();
        }
    }

    /// <summary>
    /// Opens the result window: 0 when the player fell, 1 on a win, 2 when the dungeon ended.
    /// </summary>
    public void OpenBossCompute(int kind)
    {
        // The callback takes only the window, so the kind reaches it through this field, and the
        // callback reads whichever kind was stored last.
        m_compute_kind = kind;
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_bossfb/compute", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsElite), OpenComputeCallback);
    }

    private void OpenComputeCallback(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        Boss_FBCompute compute = wind.gameObject.GetComponent<Boss_FBCompute>();
        if (compute == null)
        {
            compute = wind.gameObject.AddComponent<Boss_FBCompute>();
        }
        compute.SetParamByKind(m_compute_kind);
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_RETURN_BOSSFIGHT_DATA:
                updateView("BossFBInfoReturn", FTGameClient.DeserializeProtoBuf<GM_BossFightInfoReturn>(packet));
                break;
            case GameMessage.GM_RETURN_HARDLEVELINFO:
                updateView("BossFBHardReturn", FTGameClient.DeserializeProtoBuf<GM_HardLevelInfoReturn>(packet));
                break;
            case GameMessage.GM_RETURN_TAKEBOSSFIGHT:
                updateView("BossFBStartReturn", FTGameClient.DeserializeProtoBuf<GM_BossFightReturn>(packet));
                break;
            case GameMessage.GM_RETURN_BOSSFIGHT_RELIVE:
                updateView("ReliveReturn", FTGameClient.DeserializeProtoBuf<GM_BossFightRelive>(packet));
                break;
            case GameMessage.GM_REQUEST_BOSSFIGHT_COMPUTEINFO:
                // Views must register these names exactly as written here, spelling included.
                updateView("ComputeInfoRteurn", FTGameClient.DeserializeProtoBuf<GM_RoleInfomation>(packet));
                break;
        }
    }
}
