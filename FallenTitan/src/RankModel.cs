/*
 * Opens the rank window when the leaderboard button is clicked and passes rank replies from the
 * logic server on to the view. Start registers one handler for four reply commands, and
 * OnPlayerLogout removes it again. OnRecvMessageUnion reads each reply as its protobuf type and
 * hands it to updateView under a method name. The request senders build messages for the same
 * logic client, and each does nothing when that client is missing.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;
using ProtoBuf;

public class RankModel : BaseModel {
	public RankModel(Model_Type modelid) : base(modelid) {
	}

	/// <summary>
	/// The same array is used for registering and unregistering, so both act on the same handler
	/// set; each entry has its own case in OnRecvMessageUnion.
	/// </summary>
	static int[] COMMANDS_RANK = new int[]{	(int) GameMessage.GM_REQUEST_RANKLIST_RETURN,
											(int) GameMessage.GM_RETURN_GANGRANK,
											(int) GameMessage.GM_MY_GANG_INFO_RETURN,
											(int) GameMessage.GM_EQUIP_FORGERANK_RETURN};

	void Start () {
		base.Start();
		// From here until OnPlayerLogout, replies to the commands above reach OnRecvMessageUnion.
		InitCommand();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD, OpenWindow);
	}

	public override void OnPlayerLogout()
	{

		UnRegisterMsg();
	}

	public void OpenWindow()
	{
		GTScene g_mgrScene = FTCharacterManager.GetManager().GetScene();
		// The window is created on the scene held by the character manager, on the sub-window
		// layer, as an FTWindowNewRank.
		GTWindowManager.OpenWindow(g_mgrScene, "ui/scene_rank/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewRank));

	}

	//初始化处理消息
	private void InitCommand(){
		FTGameClient gameClient = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		if (gameClient != null) 
		{
			gameClient.RegisterMessageHandler(COMMANDS_RANK, OnRecvMessageUnion);
		}

	}

	void UnRegisterMsg()
	{
		
		FTGameClient gameClient = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		if (gameClient != null) 
		{
			gameClient.UnRegisterMessageHandler(COMMANDS_RANK, OnRecvMessageUnion);
		}
	}

	//请求榜信息
	void SendRequestRankInfo(int rankType)
	{
		PBMessage.GM_RequestRank requestRankInfo = new PBMessage.GM_RequestRank();
		requestRankInfo.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
		requestRankInfo.m_RankType = rankType;
		
		FTGameClient gameClient = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		if (gameClient != null) 
		{
			gameClient.SendProtoBuf<GM_RequestRank>( (int)GameMessage.GM_REQUEST_RANKLIST, requestRankInfo);
		}
	}

	void SendRequestUnionInfo()
	{
		FTGameClient gameClient = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		if (gameClient != null) 
		{
			gameClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_GANGRANK);
		}
	}
	
	void SendRequestDuanZaoInfo()
	{

		FTGameClient gameClient = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		if (gameClient != null) 
		{
			gameClient.SendMessageEmpty((int)GameMessage.GM_EQUIP_FORGERANK_REQUEST);
		}
	}






	//接受服务器返回信息
	private void OnRecvMessageUnion(FTGameClient client, GTNetPacket packet)
	{
		
		// A command not in the switch is ignored, and a reply that deserializes to null is dropped
		// without reaching the view.
		GameMessage md = (GameMessage)packet.command;
		switch(md){
		case GameMessage.GM_REQUEST_RANKLIST_RETURN:
		{
			GM_RankListReturn listReturn = FTGameClient.DeserializeProtoBuf<GM_RankListReturn>(packet);
			if(null != listReturn)
			{

				updateView("updateRankInfo", listReturn);
			}
		}
			break;
			
		case GameMessage.GM_RETURN_GANGRANK:
		{
			GM_GangRank listReturn = FTGameClient.DeserializeProtoBuf<GM_GangRank>(packet);
			if(null != listReturn)
			{
				
				updateView("updateUnionRankInfo", listReturn);
			}
		}
			break;
		case GameMessage.GM_MY_GANG_INFO_RETURN:
		{
			GM_MyGang myGangInfo = FTGameClient.DeserializeProtoBuf<GM_MyGang>(packet);
			if(null != myGangInfo)
			{
				// The gang info is kept in m_mygang_info before SendMyUnionInfo passes that stored
				// copy to the view as SetMyUnionInfo.
				m_mygang_info = myGangInfo;
				SendMyUnionInfo();
			}
		}
			break;
		case GameMessage.GM_EQUIP_FORGERANK_RETURN:
		{
			GM_Forge_Rank listReturn = FTGameClient.DeserializeProtoBuf<GM_Forge_Rank>(packet);

			if(null != listReturn)
			{
				updateView("updateForgeRankInfo", listReturn);
			}
		}
			break;
		
		}
	}

	private PBMessage.GM_MyGang m_mygang_info;
	private void SendMyUnionInfo()
	{
		updateView("SetMyUnionInfo", m_mygang_info);
	}
}
