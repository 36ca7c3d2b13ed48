/*
 * Connects the pet feature to the server and the UI. It registers for the replies listed in
 * COMMANDS, sends pet requests on the logic client, and routes each reply to a handler that
 * updates PetInfoManager and sends named updates to the views through updateView. Start registers
 * the message handlers and binds the main pet button to OpenPetWindow. On login the model asks for
 * the full pet list and starts listening for bag changes and main-UI readiness, both of which feed
 * the pet button's red marker. Logout removes those registrations and empties the cached pets.
 */
using UnityEngine;
using PBMessage;

public class Pet_model : BaseModel
{
	public Pet_model()
        : base(Model_Type.Model_pet_info)
    {
    }

	/// <summary>
	/// The same array is passed to both register and unregister so the two stay matched.
	/// OnRecvMessage has a case for each entry.
	/// </summary>
	static int[] COMMANDS = 
	{
		(int)GameMessage.GM_NEWPET_DATA_RETURN,
		(int)GameMessage.GM_NEWPET_FIGHT_RETURN,
		(int)GameMessage.GM_NEWPET_RENAME_RETURN,
		(int)GameMessage.GM_NEWPET_UPLEVEL_RETURN,
		(int)GameMessage.GM_NEWPET_ADVANCE_RETURN,
		(int)GameMessage.GM_NEWPET_COMPOSE_RETURN,
		(int)GameMessage.GM_NEWPET_CHANGE_NOTIFY,
		(int)GameMessage.GM_NEWPET_PETINFO_RETURN,
		(int)GameMessage.GM_SWITCHPET_RETURN
	};
	
	/// <summary>
	/// Calls the base Start before registering the message handlers and the button handler.
	/// </summary>
	void Start ()
	{
		base.Start ();
		RegisterMsg ();
		UIMain.getInstance ().registerButtonClick (SYSTEM_UNLOCK_LIST.NPG_PET, OpenPetWindow);
	}
	
	public void OpenPetWindow ()
    {
		GTScene player = FallenTitan.FTCharacterManager.GetManager().GetScene();
		//打开宠物界面
		ZalveFen.GTWindowManager.OpenWindow ( player, "ui/scene_pet/ui",
			                            GTWindow.WindowLayer.SubWindow, typeof(FTWindowPet));
		
    }

	/// <summary>
	/// The reply to this request is handled by ProcessAllPetInfoResult, which replaces the cached
	/// list.
	/// </summary>
	public override void OnPlayerLogin()
	{
		SendPetAllInfoRequest();
		
		ClientEvent.singleton().registerEvent(EventId.BagItemChangeEvent, ListenBagObjectChange);
		ClientEvent.singleton().registerEvent(EventId.CityUIInited, ListenMainUiInitFinish);
	}

	/// <summary>
	/// Empties the pet cache so the next login starts from a fresh server list.
	/// </summary>
	public override void OnPlayerLogout()
	{
		UnRegisterMsg ();
		PetInfoManager.GetInstance ().ClearAllPetInfo ();

		ClientEvent.singleton().unregisterEvent(EventId.BagItemChangeEvent, ListenBagObjectChange);
		ClientEvent.singleton().unregisterEvent(EventId.CityUIInited, ListenMainUiInitFinish);
	}

