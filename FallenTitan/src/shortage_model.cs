/*
 * Handles quick-buy traffic for the shortage dialog. GoodsNotEnough calls SendQuickBuyInfoRequest
 * or SendQuikBuyRequest by name, and each sends a GM_QuickBuy_Request carrying the item id.
 * Replies come back in OnRecvMessage, which pushes the returned item to views under
 * "UpdateQuikBuyInfo". The handler is registered in Start and removed in OnDestroy, and each step
 * looks up the logic client again.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class shortage_model : BaseModel
{
	

	public shortage_model() :
		base(Model_Type.Model_shortage)
	{
		
	}

	private static int[]COMMANDS ={
		/* down */
		(int)GameMessage.GM_QUICKBUY_PRICE_RETURN,
		(int)GameMessage.GM_QUICKBUY_RETURN,
	};

	void Start()
	{
		base.Start();

		RegisterMsg();
	}

	void RegisterMsg()
	{
		FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	void UnRegisterMsg()
	{
		FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			// Unregistering passes the same command array and handler that were used when
			// registering.
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	void OnDestroy()
	{
		UnRegisterMsg();
	}


	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage)packet.command;
		if(cmd == GameMessage.GM_QUICKBUY_PRICE_RETURN)
		{
			GM_QuickBuy_Price_Return msg = FTGameClient.DeserializeProtoBuf<GM_QuickBuy_Price_Return>(packet);
			// A price reply is forwarded only when the result is 0. Any other result is dropped
			// without a prompt.
			if (null != msg && msg.result == 0) 
			{
				updateView("UpdateQuikBuyInfo", msg.item);
			}
		}
		else if (cmd == GameMessage.GM_QUICKBUY_RETURN)
		{
			GM_QuickBuy_Return msg = FTGameClient.DeserializeProtoBuf<GM_QuickBuy_Return>(packet);
			if(null != msg)
			{			
				if (msg.result == 0)
				{
					updateView ("UpdateQuikBuyInfo", msg.item);
				}

				// Every non-null purchase reply shows a prompt whose key is built from the result
				// code, for example "quickbuy_result 0".
				string show = Localization.Localize("quickbuy_result " + msg.result.ToString());
				PromptMessage.GetInterface ().notifyOneEvent (show);
			}
		}
	}

	/// <summary>
	/// Sends a price query, which differs from SendQuikBuyRequest only in its command id.
	/// </summary>
	public void SendQuickBuyInfoRequest(int typeid)
	{
		GM_QuickBuy_Request quick = new GM_QuickBuy_Request ();
		quick.objectid = typeid;

		if (null == quick)
		{
			return ;
		}

		FTGameClient _client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if(_client != null)
		{
			_client.SendProtoBuf<GM_QuickBuy_Request>((int)GameMessage.GM_QUICKBUY_PRICE_REQUEST, quick);
		}

	}

	/// <summary>
	/// Sends the actual purchase. On success the updated item comes back through the same view
	/// update as a price query.
	/// </summary>
	public void SendQuikBuyRequest(int typeid)
	{
		GM_QuickBuy_Request quick = new GM_QuickBuy_Request ();
		quick.objectid = typeid;

		if (null == quick)
		{
			return ;
		}
		
		FTGameClient _client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if(_client != null)
		{
			_client.SendProtoBuf<GM_QuickBuy_Request>((int)GameMessage.GM_QUICKBUY_REQUEST, quick);
		}
	}
}
