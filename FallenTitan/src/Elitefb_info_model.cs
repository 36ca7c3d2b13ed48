/// <summary>
/// 精英副本
/// </summary>
public class Elitefb_info_model : BaseModel{
	public static int FBId;
	bool IfOpen = false;
	int last_fbid = 0;
	public Elitefb_info_model():base(Model_Type.Model_Elitefb)
	{}
	/// <summary>
	/// Message ids that OnRecvMessage is registered for on the Logic client. Registration and
	/// unregistration both use this same array.
	/// </summary>
	static int[] COMMANDS = new int[] {
		15503,
		15510,
	};
	void Start() {
	base.Start ();
		InitNetWorkCommand ();
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	/// <summary>
	/// Removes OnRecvMessage for COMMANDS from the Logic client, if one exists.
	/// </summary>
	void OnDestory() {
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	private void InitNetWorkCommand()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	void Update()
	{
		
	}
	public override void OnPlayerLogin()
	{
	}
	
	void SendForEliteFblist()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		client.SendMessageEmpty(15502);
	}
	
	void RequestReset()//请求副本刷新
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.SendMessageEmpty(15509);
		}
	}
	
	/// <summary>
	/// EliteFb.BattleResult passes this name with an EliteId to notifyfunction. The stored values
	/// stay until the next such call and are read through GetIfOpen and GetLastId.
	/// </summary>
	void SendIfOpen(EliteId id)
	{
		IfOpen = id.if_open;
		last_fbid = id.m_fbtypeid;
	}
	
	public bool GetIfOpen
	{
		get{return IfOpen;}
	}
	public int GetLastId
	{
		get{return last_fbid;}
	}
	
	private void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		Helper.Log(command);
		// Commands other than the two handled here are ignored.
		switch (command)
		{
			case GameMessage.GM_ELITE_FB_DATA_RETURN:
				ProcessFblistinfo(packet);//处理副本列表新消息
				break;
			case GameMessage.GM_ELITE_RESTTIME_RETURN :
				GetRefreshReturnInfo(packet);//处理副本刷新
				break;
		}	
	}
	
	void ProcessFblistinfo(ZalveFen.GTNetPacket packet)//处理接收到的副本信息
	{
		PBMessage.GM_EliteFBs allelitefbs = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_EliteFBs>(packet);
		if (allelitefbs == null)
			return;
		// The decoded list goes to the view under the key SaveData. A packet that fails to decode
		// is dropped without a prompt.
		updateView("SaveData",allelitefbs);//设置副本列表
	}
	
	void GetRefreshReturnInfo(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_FBRestTimes_Return catchdata = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_FBRestTimes_Return>(packet);
		// m_Result values 0, 1 and 2 each show one localized prompt at the origin. Any other value
		// shows nothing.
		if (catchdata.m_Result == 0)
		{
			string str_stoneless = Localization.Localize("shuaxin success");
			PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str_stoneless);//点击刷新成功
		}
		else if (catchdata.m_Result == 1)
		{
			string str_stoneless = Localization.Localize("no shuaxin times");
			PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str_stoneless);//点击刷新没有次数了
		}
		else if (catchdata.m_Result == 2)
		{
			string str_stoneless = Localization.Localize("zsbz");
			PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str_stoneless);//点击刷新钻石不够
		}
	}
}
