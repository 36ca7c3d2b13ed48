/*
 * A model that caches equipment details by gmid and passes durability replies on to views. Start
 * registers the handler for COMMANDS on the logic client; logout unregisters it and clears the
 * cache, so another role's items do not linger. The request methods send queries to the server.
 * Dressable-data replies are cached through AddEquip before views are told, so a view can call
 * FindInlayInfo at once; durability replies go straight to views without being cached.
 */
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// Details of single pieces of equipment (upgrade, gems, seal, appended attributes) and their
/// durability, asked of the logic server for the equipment windows, and kept by item gmid.
/// </summary>
public class EquipExtras_Model : BaseModel
{
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN,
        (int)GameMessage.GM_SINGLE_DURABILITY_RETURN,
        (int)GameMessage.GM_ALL_EQUIP_DURABILITY_RETURN,
        (int)GameMessage.GM_DURABILITY_SCORE_RETURN,
    };

    /// <summary>
    /// One entry per item gmid; a later reply for the same item replaces the earlier one.
    /// </summary>
    private Dictionary<long, GM_ExDressableData> m_equips = new Dictionary<long, GM_ExDressableData>();

    public EquipExtras_Model() : base(Model_Type.Model_EquipExtras)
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

    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
        m_equips.Clear();
    }

    public void AddEquip(GM_ExDressableData data)
    {
        if (data != null)
        {
            // Null replies are ignored.
            m_equips[data.gmid] = data;
        }
    }

    /// <summary>
    /// The gem type ids in the holes of an item, or null when its details are not known.
    /// </summary>
    public List<int> FindInlayInfo(long gmid)
    {
        GM_ExDressableData data;
        // Null both when the item was never received and when it has no gem info.
        if (m_equips.TryGetValue(gmid, out data) && data.gem != null)
        {
            return data.gem.holeinfo;
        }
        return null;
    }

    public void UpdateInlayInfo(long gmid, GM_ExGemInfo geminfo)
    {
        GM_ExDressableData data;
        // Unknown gmids are ignored rather than added.
        if (m_equips.TryGetValue(gmid, out data))
        {
            data.gem = geminfo;
        }
    }

    /// <summary>
    /// Asks for the details of one item: { owner role id, item gmid, item type id }.
    /// </summary>
    private void RequestEquipExtras(object[] param)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_QueryExDressable request = new GM_QueryExDressable();
            // The casts unbox, so each entry must be boxed as its exact type: an int passed for
            // the gmid throws InvalidCastException.
            request.ownerid = (int)param[0];
            request.gmid = (long)param[1];
            request.type = (int)param[2];
            client.SendProtoBuf<GM_QueryExDressable>((int)GameMessage.GM_QUERY_DRESSABLE_DATA, request);
        }
    }

    private void SendEquipSingleDurable(ForExtraDetails details)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_QueryExDressable request = new GM_QueryExDressable();
            request.ownerid = details.roleid;
            request.gmid = details.gmid;
            request.type = details.typeid;
            // The same query as for the details, sent under the durability command.
            client.SendProtoBuf<GM_QueryExDressable>((int)GameMessage.GM_SINGLE_DURABILITY_REQUEST, request);
        }
    }

    private void RequestAllEquipedDurable()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_RoleIdRequest request = new GM_RoleIdRequest();
            // Always the local player's role.
            request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_ALL_EQUIP_DURABILITY_REQUEST, request);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN:
                {
                    GM_ExDressableData data = FTGameClient.DeserializeProtoBuf<GM_ExDressableData>(packet);
                    AddEquip(data);
                    updateView("GetEquipExtras", data);
                }
                break;
            case GameMessage.GM_SINGLE_DURABILITY_RETURN:
                // Single-item durability and the durability score both arrive as GM_Result but go
                // to different view names.
                updateView("ReceiveDurableForSingle", FTGameClient.DeserializeProtoBuf<GM_Result>(packet));
                break;
            case GameMessage.GM_ALL_EQUIP_DURABILITY_RETURN:
                updateView("ReceiveDurable", FTGameClient.DeserializeProtoBuf<GM_SingleList>(packet));
                break;
            case GameMessage.GM_DURABILITY_SCORE_RETURN:
                updateView("ReceiveEquipDurable", FTGameClient.DeserializeProtoBuf<GM_Result>(packet));
                break;
        }
    }
}
