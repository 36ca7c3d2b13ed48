/*
 * Serves as the profile view's model: it listens on the logic client and turns two server replies
 * into view updates. Start registers OnRecvMessage for the command ids in COMMANDS, and OnDestory
 * unregisters the same handler with the same array. OnRecvMessage casts each packet's command to
 * GameMessage and sends the base-info and other-player replies to handlers. Those handlers
 * deserialize the protobuf payload and pass it to updateView under a named key. The request and
 * send methods fetch the logic client again on each call, build a protobuf message from their
 * argument and send it with a fixed command id.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class ViewProfile_Model : BaseModel 
{
    /// <summary>
    /// Overwritten by every request method, so it holds the latest lookup, and OnDestory
    /// unregisters through whichever client that is.
    /// </summary>
    private FTGameClient m_Client;

    public ViewProfile_Model()
        : base(Model_Type.Model_ViewProfile)
    {
    }

    /// <summary>
    /// Registration and unregistration pass this same array, so both act on the same set of command
    /// ids.
    /// </summary>
    static int[] COMMANDS = new int[] { 522, 13556 };

    void Start()
    {
        base.Start();
        InitNetWorkCommand();
    }

    //注册网络命令
    void InitNetWorkCommand()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // When no logic client exists at start, nothing is registered and this model receives none
        // of the COMMANDS replies.
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //注销网络命令
    void OnDestory()
    {
        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //发送购买商品信息
    void RequestBuyOrRepoObject( NpcShop_BuyObjectPack redata)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_NpcShop_BuyObjectPack data = new PBMessage.GM_NpcShop_BuyObjectPack();
        data.typeid = redata.object_id;
        data.objectnum = redata.object_num;
        data.flag = redata.operate_flag;

        if (m_Client != null)
        {
            m_Client.SendProtoBuf(14600, data);
        }
    }

    //发送卖出商品信息
    void RequestSellObject(NpcShop_SellObjectPack redata)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_NpcShop_SellObjectPack data = new PBMessage.GM_NpcShop_SellObjectPack();
        data.packid = redata.pack_id;
        // object_id and object_num are explicitly narrowed to int to fit the protobuf message
        // fields.
        data.typeid = (int)redata.object_id;
        data.objectnum = (int)redata.object_num;
        data.grid = redata.grid_id;

        if (m_Client != null)
        {
            m_Client.SendProtoBuf(14602, data);
        }
    }

    //请求角色详细信息
    void RequestRoleAllInfo(int playerid )
    {
        m_Client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        PBMessage.GM_RoleIdRequest data = new PBMessage.GM_RoleIdRequest();
        data.roleId = playerid;

        // The message is built first, but nothing is sent when there is no client or the id is not
        // positive; for example, playerid 0 sends nothing.
        if (m_Client != null && playerid > 0 )
        {
            m_Client.SendProtoBuf( 520, data );
        }
    }

    //发送对其他玩家请求信息
    void SendRoleAllInfoMsg(int playerid)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_QueryOtherPlayer data = new PBMessage.GM_QueryOtherPlayer();
        data.targetid = playerid;

        // Same guard as RequestRoleAllInfo: only positive ids go out.
        if (m_Client != null && playerid > 0)
        {
            m_Client.SendProtoBuf(13555, data);
        }
    }

    //接收网络消息
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Commands without a matching case fall through the switch and are ignored.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_ROLE_BASEINFO_RETURN:  //获得玩家角色信息
                ProcessRoleBaseInfoRecv(packet);
                break;

            case GameMessage.GM_OTHERPLAYER_RETURN:  //获得玩家详细信息
                ProcessRoleAllInfoRecv(packet);
                break;
        }
    }

    //处理接收玩家的详细信息
    private void ProcessRoleAllInfoRecv(GTNetPacket packet)
    {
        // A null deserialization result produces no view update.
        var msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_OtherPlayerResult>(packet);

        if (msg != null)
        {
            updateView("UpdateAllRoleInfo", msg);
        }
    }

    //处理接收的时装装备信息
    private void ProcessRoleEquipmentRecv(GTNetPacket packet)
    {
        // Reads the shop sell-list message and forwards it under SetShopRepoObjectInfo, dropping
        // messages whose selllist is null.
        var msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NpcShop_SellListAllPack>(packet);
        if (msg != null)
        {
            if (msg.selllist == null)
            {
                return;
            }

            updateView("SetShopRepoObjectInfo", msg);
        }
    }

    //处理接收的时装信息
    private void ProcessRoleFashionRecv(GTNetPacket packet)
    {
        var msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NpcShop_SellListAllPack>(packet);
        if( msg != null )
        {
        }
    }

    //处理接收玩家的角色详细信息
    private void ProcessRoleBaseInfoRecv(GTNetPacket packet)
    {
        var msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CheckRoleInfo>(packet);
        if (msg != null)
        {
            updateView("SetDisplayRolePropertyInfo", msg);
        }
    }

    private void SetPlayerID(int id)
    {
        
    }

    //查看角色信息
    private void ViewPlayerInfo(int playerid)
    {
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        // string.Format has no placeholders here, so the path is used as written; no callback is
        // passed, so ViewProfileManager's stored window is not set by this path.
        GTWindowManager.OpenWindow(currentScene, string.Format("ui/scene_view_profile/ui"), GTWindow.WindowLayer.SubWindow, typeof(FTWindowViewProfile));
    }
}