	//registe recie message
	private void RegisterMsg()
	{
		// When the logic client isn't available nothing is registered, and replies never reach
		// OnRecvMessage.
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager ()
						.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null) {
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	private void UnRegisterMsg()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager ()
						.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null) {
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	

	/// <summary>
	/// Once the city UI is ready, the marker is recomputed across all stones.
	/// </summary>
	private void ListenMainUiInitFinish(EventId id, EventBase data)
	{
		PetInfoManager.GetInstance ().NotityMainPointState ();
	}
	/// <summary>
	/// 道具增加的时候调用，当是宠物碎片变化时要做检查
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="data">Data.</param>
	private void ListenBagObjectChange(EventId id, EventBase data)
	{
		if (data == null) {
			return;
		}
		// Only items of subkind 97 are checked, the same filter used to build the stone list. This
		// path can set the marker to 1 but never clears it; NotityMainPointState does that.
		ChangeItemObj bagobj = (ChangeItemObj)data;
		if (bagobj == null || bagobj.changeobj == null) {
			return;
		}
		int typeid = bagobj.changeobj.m_TypeID;
		Type_Object typeobj = Local_Type_Object.getInstance().GetObj( (uint)typeid );
		//道具类型为宠物碎片
		if (typeobj == null || typeobj.m_subkind != 97) {
			return;
		}
		bool retflag = PetInfoManager.GetInstance ().CouldComposeOrAdvancePet (typeid);
		if( retflag )
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_PET, 1);
		}
	}
	

	/// <summary>
	/// 向服务器发起获取宠物数据
	/// </summary>
	void SendPetAllInfoRequest()
	{
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager()
			.GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendMessageEmpty((int)GameMessage.GM_NEWPET_DATA_REQUEST);
		}
	}

	/// <summary>
	/// After sending, a guide step is finished when the pet system is open and guide flag 36 is
	/// set. This runs even when no client was found.
	/// </summary>
	void SendPetFightRequest(PBMessage.GM_NewPetFight senddata)
	{
		if (senddata == null) {
			return;
		}
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf( (int)GameMessage.GM_NEWPET_FIGHT_REQUEST, senddata);
		}

		//跳动序列—装备宠物
		UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
		bool isopen = unlock.is_open;
		bool isread = Guide_Model.guide_num [36];	
		if(isopen && isread)
		{
			//主界面
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Pet);
			updateView("FinishGuide", null);		
		}
	}

	/// <summary>
	/// Only gmid and name are copied into the outgoing message.
	/// </summary>
	void SendPetChangeNameRequest(PBMessage.GM_NewPetRename pdata)
	{
		PBMessage.GM_NewPetRename senddata = new PBMessage.GM_NewPetRename ();
		senddata.gmid = pdata.gmid;
		senddata.name = pdata.name;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_NEWPET_RENAME_REQUEST, senddata);
		}
	}

	/// <summary>
	/// Only gmid and expid are copied into the outgoing message.
	/// </summary>
	void SendPetTrainRequest(PBMessage.GM_NewPetUpLevel data)
	{
		PBMessage.GM_NewPetUpLevel senddata = new PBMessage.GM_NewPetUpLevel ();
		senddata.gmid = data.gmid;
		senddata.expid = data.expid;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_NEWPET_UPLEVEL_REQUEST, senddata);
		}
	}

	void SendPetAdvanceRequest(long gmid)
	{
		PBMessage.GM_NewPetAdvance senddata = new PBMessage.GM_NewPetAdvance ();
		senddata.gmid = gmid;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_NEWPET_ADVANCE_REQUEST, senddata);
		}
	}

	void SendPetComposeRequest(int petid)
	{
		PBMessage.GM_NewPetCompose senddata = new PBMessage.GM_NewPetCompose ();
		senddata.petid = petid;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_NEWPET_COMPOSE_REQUEST, senddata);
		}
	}

	/// <summary>
	/// 根据ＩＤ获得对应的宠物信息
	/// </summary>
	/// <param name="gmid">Gmid.</param>
	void SendPetInfoRequest(long gmid)
	{
		PBMessage.GM_NewPetPetInfoRequest senddata = new PBMessage.GM_NewPetPetInfoRequest ();
		senddata.gmid = gmid;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_NEWPET_PETINFO_REQUEST, senddata);
		}
	}

	void SendSwitchPetRequest(int pos)
	{
		PBMessage.GM_SwitchPet_Request senddata = new PBMessage.GM_SwitchPet_Request ();
		senddata.position = pos;
		FallenTitan.FTGameClient m_client = FallenTitan.FTClientManager.GetManager ()
			.GetClient (FallenTitan.FTClientManager.ClientId.Logic);
		if (m_client != null) {
			m_client.SendProtoBuf((int)GameMessage.GM_SWITCHPET_REQUEST, senddata);
		}
	}
	
	/// <summary>
	/// 接受到消息
	/// </summary>
	/// <param name="packet">Packet.</param>
	void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
	{
		// Commands without a case here are ignored.
		switch ((GameMessage)packet.command) {
		//返回所有宠物数据
		case GameMessage.GM_NEWPET_DATA_RETURN:	
			ProcessAllPetInfoResult(packet);
			break;
		//宠物出战
		case GameMessage.GM_NEWPET_FIGHT_RETURN:
			ProcessPetFightResult(packet);
			break;
			//宠物改名
		case GameMessage.GM_NEWPET_RENAME_RETURN:
			ProcessPetChangeNameResult(packet);
			break;
			//宠物升级
		case GameMessage.GM_NEWPET_UPLEVEL_RETURN:
			ProcessPetTrainResult(packet);
			break;
			//宠物进阶
		case GameMessage.GM_NEWPET_ADVANCE_RETURN:
			ProcessPetAdvanceResult(packet);
			break;
			//宠物合成
		case GameMessage.GM_NEWPET_COMPOSE_RETURN:
			ProcessPetComposeResult(packet);
			break;
			//宠物数据同步
		case GameMessage.GM_NEWPET_CHANGE_NOTIFY:
			ProcessPetInfoChange(packet);
			break;
		case GameMessage.GM_NEWPET_PETINFO_RETURN:
			ProcessPetInfoReturn(packet);
			break;
		case GameMessage.GM_SWITCHPET_RETURN:
			ProcessPetSwitchReturn(packet);
			break;
		}
	}
	
	void ProcessPetFightResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetFightReturn retpacket
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetFightReturn>(packet);
		if (retpacket != null) {
			// Result 0 with type 2 uses the Pet_NotFight_result key, and every other pair uses
			// Pet_Fight_result. The key is the prefix, a space and the result code, for example
			// "Pet_Fight_result 3". Views refresh only on result 0.
			if( retpacket.result == 0 && retpacket.type == 2 ) {
				string str = Localization.Localize ("Pet_NotFight_result "+ retpacket.result.ToString());
				PromptMessage.GetInterface().notifyOneEvent(str);
			} else {
				string str = Localization.Localize ("Pet_Fight_result "+retpacket.result.ToString());
				PromptMessage.GetInterface().notifyOneEvent(str);
			}
			
			if( retpacket.result == 0 ) {
				updateView("UpdatePetFightInfo",null);
			}
		}
	}
	
	void ProcessPetChangeNameResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetRenameReturn packetdata
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetRenameReturn>(packet);
		if (packetdata != null) {
			// The prompt key is the prefix followed by the numeric result.
			string str = Localization.Localize( "Pet_Rename_result "+packetdata.result.ToString());
			PromptMessage.GetInterface().notifyOneEvent(str);
		}
	}
	
	void ProcessPetTrainResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetUpLevelReturn packetdata
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetUpLevelReturn>(packet);
		if (packetdata != null) {
			string str = Localization.Localize( "Pet_Uplevel_result "+packetdata.result.ToString());
			PromptMessage.GetInterface().notifyOneEvent(str);

			//成功则刷新
			if( packetdata.result == 0)
			{
				updateView("UpdateShowInfo",null);
			}
		}
	}
	
	void ProcessAllPetInfoResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetInfoList retpacket
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetInfoList>(packet);
		if (retpacket != null) {
			PetInfoManager.GetInstance ().UpdateRecievePetInfo (retpacket.pet);
		}
	}
	
	void ProcessPetAdvanceResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetAdvanceReturn retpacket
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetAdvanceReturn>(packet);
		if (retpacket != null) {
			// Result 2 opens the not-enough-fragments dialog instead of a prompt. Any other code
			// shows a localized message.
			if( retpacket.result == 2) {	//碎片不足
				updateView("OpenPetStoneNotEnoughDialog",null);
			} else {
				string str = Localization.Localize( "Pet_Advance_result "+retpacket.result.ToString());
				PromptMessage.GetInterface().notifyOneEvent(str);
			}
		}
	}
	
	void ProcessPetComposeResult(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetComposeReturn retpacket 
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetComposeReturn>(packet);
		if (retpacket != null) {
			if( retpacket.result == 2) {	//碎片不足
				updateView("OpenPetStoneNotEnoughDialog",null);
			} else{
				string str = Localization.Localize( "Pet_Compose_result "+retpacket.result.ToString());
				PromptMessage.GetInterface().notifyOneEvent(str);
			}
		}
	}
	
	
	void ProcessPetInfoChange(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetInfoChange petdata
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetInfoChange>(packet);
		// IsPetAttributeUp must run before AddNewPet. It compares the cached level with the
		// incoming one, and the two would be equal once the cache had been overwritten.
		if (petdata != null && petdata.petinfo != null) {
			//1.宠物属性变化了
			IsPetAttributeUp(petdata);
			PetInfoManager.GetInstance().AddNewPet(petdata.petinfo);
			// changetype picks which views refresh: 1 also opens the new-pet UI, 2 covers
			// experience and level, 3 advance, 4 fragments and 5 a single-pet query. Any other
			// value only updates the cache.
			switch(petdata.changetype)
			{
			case 1: //获得 
				updateView("ShowPetInfoDialog", petdata.petinfo.petid);
				updateView("ShowAllPetList", null);
				//获得新宠物界面
				ui_getnewpet.OpenGetNewPetUI(petdata.petinfo.petid);
				break;
			case 2: //升级
				updateView("UpdatePetExpUp",petdata);
				updateView("UpdateShowInfo",null);
				break;
			case 3: //进阶
				updateView("ShowAllPetList", null);
				updateView("ShowPetInfoDialog", petdata.petinfo.petid);
				break;
			case 4: //碎片变化
				updateView("ShowAllPetList", null);
				break;
			case 5: //查询宠物信息某个宠物的信息
				updateView("UpdateSomeOnePetInfo",petdata.petinfo.petid);
				break;
			}
		}
	}

	void ProcessPetInfoReturn(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_NewPetPetInfoReturn petdata
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPetPetInfoReturn>(packet);
		// Only a zero result updates the cache and shows the dialog.
		if (petdata != null && petdata.result == 0) {
			PetInfoManager.GetInstance().AddNewPet(petdata.petinfo);
			updateView("ShowPetInfoDialog" , petdata.petinfo.petid );
		}
	}

	/// <summary>
	/// 宠物属性提升提示
	/// </summary>
	/// <param name="petdata">Petdata.</param>
	void IsPetAttributeUp(PBMessage.GM_NewPetInfoChange petdata)
	{
		// For changetype 2, UpdatePetLevelUp is posted only when the pet is cached and the
		// incoming level is higher, for example cached 4 against incoming 5.
		if (petdata.changetype == 2) {
			PetInfo petinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(petdata.petinfo.petid);
			if(petinfo != null && petinfo.level < petdata.petinfo.level){
				updateView("UpdatePetLevelUp",petdata);
			}
		}else if(petdata.changetype == 3){
			//跳动序列－提升装备宠物
			UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
			bool isopen = unlock.is_open;
			bool isread = Guide_Model.guide_num [43];
			if(isopen && isread)
			{
				NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Pet_LevelUp);
				updateView("FinishGuide2", null);
			}
			ui_getnewpet.OpenPetAttributeUpUI(petdata);
		}
	}

	//交换宠物回复
	void ProcessPetSwitchReturn(ZalveFen.GTNetPacket packet)
	{
		// The whole reply is forwarded to the views.
		PBMessage.GM_SwitchPetReturn petdata
			= FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_SwitchPetReturn>(packet);
		if (petdata != null) {
			updateView("NotifyPetSwitchResult", petdata);
		}
	}

	/// <summary>
	/// 此函数未使用
	/// </summary>
	void GetEquipPetData ()
	{
		long gmid = FallenTitan.FTPlayerLocal.roleInfo.m_pet;
		if (gmid != 0) {
			PetInfoManager.GetInstance().UpdatePetFightState(gmid);
			updateView("UpdatePetFightState",gmid);
		}
	}
}
