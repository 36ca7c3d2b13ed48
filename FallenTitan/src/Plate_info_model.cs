/*
 * Network model for the card-switch step of a dungeon. Start registers OnRecvMessage with the
 * Logic client for the commands in COMMANDS, and OnDestory removes the same handler.
 * SendSwitchCard and SendAutoPlate send requests tagged with m_fbid. Incoming switch broadcasts
 * and switch results are decoded and passed to the views: broadcasts as "ToNotifySwitchCard" with
 * the whole message, results as "SwitchCard" with only the result code.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class Plate_info_model:BaseModel
{
    /// <summary>
    /// Used for both registering and unregistering, so the two always cover the same commands.
    /// </summary>
    static int[] COMMANDS = new int[]{
		5301,
        (int)GameMessage.GM_FB_BROADCAST_SWITCHCARD,
        (int)GameMessage.GM_FB_RETURN_SWITCHCARD,
	};
	
    /// <summary>
    /// Dungeon id copied into every request; it stays 0 until a caller sets it.
    /// </summary>
    public uint m_fbid = 0;

    public Plate_info_model(Model_Type modeltype)
        :
        base(modeltype)
	{
		
	}

    void Start()
	{
        
		// The base model setup runs before the handlers are registered.
		base.Start ();
        
		InitNetWorkCommand ();
	}
    
    void OnDestory()
    {
        
        FTGameClient _client = (FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic));
		if (_client != null)
        {
			// Removes only the handler paired with this model's own method.
			_client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

    }
     

    private void InitNetWorkCommand()
	{	
      
        // Assumes the Logic client exists at Start; unlike OnDestory, there is no null check here.
        FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic).RegisterMessageHandler(COMMANDS, OnRecvMessage);
		 
	}

    //send to server whichcard
    void SendSwitchCard(uint whichcard)
    {
      GM_RequestSwitchCard card = new GM_RequestSwitchCard();
      card.fbid = m_fbid;
      // The chosen card index from the caller is sent unchanged; the server reply comes back
      // through ProcessRequestSwitchCard.
      card.whichcard = whichcard;
      FTGameClient _client = (FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic));
      _client.SendProtoBuf<GM_RequestSwitchCard>((uint)GameMessage.GM_FB_REQUEST_SWITCHCARD, card);
    }

    void SendAutoPlate()
    {
        GM_RequestStartSwitchCard card = new GM_RequestStartSwitchCard();
        card.fbid = m_fbid;
        FTGameClient _client = (FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic));
        _client.SendProtoBuf<GM_RequestStartSwitchCard>((uint)GameMessage.GM_FB_REQUEST_START_SWITCHCARD, card);
    }


    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
		// Command ids not listed in the switch are logged and then dropped.
		GameMessage message = (GameMessage) packet.command;
        Debug.Log(message + "platemsg");
		switch (message)
        {
        //deal with broadcast	
        case GameMessage.GM_FB_BROADCAST_SWITCHCARD:
            ProcessBroadcastCard(packet);
            break;
        //deal with switch return info
        case GameMessage.GM_FB_RETURN_SWITCHCARD:
			ProcessRequestSwitchCard(packet);
            break;
        
        }
        
	
	}

    void ProcessBroadcastCard(GTNetPacket packet)
    {
        PBMessage.GM_NotifyCardSwitch broadcast = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyCardSwitch>(packet);  
        // A packet that fails to decode is dropped and the views are not notified.
        if( null == broadcast )
        {
            return ;
        }
        Debug.Log(broadcast.roleID + "roleid" + broadcast.name + "name" + broadcast.goldget + "goldget" + broadcast.whichcard + "whichcard");
        // Views get the full broadcast, including role id, name, gold won and card index.
        updateView("ToNotifySwitchCard", broadcast);
    }


	void ProcessRequestSwitchCard(GTNetPacket packet)
	{
        PBMessage.GM_SwitchCardResult result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SwitchCardResult>(packet);  
        if( null == result )
        {
            return ;
        }
        
		// Only the numeric result is forwarded, not the whole message.
		updateView("SwitchCard",result.result);
        
		
	}


    

    

    
}
