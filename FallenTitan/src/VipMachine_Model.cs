/*
 * Handles the VIP vendor exchange with the logic server. It sends a request to open the vendor or
 * to use it with a multiplier, and passes the replies on to views. Start runs base.Start, then
 * registers one handler for both return commands, and OnRecvMessage dispatches each command to its
 * processor. Open info always goes to the SetVipVendorInfo view. A use result reaches
 * SetVipVendorResult only on codes 0 or 3, while codes 1 and 2 show a localized prompt instead.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class VipMachine_Model:BaseModel
{
	private FTGameClient m_Client;
	
	public VipMachine_Model():base(Model_Type.Model_Vip_Machine)
	{
		
	}
	
	
	private static int[] COMMANDS = new int[]{(int)GameMessage.GM_OPEN_VIPVENDOR_RETURN,
											  (int)GameMessage.GM_USE_VIPVENDOR_RETURN,
											 };
	
	// Use this for initialization
	void Start () 
	{
		base.Start();
		InitNetWorkCommand();
	}
	
	#region Init NetWork Packet
	private void InitNetWorkCommand()
	{
		// The client is kept in a field so the handler can later be unregistered from the same
		// client.
		m_Client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (m_Client != null) 
		{
			m_Client.RegisterMessageHandler(COMMANDS,OnRecvMessage);
		}
	}
	#endregion
	
	#region Release NetWork Packet
	private void OnDestory()
	{
		if(m_Client != null)
		{
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	#endregion
	
	#region request packet
	private void RequestVipVendorInfo()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.SendMessageEmpty((int)GameMessage.GM_OPEN_VIPVENDOR_REQUEST);
		}
	}
	
	private void RequestVipVendorResult(int times)
	{
		// The client is fetched again on each request rather than reusing the one from Start.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		GM_UseVIPVendor request = new GM_UseVIPVendor();
		
		// times is sent as the multiple field of GM_UseVIPVendor.
		request.multiple = times;
		
		if(m_Client != null)
		{
			m_Client.SendProtoBuf(((int)GameMessage.GM_USE_VIPVENDOR_REQUEST),request);
		}
	}
	#endregion
	
	#region Recv Message
	private void OnRecvMessage(FTGameClient client,GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		switch(command)
		{
			case GameMessage.GM_OPEN_VIPVENDOR_RETURN:
			{
				ProcessVipVendorInfoRecv(packet);
				break;
			}
			case GameMessage.GM_USE_VIPVENDOR_RETURN:
			{
				ProcessVipVendorResultRecv(packet);
				break;
			}
		}
	}
	#endregion
	
	#region Process Packet
	private void ProcessVipVendorInfoRecv(GTNetPacket packet)
	{
		// Packets that fail to deserialize are ignored.
		GM_VIPVendorOpen info = FTGameClient.DeserializeProtoBuf<GM_VIPVendorOpen>(packet);
		
		if(info != null)
		{
			updateView("SetVipVendorInfo",info);
		}
	}
	
	private void ProcessVipVendorResultRecv(GTNetPacket packet)
	{
		GM_VIPVendorResult info = FTGameClient.DeserializeProtoBuf<GM_VIPVendorResult>(packet);
		if(info != null)
		{
			//0表示成功，1为已经领取到奖励，2为宝石不足，3为成功通知
			if(info.result == 1)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("vip_machine 3"));
			}
			else if(info.result ==2)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("vip_machine 4"));
			}
			else if(info.result == 0 || info.result == 3)
			{
				// Result codes other than 0 to 3 produce neither a prompt nor a view update.
				updateView("SetVipVendorResult",info);
			}
		}
	}
	#endregion
}
