/*
 * Connects the logic network client to Information_Source_Manager. One handler is registered for
 * the COMMANDS list. The incoming command is cast to GameMessage, and each handled case
 * deserializes the protobuf packet. Handlers for system messages, guild invites, friend requests
 * and team invites store the result in the manager and then refresh the view's
 * "UpdateInformationList". On login, requests are sent to fetch pending friend and guild data. On
 * logout, all stored notices are cleared.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class Information_Source_Model : BaseModel
{
	/// <summary>
	/// The same array is used for registering and unregistering, so the two calls cover exactly the
	/// same commands.
	/// </summary>
	private static int[] COMMANDS =
	{
		11426,
		2019, 
		2021,
		2006,
		11411,
		13100,
		13101,
		10984,
		13904,
		13903
	};
	private FTGameClient m_Client;
	
	public Information_Source_Model():base(Model_Type.Model_Information_Source)
	{
		
	}
	
	// Use this for initialization
	private void Start () 
	{
		base.Start();

        InitNetWorkCommand();
	}
	
    /// <summary>
    /// Registration is skipped when the logic client is not available yet, and no later retry
    /// happens here. OnDestory unregisters only if m_Client was set.
    /// </summary>
    private void InitNetWorkCommand()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
	}

    public override void OnPlayerLogout()
    {
        Information_Source_Manager.GetInstance().ClearAllInformation();
    }

    private void OnDestory()
    {
        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Sends two fetch requests, one for pending friend requests and replies and one for guild
    /// invites for the local role id.
    /// </summary>
    public override void OnPlayerLogin()
    {
        RequestAllAddedFriendAndReplyInfor();
        RequestAllAddedUnion();
    }
	
	private void RequestAllAddedFriendAndReplyInfor()
	{
		// Each request method fetches the logic client again and overwrites m_Client. A missing
		// client means the message is silently not sent.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (m_Client != null)
		{
			m_Client.SendMessageEmpty(11427);
		}
	}
	
	private void RequestAllAddedUnion()
	{
		GM_RoleIdRequest union = new GM_RoleIdRequest();
		
		union.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (m_Client != null)
		{
			m_Client.SendProtoBuf(10983,union);
		}
	}

	/// <summary>
	/// Sends the invite's player id, guild gmid and refuse flag back to the server.
	/// </summary>
	private void RequestRefuseUnionInvite(RequestUnionData data)
	{
		GM_refuseRequest r = new GM_refuseRequest();
		r.roleId = data.playerid;
		r.gangGmid = data.gangGmid;
		r.flag = data.refuseflag;
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (m_Client != null)
		{
            
			m_Client.SendProtoBuf(10985,r);
		}
	}

	private void RequestRemoveSysteminfo(long id)
	{
		GM_RemoveMessage remove = new GM_RemoveMessage();
		remove.id = id;
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (m_Client != null)
		{
			m_Client.SendProtoBuf(13905,remove);
		}
	}
	
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// Commands that are registered but have no case here fall through and are ignored.
		switch ((GameMessage)packet.command)
		{
            case GameMessage.GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER:
                ProcessInviteAddFriendRecv(packet);
                break;
            case GameMessage.GM_GS_SEND_ADD_FRIEND_NOTIFY:
                ProcessAddFriendFinalResultRecv(packet);
                break;
            //team
            case GameMessage.GM_NOTIFYINVIDE_JOIN:
                ProcessInviteTeamRecv(packet);
                break;
            case GameMessage.GM_RETURN_JOINROOM:
                ProcessJoinRoomRecv(packet);
                break;
            case GameMessage.GM_JOINTEAM_RETURN:
                ProcessJoinTeamRecv(packet);
                break;
            //Union
            case GameMessage.GM_INVITE_ME_JOIN_GANG_RETURN:
                ProcessInviteMeInUnionRecv(packet);
                break;
			case GameMessage.GM_SEND_ALL_MESSAGE:
                ProcessSystemAllInfoRecv(packet);
				break;
			case GameMessage.GM_SEND_NEW_MESSAGE:
				ProcessSystemNewInfoRecv(packet);
				break;
		}
	}

	private void ProcessSystemAllInfoRecv(GTNetPacket packet)
	{
		SM_MessageSourceAllRecord systeminfo = FTGameClient.DeserializeProtoBuf<SM_MessageSourceAllRecord>(packet);
		
		// An empty or invalid batch returns before StoreSystemAllData, so the existing system list
		// and view are left as they were.
		if(systeminfo == null || systeminfo.record_count <= 0)
		{
			return;
		}
		
		Information_Source_Manager.GetInstance().StoreSystemAllData(systeminfo.record);
		updateView("UpdateInformationList", null);
	}

	private void ProcessSystemNewInfoRecv(GTNetPacket packet)
	{
		GM_NewMessage systeminfo = FTGameClient.DeserializeProtoBuf<GM_NewMessage>(packet);
		
		if(systeminfo == null)
		{
			return;
		}
		
		Information_Source_Manager.GetInstance().StoreSystemNewdata(systeminfo);
		updateView("UpdateInformationList", null);
	}
	
	private void ProcessInviteMeInUnionRecv(GTNetPacket packet)
	{
        GM_AllInviteData data = FTGameClient.DeserializeProtoBuf<GM_AllInviteData>(packet);
		
		if (data == null)
		{
			return;
		}
		
		Information_Source_Manager.GetInstance().StoreUnionInviteData(data);
		
		updateView("UpdateInformationList", null);
	}

	private void ProcessInviteAddFriendRecv(GTNetPacket packet)
	{
		GM_ADDFriendPack pdata = FTGameClient.DeserializeProtoBuf<GM_ADDFriendPack>(packet);

		if(pdata == null)
		{
			return;
		}
		
		Information_Source_Manager.GetInstance().StoreFriendData(pdata);
		
		updateView("UpdateInformationList", null);
	}

	private void ProcessAddFriendFinalResultRecv(GTNetPacket packet)
	{
		GM_ADDFriendPack pdata = FTGameClient.DeserializeProtoBuf<GM_ADDFriendPack>(packet);
		// A flag of 1 selects the "addfriend_tip 11" text, and any other value selects
		// "addfriend_tip 12". In both cases the sender's name is put before the text and shown as
		// a prompt. Nothing is stored in the manager here.
		if(pdata.add_f_flag == 1)
		{
			string tip = pdata.add_f_name + Localization.Localize("addfriend_tip 11");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,tip);
		}
		else
		{
			string tip = pdata.add_f_name + Localization.Localize("addfriend_tip 12");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,tip);
		}
	}

	private void ProcessInviteTeamRecv(GTNetPacket packet)
	{
		GM_NotifyPlayerJoin pdata = FTGameClient.DeserializeProtoBuf<GM_NotifyPlayerJoin>(packet);
		
		if(pdata == null)
		{
			return;
		}

		// The packet fields are explicitly cast to int to fit RequestTeamData. The manager then
		// drops the invite if this roleID already has one stored.
		RequestTeamData p = new RequestTeamData();
		p.playerid = (int)pdata.roleID;
		p.team_id = (int)pdata.teamID;
		p.name = pdata.name;
		p.level = (int)pdata.level;
		p.chapterID = (int)pdata.chapterID;

		Information_Source_Manager.GetInstance().StoreTeamData(p);

		updateView("UpdateInformationList", null);
	}
	
	private void ProcessJoinRoomRecv(GTNetPacket packet)
	{
		GM_TeamResult pdata = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
		
		if(pdata != null)
		{
		}
	}

	private void ProcessJoinTeamRecv(GTNetPacket packet)
	{
		GM_TeamResult pdata = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
		if(pdata != null)
		{
		}
	}

    /// <summary>
    /// The window passed in is not used. This opens the bag UI in the character manager's scene as
    /// a regular Window layer, and OpenBagWindowCallBack does nothing with the result.
    /// </summary>
    private void OpenWindowCallBack(GTWindow window)
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_role_info/bagui",
		                           GTWindow.WindowLayer.Window, typeof(FTwindowforopen),OpenBagWindowCallBack);
	}
	
	private void OpenBagWindowCallBack(GTWindow window)
	{
	}
		
}
