/*
 * Tracks the state of the DiJing treasure boxes on the client and reports it as a red-point count
 * for NPG_GOLBINSHOP. On login it asks the server for box info. The server's reply fills one
 * free-time slot per box type and registers a server-clock callback for each single-open cooldown.
 * When a box-open reply arrives, it updates the draw counter and restarts that box's timer. When a
 * timer fires, its slot is marked free again. Each change recomputes the red point and forwards
 * the decoded message to any views registered under the message's key.
 */
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class DiJing_Model :BaseModel 
{
	/// <summary>
	/// Draw counter summed from single-open counts and kept modulo 10.
	/// </summary>
	private int extractNum;
	private uint rewardId;
	/// <summary>
	/// One slot per box type from TreasureBox_Low to TreasureBox_High, indexed by boxType -
	/// TreasureBox_Low. A value of 0 or less means that box's single open is free.
	/// </summary>
	private List<float> freeTimeList;
	/// <summary>
	/// Box type from the most recent RequestOpenBox. The open reply carries no box type, so this
	/// picks the timer and slot to update.
	/// </summary>
	private int curOpenBoxId;

	public DiJing_Model():
		base(Model_Type.Model_DiJing)
	{
		
	}

	/// <summary>
	/// The same array is passed to register and unregister, so both calls cover the same two reply
	/// messages.
	/// </summary>
	private static int[] COMMANDS = {
		(int)GameMessage.GM_TREASUREBOX_NEW_OPEN_RETURN,
		(int)GameMessage.GM_TREASUREBOX_OPENTREASUREBOX_RETURN,
	};

	public int ExtractNum{
		get{
			return extractNum;
		}
	}
	public uint RewardId{
		get{
			return rewardId;
		}
	}

	/// <summary>
	/// The slots start at 0, so every box counts as free until the server's box info overwrites
	/// them.
	/// </summary>
	void Start ()
	{
		base.Start();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_GOLBINSHOP, OpenUI);
		InstanceNetWork();
		freeTimeList = new List<float>();
		for(int i = (int)TreasureBoxType.TreasureBox_Low; i <= (int)TreasureBoxType.TreasureBox_High; i++){
			freeTimeList.Add(0);
		}
	}

	/// <summary>
	/// Both clock callbacks are removed so a pending cooldown cannot fire on a destroyed model.
	/// </summary>
	void OnDestroy()
	{
		DestroyNetWorkCommand();
		FTServerTimer.Instance().unregisterClockFun(LowTimeStop);
		FTServerTimer.Instance().unregisterClockFun(HighTimeStop);
	}

	private void InstanceNetWork(){
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	private void DestroyNetWorkCommand(){
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	/// <summary>
	/// Subscribing to CityUIInited lets the red point be pushed again once the main view exists.
	/// </summary>
	public override void OnPlayerLogin()
	{
		ClientEvent.singleton().registerEvent(EventId.CityUIInited, MainViewRequestNum);
		RequestOpenShop();
	}
	public override void OnPlayerLogout ()
	{
		ClientEvent.singleton().unregisterEvent(EventId.CityUIInited, MainViewRequestNum);
		DestroyNetWorkCommand();
	}

	public void OpenUI()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_DiJing/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindow3V3));
	}

	private void RequestOpenShop(){
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_TREASUREBOX_NEW_OPEN_REQUEST);
		}
	}

	/// <summary>
	/// curOpenBoxId is set only when a client exists and before the send, so the reply can be
	/// matched to this request.
	/// </summary>
	public void RequestOpenBox(int shopId, int whichBox){
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			curOpenBoxId = shopId;
			PBMessage.GM_TreasureBoxOpen pdata = new PBMessage.GM_TreasureBoxOpen();
			pdata.treasureBoxType = shopId;
			pdata.numberType = whichBox;
			client.SendProtoBuf<PBMessage.GM_TreasureBoxOpen>((int)GameMessage.GM_TREASUREBOX_OPENTREASUREBOX_REQUEST, pdata);
		}
	}

	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		switch (command) {
		case GameMessage.GM_TREASUREBOX_NEW_OPEN_RETURN:
			PBMessage.GM_TreasureBoxNewInfo infoData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TreasureBoxNewInfo> (packet);
			if (infoData == null) {
				return;
			}
			// The counter is rebuilt from scratch out of the single-open entries in this reply.
			extractNum = 0;
			// With fewer than four entries, the slots and timers are left as they were, but the
			// red point and view are still updated.
			if(infoData.subBox.Count >= 4){
				// Both callbacks are removed first, so the times in this reply replace any
				// countdown already running.
				FTServerTimer.Instance().unregisterClockFun(LowTimeStop);
				FTServerTimer.Instance().unregisterClockFun(HighTimeStop);
				for(int i = 0; i < infoData.subBox.Count; i++){
					PBMessage.GM_TreasureBoxNewSubInfo subInfo = infoData.subBox[i];
					if(subInfo.numberType == (int)TreasureBoxNumberType.TreasureBoxNumberType_One){
						extractNum += subInfo.openCount;
						int index = subInfo.boxType - (int)TreasureBoxType.TreasureBox_Low;
						freeTimeList[index] = subInfo.leftTime;
						onTimeFunction pfun = null;
						if(subInfo.boxType == (int)TreasureBoxType.TreasureBox_Low){
							pfun = LowTimeStop;
						}
						else{
							pfun = HighTimeStop;
						}
						FTServerTimer.Instance().registerClockFun(subInfo.leftTime, pfun);
					}
				}
				// Example: single-open counts of 7 and 15 sum to 22, which leaves 2.
				extractNum %= 10;
			}
			SetBoxRedPoint();
			updateView("ReturnBoxInfo", infoData);
			break;
		case GameMessage.GM_TREASUREBOX_OPENTREASUREBOX_RETURN:
			PBMessage.GM_TreasureBoxGetObject objInfo = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TreasureBoxGetObject> (packet);
			updateView("ReturnOpenBoxResult", objInfo);
			TreasureBoxOpenResut result = (TreasureBoxOpenResut)objInfo.result;
			// A result of 0 and TreasureBox_MailSuccess are both treated as success.
			if((int)result == 0 || result == TreasureBoxOpenResut.TreasureBox_MailSuccess){
				int objNum = objInfo.subObject.Count;
				// Example: a counter of 8 plus ten items gives 18, which becomes 8.
				extractNum = (extractNum + objNum) % 10;
				// Only a single-item open restarts the cooldown for the box recorded in
				// curOpenBoxId.
				if(objNum == 1){
					onTimeFunction pfun = null;
					if(curOpenBoxId == (int)TreasureBoxType.TreasureBox_Low){
						pfun = LowTimeStop;
					}
					else{
						pfun = HighTimeStop;
					}
					FTServerTimer.Instance().unregisterClockFun(pfun);
					int index = curOpenBoxId - (int)TreasureBoxType.TreasureBox_Low;
					SetOneBoxFree(index, objInfo.leftTime);
					// A leftTime of 0 or less leaves the box free with no callback pending.
					if(objInfo.leftTime > 0){
						FTServerTimer.Instance().registerClockFun(objInfo.leftTime, pfun);
					}
					SetBoxRedPoint();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Clock callback for the low box. It removes itself, then clears slot 0, which is the
	/// TreasureBox_Low slot.
	/// </summary>
	private void LowTimeStop(){
		FTServerTimer.Instance().unregisterClockFun(LowTimeStop);
		SetOneBoxFree(0, 0);
		SetBoxRedPoint();
	}

	private void HighTimeStop(){
		FTServerTimer.Instance().unregisterClockFun(HighTimeStop);
		SetOneBoxFree(1, 0);
		SetBoxRedPoint();
	}

	/// <summary>
	/// Writes to a slot only when the list exists and the index is in range. Other indices are
	/// ignored.
	/// </summary>
	private void SetOneBoxFree(int boxId, int time){
		if(freeTimeList != null && freeTimeList.Count > boxId){
			freeTimeList[boxId] = time;
		}
	}

	/// <summary>
	/// The loop stops at the first free slot, so the count sent is 1 when any box is free and 0
	/// otherwise.
	/// </summary>
	private void SetBoxRedPoint(){

		if(freeTimeList != null){
			int total = 0;
			for(int i = 0; i < freeTimeList.Count; i++){
				if(freeTimeList[i] <= 0){
					total++;
					break;
				}
			}
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_GOLBINSHOP, total);
		}
	}

	void MainViewRequestNum(EventId eve, EventBase eveData)
	{
		SetBoxRedPoint ();
	}
}
