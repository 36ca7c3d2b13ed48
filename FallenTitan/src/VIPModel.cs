/*
 * Loads the player's VIP data from the logic server and opens the VIP window. The constructor
 * registers the reply handler and hooks the VIP button on the main UI. On login an empty request
 * is sent. The reply is deserialized, stored in PlayerVipMessage and announced to views under the
 * names RetrunVip and returnVipLevel. On logout the stored data is cleared and the handler
 * removed, so replies go unhandled until initNetwork is called again.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;
public class VIPModel : BaseModel 
{
	public VIPModel():base(Model_Type.Model_VIP)
	{
		initNetwork();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_VIP, OpenVIPWindow);
	}
	
	/// <summary>
	/// Only the VIP return command is routed to OnRecvMessage, and the same array is used both to
	/// register and to unregister the handler.
	/// </summary>
	private static int[] COMMANDS = new int[]{ (int)GameMessage.GM_REQUEST_PLAYERVIP_RETURN};
	
	public static void OpenVIPWindow()
	{
		GTScene cur_scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(cur_scene, "ui/scene_vip/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowVIP),OpenVIPCallback);
	}
	private static void OpenVIPCallback(GTWindow ui)
	{

	}
	
	public override void initNetwork ()
	{
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		// If no logic client exists yet, nothing is registered and replies will not reach this
		// model.
		if (client != null) {
			client.RegisterMessageHandler(COMMANDS,OnRecvMessage);
		}
	}
	public override void OnPlayerLogin()
	{
		requestPlayerVip();
	}
	public override void OnPlayerLogout()
	{
		PlayerVipMessage.getInterface().Clear();
		FTGameClient client = FTClientManager.GetManager ().GetClient (FTClientManager.ClientId.Logic);
		if (client != null) {
			client.UnRegisterMessageHandler(COMMANDS,OnRecvMessage);
		}
	}
	#region request data
	public void requestPlayerVip()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PLAYERVIP);
		}
	}
	#endregion
	
	public void OnRecvMessage(FTGameClient client,GTNetPacket pack)
	{
		GameMessage msg = (GameMessage)pack.command;
		switch(msg)
		{
			case GameMessage.GM_REQUEST_PLAYERVIP_RETURN :
				RetrunPlayerVip(pack);
			break;
		}
	}
	
	/// <summary>
	/// Drops the packet without notice when it does not deserialize to GM_VIP; otherwise it stores
	/// the data before notifying, so views reading PlayerVipMessage see the new values.
	/// </summary>
	public void RetrunPlayerVip(GTNetPacket pack)
	{
		GM_VIP vip = FTGameClient.DeserializeProtoBuf<GM_VIP>(pack);
		if(null == vip)
		{
			return;
		}
		PlayerVipMessage.getInterface().setPlayerVip(vip);
		updateView("RetrunVip",null);
		updateView("returnVipLevel",null);
	}
}
