/*
 * Connects the friend feature to the game server. It registers one handler for a fixed set of
 * message ids on the Logic client, sends requests for lists and for add, delete and block actions,
 * and turns each reply into FriendManager updates plus view refreshes. On login it asks for the
 * friend list and the blacklist; on logout it clears FriendManager and unregisters the handler.
 * OnRecvMessage dispatches each incoming packet by command id to a Process method. Each Process
 * method deserializes its own protobuf type, stores the result through the shared FriendManager
 * instance, and then calls updateView with named updates or shows a localized prompt.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

public class Friend_Model : BaseModel
{
    /// <summary>
    /// Set by InitNetWorkCommand and overwritten by every request method, since each one fetches
    /// the Logic client again. Unregistering later uses whichever client was stored last.
    /// </summary>
    private FallenTitan.FTGameClient m_Client;

    public Friend_Model() : base(Model_Type.Model_Friend)
    {
    }   

    //service information that need to care about and resister
    static int[] COMMANDS = 
    {
        (int)GameMessage.GM_GS_SEND_FRIEND_DATA_TO_CLIENT,
        (int)GameMessage.GM_GET_PLAYER_ID_BY_NAME_RETURN,
        (int)GameMessage.GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_NEARBY_DATA_TO_CLIENT,
        (int)GameMessage.GM_ADD_FRIEND_REQUEST_RESULT,
        (int)GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_ADD_BLACKLIST_RETURN_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_BLACKLIST_TO_CLIENT,
        (int)GameMessage.GM_FRIEND_ONLINE_TO_CLIENT,
        (int)GameMessage.GM_FRIEND_FB_TO_CLIENT,
        (int)GameMessage.GM_GET_PLAYER_LIST_RETURN,
        (int)GameMessage.GM_ADD_LIST_FRIENDS_RETURN,
        (int)GameMessage.GM_KOREAFRIEND_RETURN,
    };     

    void Start()
    {
        base.Start();
        // InitNetWorkCommand is the only method that registers the handler, and it is called only
        // from here.
        InitNetWorkCommand();
        // Binds the main UI button for the NPG_FRIEND unlock entry to OpenFriendWindow.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FRIEND, OpenFriendWindow);
    }

    public override void OnPlayerLogin()
    {
        // Only the friend list and the blacklist are requested at login; nearby players have a
        // separate request method.
        RequestFriendInfor();     
        RequestBlacklistFriendInfor();   
    }

    public override void OnPlayerLogout()
    {
        // Drops all layers and account tables before unregistering, so no lists from this session
        // carry into the next login.
        FriendManager.GetInstance().ClearAllFriendLayerInfo();
        if ( null != m_Client )
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage );
        }
    }

    /// <summary>
    /// //open scene_friend_ui
    /// </summary>
    public void OpenFriendWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_friend/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowFriend));
    }

    //Register those protocol,that need to response
    //register function relates to the network protocol 
    private void InitNetWorkCommand()
    {         
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            // OnPlayerLogout and OnDestory unregister with this same COMMANDS array and
            // OnRecvMessage delegate.
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);   // commands relate network protocol 
        }
    }

    void OnDestory()
    {
        // Removes the handler from the stored client, if one was ever fetched.
        if ( null != m_Client )
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    private void RequestFriendInfor()
    {
        // Each request method re-fetches the Logic client and sends nothing when it is null.
        // Nothing is retried and no error is reported.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_FRIEND_REQUEST_FROM_CLIENT);       
        }
    }

    private void RequestNearbyFriendInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_NEARBY_REQUEST_FROM_CLIENT);        
        }
    }

    private void RequestBlacklistFriendInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_BLACKLIST_REQUEST_FROM_CLIENT);            
        }
    }

    private void RequestAddFriend(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_Request pdata = new PBMessage.GM_Request();
        // The target id travels in GM_Request.request. The delete-friend request and both
        // blacklist requests use the same wrapper with different command ids.
        pdata.request = player_id;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((Int16)GameMessage.GM_ADD_FRIEND_REQUEST, pdata);                        
        }
    }

    private void RequestResponseAddFriend(PBMessage.GM_ADDFriendPack pdata)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Copies the three answer fields into a new pack instead of sending pdata itself.
        PBMessage.GM_ADDFriendPack addfriendpack = new PBMessage.GM_ADDFriendPack();
        addfriendpack.add_f_playerid = pdata.add_f_playerid;
        addfriendpack.add_f_friendid = pdata.add_f_friendid;
        addfriendpack.add_f_flag = pdata.add_f_flag;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf((Int16)GameMessage.GM_ASK_ADD_FRIEND_REQUEST_ANSWER, addfriendpack);
        }
    }

    private void RequestDeleteFriend(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_Request pdata = new PBMessage.GM_Request();
        pdata.request = player_id;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((Int16)GameMessage.GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT, pdata);            
        }
    }

    //发送加入黑名单请求到服务器
    private void RequestAddBlacklist(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_Request pdata = new PBMessage.GM_Request();
        pdata.request = player_id;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((Int16)GameMessage.GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT, pdata);           
        }
    }

    //发送删除黑名单请求到服务器
    private void RequestDeleteBlacklist(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_Request pdata = new PBMessage.GM_Request();
        pdata.request = player_id;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((Int16)GameMessage.GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT, pdata);           
        }
    }  

    //发送新的加好友请求
    private void RequestAddNewPlayer()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GET_PLAYER_LIST_REQUEST);
        }
    }

    //发送批量加好友请求到服务器
    private void RequestAddPlayerList(PBMessage.GM_AddPlayerList player_list)
    {
        // A null list is not sent.
        if (player_list == null)
        {
            return;
        }

        PBMessage.GM_AddPlayerList pdata = new PBMessage.GM_AddPlayerList();
        pdata = player_list;

        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_AddPlayerList>((int)GameMessage.GM_ADD_LIST_FRIENDS_REQUEST, pdata);
        }
    }

    //发送好友搜索请求信息
    private void RequestSearchPlayerInfo(string playername)
    {
        PBMessage.GM_GetPlayerID recdata = new PBMessage.GM_GetPlayerID();
        recdata.name = playername;

        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            // Replies to name searches arrive as GM_GET_PLAYER_ID_BY_NAME_RETURN and are handled
            // by ProcessSearchPlayerRecv.
            m_Client.SendProtoBuf<PBMessage.GM_GetPlayerID>((int)GameMessage.GM_GET_PLAYER_ID_BY_NAME_REQUEST, recdata);
        }
    }

    //id refers to corresponding service event
    //handle network message
    private void OnRecvMessage(FallenTitan.FTGameClient client, GTNetPacket packet)
    {
        // Commands with no case below fall through the switch with no action;
        // GM_KOREAFRIEND_RETURN is registered in COMMANDS but has no case.
        GameMessage type = (GameMessage)packet.command;
        switch (type)
        {
            //处理好友数据
            case GameMessage.GM_GS_SEND_FRIEND_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.MyFriend);
                break;
            //处理附近玩家数据
            case GameMessage.GM_GS_SEND_NEARBY_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.NearPlayer);               
                break;
            //处理黑名单数据
            case GameMessage.GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.Blacklist);
                break;
            //服务器返回的搜索好友的数据时的处理
            case GameMessage.GM_GET_PLAYER_ID_BY_NAME_RETURN:
                ProcessSearchPlayerRecv(packet);
                break;
            //处理添加好友或黑名单请求返回的结果
            case GameMessage.GM_ADD_FRIEND_REQUEST_RESULT:
                ProcessAddFriendAndBlcaklistResponseResultRecv(packet);
                break;
            //接收到服务器的通知有新好友加入
            case GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT:
                ProcessAddNewFriendRecv(packet);
                break;
            //处理服务器返回的删除好友成功的数据
            case GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT:
                ProcessDeleteFriendRecv(packet);
                break;
            //处理服务器返回的添加黑名单成功的数据
            case GameMessage.GM_GS_SEND_ADD_BLACKLIST_RETURN_TO_CLIENT:
                // Shares the add-friend result handler, so this reply only shows a prompt and
                // refreshes the count. The blacklist itself changes when
                // GM_GS_SEND_BLACKLIST_TO_CLIENT is handled.
                ProcessAddFriendAndBlcaklistResponseResultRecv(packet);
                break;
            //处理服务器返回的删除黑名单成功的数据
            case GameMessage.GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT:
                ProcessDeleteBlacklistRecv(packet);
                break;
            //服务器返回的加黑名单的结果
            case GameMessage.GM_GS_SEND_BLACKLIST_TO_CLIENT:
                ProcessAddBlacklistRecv(packet);
                break;
            //处理接收到的好友上线的通知
            case GameMessage.GM_FRIEND_ONLINE_TO_CLIENT:
                ProcessFriendOnlineStateRecv(packet);
                break;
            //处理接收到的好友进入副本的通知
            case GameMessage.GM_FRIEND_FB_TO_CLIENT:
                ProcessFriendDungeonStateRecv(packet);
                break;
            //供选择的玩家的列表的处理
            case GameMessage.GM_GET_PLAYER_LIST_RETURN:
                ProcessGetAddFriendList(packet);
                break;
            //添加好友返回的结果
            case GameMessage.GM_ADD_LIST_FRIENDS_RETURN:
                ProcessAddFriendResult(packet);
                break;
        }
    }

    //处理后台返回的各个列表的数据
    private void ProcessAllFriendKindListRecv(GTNetPacket packet, Friend_layer layer)
    {
        PBMessage.GM_PlayerFriendPack recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerFriendPack>(packet);
        // A packet whose pack or friends list fails to deserialize is dropped with no view
        // refresh.
        if (recdata != null && recdata.friends != null)
        {
            FriendManager.GetInstance().StoreDataByLayer(recdata, layer);
            //store information to FriendManager in face it is a dictionary,then update to view
            updateView("UpdateDisplayer", null);
            updateView("UpdateFriendList", null);
            updateView("UpdateFriendCount", null);
        }
    }

    //处理搜索好友结果返回时的处理
    private void ProcessSearchPlayerRecv(GTNetPacket packet)
    {
        PBMessage.GM_GetMoreResult rc = FTGameClient.DeserializeProtoBuf<PBMessage.GM_GetMoreResult>(packet);
        if (rc != null)
        {
            //if success,m_result == 0, else m_result equals to the result code
            if(rc.m_result == 0)
            {
                // Successful results are merged with earlier searches instead of replacing them.
                FriendManager.GetInstance().StoreSearchPlayerData(rc.roledata);
                updateView("UpdateDisplayer", null);
            }
            else
            {
                // The failure code becomes part of the localization key; a code of 3, for
                // instance, looks up "friend_search 3".
                string info = Localization.Localize("friend_search " + rc.m_result);
                PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, info);
            }
        }
    }

    private void ProcessAddFriendAndBlcaklistResponseResultRecv(GTNetPacket packet)
    {
        PBMessage.GM_Result recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // The result code selects the tip text, so code 2 gives the key "friend_tip 2". No friend
        // data changes here; only the count view is refreshed.
        string str = Localization.Localize("friend_tip " + recdata.m_Result.ToString());
        PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str);
        updateView("UpdateFriendCount", null);
    }

    //处理欣加好友通知 拉取他的数据保存到列表里面并且更新数量
    private void ProcessAddNewFriendRecv(GTNetPacket packet)
    {
        PBMessage.GM_Friend recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Friend>(packet);
        // Writes the new friend into MyFriend, overwriting any older record with the same id.
        FriendManager.GetInstance().UpdateInfoAfterAddFriend(recdata);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    //展示删除好友成功的数据
    private void ProcessDeleteFriendRecv(GTNetPacket packet)
    {
        PBMessage.GM_DeleteId recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_DeleteId>(packet);
        FriendManager.GetInstance().UpdateInfoAfterDeleteFriend(recdata.deleteid);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    //展示添加到黑名单成功后的数据
    private void ProcessAddBlacklistRecv(GTNetPacket packet)
    {
        PBMessage.GM_Friend recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Friend>(packet);
        // Moves the player out of MyFriend and NearPlayer into Blacklist, which is why the count
        // view is refreshed as well.
        FriendManager.GetInstance().UpdateInfoAfterAddBlacklist(recdata);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    //展示删除黑名单列表成功后的数据
    private void ProcessDeleteBlacklistRecv(GTNetPacket packet)
    {
        PBMessage.GM_DeleteId recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_DeleteId>(packet);
        FriendManager.GetInstance().UpdateInfoAfterDeleteBlacklist(recdata.deleteid);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    //处理好友上线的通知的函数
    private void ProcessFriendOnlineStateRecv(GTNetPacket packet)
    {
        PBMessage.GM_FriendLoginState recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FriendLoginState>(packet);
        FriendManager.GetInstance().UpdateFriendOnlineState(recdata);
        // Only the general display is refreshed, because an online change leaves the friend count
        // as it was.
        updateView("UpdateDisplayer", null);
    }

    //处理好友进入副本的通知的函数
    private void ProcessFriendDungeonStateRecv(GTNetPacket packet)
    {
        PBMessage.GM_FriendFBState recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FriendFBState>(packet);
        FriendManager.GetInstance().UpdateFriendDungeonState(recdata);
        updateView("UpdateDisplayer", null);
    }

    //处理返回的供选择的玩家列表
    private void ProcessGetAddFriendList(GTNetPacket packet)
    {
        PBMessage.GM_PlayerDataList recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerDataList>(packet);
        // The checks run in order. A negative leftFriendCount shows "addfriend_tip 13"; otherwise
        // a non-zero count stores the candidates, which also opens the add-friend window; a count
        // of 0 shows "cannot_addmore_friend". For example, leftFriendCount 4 with count 0 gives
        // the last prompt. The branch tests the count field, not datalist.Count.
        if (recdata.leftFriendCount < 0)
        {
            string str = Localization.Localize("addfriend_tip 13");
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str);
        }
        else if (recdata.count != 0)
        {
            FriendManager.GetInstance().StoreAddPlayerData(recdata, Friend_layer.AddPlayerlist);
        }
        else
        {
            string info = Localization.Localize("cannot_addmore_friend");
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, info);
        }               
    }

    private void ProcessAddFriendResult(GTNetPacket packet)
    {
        PBMessage.GM_Result recdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // Only a result of 0 produces a prompt; any other code shows nothing.
        if (recdata.m_Result == 0)
        {
            string str = Localization.Localize("friend_tip 0");
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str);
        }  
    }

    //邀请组队
    public void SendFriendDataToTeam()
    {
        // GetFriendInfo returns null when MyFriend is missing or empty, so in that case the view
        // receives null rather than an empty dictionary.
        Dictionary<int, FriendData> FriendInfo = FriendManager.GetInstance().GetFriendInfo((int)Friend_layer.MyFriend);
        updateView("UpdateFriendList", FriendInfo);
    }
}
