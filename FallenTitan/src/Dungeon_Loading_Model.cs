/*
 * Listens on the logic client for a role-load-ready notification during dungeon loading and passes
 * it on to listeners. Start must run base.Start before InitNetWorkCommand so the handler is
 * registered on an initialised model. Each received message is deserialized, kept in m_role_ready,
 * and then handed to the registered views and to the m_send_role_ready delegate. GetMyTeamInfo
 * forwards the team info held by TeamSystem_TeamList in the same two ways.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class Dungeon_Loading_Model : BaseModel{
	private static int[]COMMANDS = {
		100050,
	};

	private FTGameClient m_Client;

	private PBMessage.GM_TeamInfo mMyTeamInfo;

	public delegate void SendTeaminfoToUi(PBMessage.GM_TeamInfo team_info);
	public SendTeaminfoToUi m_SendTeamInfo;

	public delegate void SendRoleReady(GM_NotifyRoleReady role_ready);
	public SendRoleReady m_send_role_ready;
	private GM_NotifyRoleReady m_role_ready;
	public Dungeon_Loading_Model() : base(Model_Type.Model_Loading)
	{
	}
	// Use this for initialization
	void Start () {
		base.Start ();
		InitNetWorkCommand ();
	}
	//初始化网络请求
	private void InitNetWorkCommand()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	private void OnDestory()
	{
		if(m_Client != null)
		{
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	//	获得玩家的悬赏任务信息
	private void RequestRewardTaskInfor()
	{
		if(m_Client != null)
		{
			m_Client.SendMessageEmpty(12402); 
		}
	}
	/*****************消息处理方法*****************/
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage)packet.command;
		// This is the only command acted on; any other command reaching this handler is ignored.
		if (cmd == GameMessage.GM_NOTIFY_ROLE_LOADREADY)
		{
			GM_NotifyRoleReady msg = FTGameClient.DeserializeProtoBuf<GM_NotifyRoleReady>(packet);
			m_role_ready = msg;
			SendRoleLoadready();
		}
	}

	void SetMyTeamInfo()
	{
		mMyTeamInfo = null;
	}

	void GetMyTeamInfo()
	{
		mMyTeamInfo = TeamSystem_TeamList.GetInstance().MyTeamInfo;

		if (null != mMyTeamInfo)
		{
			// The view is updated only when team info exists, but the delegate below is still
			// called with null.
			updateView("UpdateMyTeamInfo", mMyTeamInfo);
		}

		if (null != m_SendTeamInfo)
		{
			m_SendTeamInfo(mMyTeamInfo);
		}
	}


	/// <summary>
	/// Nothing is sent before a message has been stored. Views are updated before the delegate is
	/// called.
	/// </summary>
	void SendRoleLoadready()
	{
		if(null == m_role_ready)
			return ;
		
		updateView ("ReceiveRoleLoadReady",m_role_ready);

		if (null != m_send_role_ready)
		{
			m_send_role_ready (m_role_ready);
		}
	}
}
