/*
 * Keeps the player's current scene record and opens the map window when the main UI's map button
 * is clicked. Start registers OnRecvMessage with the logic client for the COMMANDS ids, creates an
 * empty Scene_info and hooks the button. A login-scene return resets the record to the packet's
 * scene id, level 0 and type 0. A dungeon login return only sets the type to 1.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;
public class Scene_info
{
	public int Scene_id;
	public int Scene_level;
	public int scene_type;	//0. center, 1. fb2
}

public class Map_Model :  BaseModel 
{
	private FTGameClient m_Client;
	private Scene_info m_current_scene_info;

	public Map_Model() :base(Model_Type.Model_Map)
	{

	}
    
	/// <summary>
	/// The same array is passed to both RegisterMessageHandler and UnRegisterMessageHandler, so
	/// handled ids are added or removed here in one place.
	/// </summary>
	private static int[] COMMANDS = {
		100010,
		1306,
		12407,
		12409
	};

	new void Start ()
	{
		base.Start ();
		InitNetWorkCommand ();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_MAP, OpenMapWindow);

		m_current_scene_info = new Scene_info ();

	}

	public void  OpenMapWindow()
	{
		GTScene scene = FTCharacterManager.GetManager ().GetScene ();
		
		GTWindowManager.OpenWindow(scene, "ui/scene_map/ui",GTWindow.WindowLayer.SubWindow,typeof(FTWindowMap));	
	}
	private void InitNetWorkCommand()
	{
		this.m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// With no logic client, no handler is registered and the scene record is never updated
		// from the network.
		if (this.m_Client != null)
			this.m_Client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(this.OnRecvMessage));
	}
	private void OnDestory() {
		if (this.m_Client != null)
			this.m_Client.UnRegisterMessageHandler (COMMANDS, new OnRecvMessageDelegate (this.OnRecvMessage));
	}
	
	private void RequestRewardTaskInfor() {
		if (this.m_Client != null) {
			this.m_Client.SendMessageEmpty(12402);
		}    
	}
	/// <summary>
	/// 建立Unity与新服务器之间的通信
	/// </summary>
	/// <param name="client">Client.新服务器</param>
	/// <param name="packet">Packet.数据包</param>
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet) {
		// Commands that match none of the cases below fall through the switch and are ignored.
		GameMessage msg = (GameMessage)packet.command;
		switch(msg){
		case GameMessage.GM_LOGINFB_RETURN:
			Helper.Log("GM_LOGINFB_RETURN");
			// Only the type changes here; Scene_id and Scene_level keep the values from the last
			// scene return.
			m_current_scene_info.scene_type = 1;
			break;
		case GameMessage.GM_LOGIN_SCENE_RETURN:
		{
			Helper.Log ("GM_LOGIN_SCENE_RETURN");
			ProcessCenterSceneInfo (packet);
		}
			break;
		case GameMessage.GM_DELETE_REWARDTASK_RETURN:
			Helper.Log ("GM_DELETE_REWARDTASK_RETURN");
			break;
		case GameMessage.GM_SPEEDUP_REWARDTASK_RETURN:
			Helper.Log ("GM_SPEEDUP_REWARDTASK_RETURN");
			break;
		}
	}

	void ProcessCenterSceneInfo(GTNetPacket packet)
	{
		// Reads the scene id from the protobuf body; level and type are not in this message, so
		// they are reset to 0.
		GM_LoginSceneReturn lg_scene_return = FTGameClient.DeserializeProtoBuf<GM_LoginSceneReturn>(packet);

		m_current_scene_info.Scene_id = lg_scene_return.sceneID;
		m_current_scene_info.Scene_level = 0;
		m_current_scene_info.scene_type = 0;
	}

	void ProcessRoleSceneChange()
	{	
		updateView ("UpdateCurrentMayInfo", m_current_scene_info);
	}

	/// <summary>
	/// Copies the three fields instead of keeping the caller's object, so later changes to
	/// scene_info do not reach this model.
	/// </summary>
	void SetCurrentDungeonInfo(Scene_info scene_info)
	{
		m_current_scene_info.Scene_id = scene_info.Scene_id;
		m_current_scene_info.Scene_level = scene_info.Scene_level;
		m_current_scene_info.scene_type = scene_info.scene_type;
	}
}
