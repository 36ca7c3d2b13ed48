/*
 * Connects an account model to the logic network client. On start, it registers OnRecvMessage for
 * two command ids and looks up the account manager. On destroy, it unregisters the handler if the
 * client exists. A post-result packet can be deserialized and passed to the account manager. A
 * small class also holds three uint fields.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;


public class account_model : BaseModel
{
    private AccountManager account_manager;

    public account_model(Model_Type modeltype)
        : base(modeltype)
    {

    }
    /// <summary>
    /// The same array is passed to register and unregister, so both calls cover the same two
    /// command ids.
    /// </summary>
    private static int[] COMMANDS =
    {
        100027,
        100028
    };
    private void Start()
    {
        base.Start();
        InitNetWorkCommand();
        account_manager = AccountManager.getintance();
    }

    private void OnDestory()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    private void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
    }

    void OnRecvMessage(FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        // The packet's numeric command is cast to GameMessage so it can be matched against the
        // enum cases.
        GameMessage msg = (GameMessage)(packet.command);
        switch (msg)
        {
            case GameMessage.GM_NOTIFY_RESULT:
                break;
            case GameMessage.GM_NOTIFY_EXTEND_RESULT:
                break;
        }
    }

    void ProcessAccountResult(ZalveFen.GTNetPacket packet)
    {
        GM_PostResult base_info = FTGameClient.DeserializeProtoBuf<GM_PostResult>(packet);
        // account_manager is assigned in Start, so this must run after Start.
        account_manager.InitData(base_info);
    } 
    
    void ProcessAppendResult(ZalveFen.GTNetPacket packet)
    {
    }
};
internal class fbcharpter
{
    public uint charpter;
    public uint fblevel;
    public uint m_PVESceneID;
};
