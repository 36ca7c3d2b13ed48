/*
 * Handles the client side of reward activities: charge rewards, the first-charge weapon, gift
 * bags, codes, the online-time reward and the phone gift. Requests go out on the logic client.
 * Replies come back in four command groups, and each group's handler uses a switch to pick a
 * Process or DealSocket method. That method deserializes the protobuf, updates the ActiveManager
 * singleton cache and pushes the result to views through updateView keys. Two fields hold the last
 * request, chargeRequest and requestGetReward, so each reply is read against what was last sent.
 * An Invoke-driven countdown on ActiveManager.OnlineTime reports through RockonTime, and
 * NewGuidanceManage badges are refreshed from ActiveManager's pending-reward counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

//活动事件 活动数据处理者
public class ActiveModel : BaseModel
{
	/// <summary>
	/// Receives the text from TransferOnlineTimeToStr: minutes and seconds joined by a colon while
	/// time remains, "0" at zero, and "-1" below zero.
	/// </summary>
	public delegate void rockon(string timeStr);
	/// <summary>
	/// Called on each countdown tick and when an online data or reward reply sets a final time;
	/// every caller checks it for null first.
	/// </summary>
	public rockon RockonTime = null;

	/// <summary>
	/// Commands dispatched to OnRecvMessage; the same array instance must be passed to
	/// UnRegisterMessageHandler in DestroyNetWorkCommand.
	/// </summary>
	private static int[] Charge_COMMANDS = new int[]{
	(int)GameMessage.GM_RETURN_CHARGE_INFO,
	(int)GameMessage.GM_RETURN_GETREWARD,
	(int)GameMessage.GM_USE_KEY_RETURN,
	(int)GameMessage.SM_GB_DATA_TO_CLIENT,
	(int)GameMessage.SM_GB_REWARD_RETURN_TO_CLIENT,
	(int)GameMessage.GM_FIRST_CHARGE_DATA_RETURN,
	(int)GameMessage.GM_GET_FLASH_WEAPEN_RETURN,
	};

	/// <summary>
	/// Commands dispatched to OnRecvActiveItemMessage.
	/// </summary>
	private static int[] ActiveItem_COMMANDS = new int[]{
	(int)GameMessage.SM_GB_ACTIVITYS_DATA_TO_CLIENT,
	(int)GameMessage.GM_NOTIFY_GIFTBAG_CREATE,
	(int)GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN,
	};

	/// <summary>
	/// Commands dispatched to OnRecvOnlineMessage.
	/// </summary>
	private static int[] Online_COMMANDS = new int[]{
	(int)GameMessage.GM_GET_ONLINE_DATE_RETURN,
	(int)GameMessage.GM_GET_ONLINE_REWARD_RETURN,
	};

	/// <summary>
	/// Commands dispatched to OnRecvPhoneMessage.
	/// </summary>
	private static int[] Phone_COMMANDS = new int[]
	{
		(int)GameMessage.GM_CELLPHONEGIFT_OPEN_RESPONSE,
		(int)GameMessage.GM_CELLPHONEGIFT_GETCODE_RESPONSE,
		(int)GameMessage.GM_CELLPHONEGIFT_VERICODE_RESPONSE,
	};

	public string OnlineTimeStr
	{
		get { return timeStr; }
	}

	/// <summary>
	/// Last text from TransferOnlineTimeToStr, written by the countdown and by the online replies.
	/// </summary>
	private string timeStr;

	/// <summary>
	/// Queue of items that FlyGoodsWord shows one per second; SetFlyGoods replaces it and logout
	/// empties it.
	/// </summary>
	private List<RewardObj> onlineInfoList;

	/// <summary>
	/// Last claim sent by RequestGetReward; ProcessGetReward writes the server result into this
	/// same object and hands it to the view.
	/// </summary>
	private RequestGetReward requestGetReward;
	/// <summary>
	/// Activity type of the last charge-info request; the reply carries no type, so
	/// ProcessChargeInfo reads this to choose the cache entry and view key.
	/// </summary>
	private int chargeRequest;
	private int giftRequest;

	public int welfareFirstShow;//说明用于活动初次登入计数判断

	/// <summary>
	/// Makes the pending-gift count request go out only after the first activity-list reply; it is
	/// reset only in Start.
	/// </summary>
	private bool requestActiveItem;

	public ActiveModel() : base (Model_Type.Model_Active)
	{

	}

	/// <summary>
	/// Resets the per-session flags, registers the network handlers and binds two main-UI buttons;
	/// OnPlayerLogin registers the handlers again after a logout removed them.
	/// </summary>
	private void Start()
	{
		base.Start();
		ModelID = Model_Type.Model_Active;
		requestActiveItem = false;
		welfareFirstShow = 0;
		InitNetWorkCommand();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY, OpenMoreActiveWindow);
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG, OpenFirstChargeWindow);
	}

	private void InitNetWorkCommand()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.RegisterMessageHandler(ActiveItem_COMMANDS, OnRecvActiveItemMessage);
			client.RegisterMessageHandler(Charge_COMMANDS, OnRecvMessage);
			client.RegisterMessageHandler(Online_COMMANDS, OnRecvOnlineMessage);
			client.RegisterMessageHandler(Phone_COMMANDS, OnRecvPhoneMessage);
		}
	}

	private void DestroyNetWorkCommand()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.UnRegisterMessageHandler(ActiveItem_COMMANDS, OnRecvActiveItemMessage);
			client.UnRegisterMessageHandler(Charge_COMMANDS, OnRecvMessage);
			client.UnRegisterMessageHandler(Online_COMMANDS, OnRecvOnlineMessage);
			client.UnRegisterMessageHandler(Phone_COMMANDS, OnRecvPhoneMessage);
		}
	}

	/// <summary>
	/// Registers again because OnPlayerLogout unregisters, then asks for the charge-class activity
	/// list (its reply triggers the one-time pending count request) and the online state.
	/// </summary>
	public override void OnPlayerLogin()
	{
		InitNetWorkCommand();
		RequestActivityList(ActivityEnum.GB_CHARGE);
		RequestOnlineData();
	}

	/// <summary>
	/// Unregister first and stop the online countdown, so no late reply or tick repopulates the
	/// caches that are cleared below.
	/// </summary>
	public override void OnPlayerLogout()
	{
		DestroyNetWorkCommand();
		CancelInvoke("OnlineTimeCountDown");
		ActiveManager data = ActiveManager.GetInstance();
		data.ClearCache();
		data.ClearAllReceiveActive();
		data.ClearOnLineData();
		if (onlineInfoList != null)
		{
			onlineInfoList.Clear();
		}
	}

	public void OpenMoreActiveWindow()
	{
		var scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_edReward/ui", GTWindow.WindowLayer.SubWindow, typeof(RewardWindow));
	}

	public void OpenFirstChargeWindow()
	{
		var scene = GTSceneManager.GetManager().GetCurrentScene();
		// CircleMum is passed as the open callback and shows the "send" loading indicator.
		GTWindowManager.OpenWindow(scene, "ui/scene_active/firstCharge", GTWindow.WindowLayer.SubWindow, typeof(Active_Window), CircleMum);
	}

	//-----------------------充值抽卡武器相关

	void RequestGetChargeWeaponInfo()
	{
		FTGameClient gc = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (gc != null)
		{
			// The reply GM_FIRST_CHARGE_DATA_RETURN reaches DealSocket_GetChargeWeaponInfo through
			// OnRecvMessage.
			gc.SendMessageEmpty((int)(GameMessage.GM_FIRST_CHARGE_DATA_REQUEST));
		}
	}

	void DealSocket_GetChargeWeaponInfo(GTNetPacket packet)
	{
		GM_FristChargeData data = FTGameClient.DeserializeProtoBuf<GM_FristChargeData>(packet);
		// Cached so DealSocket_GetWeaponReward can change weapon_state on it later.
		_chargeData = data;
		updateView("UpdataChargeWeaponInfo", _chargeData);
	}

	protected GM_FristChargeData _chargeData = null;

	void RequestGetWeaponReward()
	{
		// In-flight guard: while this flag is set, calls send nothing; only
		// DealSocket_GetWeaponReward clears it.
		if(bSendingGetWeaponReward) return;
		bSendingGetWeaponReward = true;
		FTGameClient gc = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (gc != null)
		{
			gc.SendMessageEmpty((int)(GameMessage.GM_GET_FLASH_WEAPEN_REQUEST));
		}
	}
	protected bool bSendingGetWeaponReward = false;

	void DealSocket_GetWeaponReward(GTNetPacket packet)
	{
		// Cleared before any check, so every reply allows a new request even if it changes
		// nothing.
		bSendingGetWeaponReward = false;
		GM_GetWeaponResult data = FTGameClient.DeserializeProtoBuf<GM_GetWeaponResult>(packet);
		if (data != null)
		{
			if(_chargeData == null)
				return;
			
			// Results 0 and 1 both set weapon_state to 2 and refresh the view, and only 1 also
			// shows a prompt; other results leave the cached data unchanged.
			if (data.m_result == 0)
			{
				_chargeData.weapon_state = 2;
				updateView("UpdataChargeWeaponInfo", _chargeData);
			}
			else if (data.m_result == 1)
			{
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("receive success 2"), true);
				_chargeData.weapon_state = 2;
				updateView("UpdataChargeWeaponInfo", _chargeData);
			}
		}
	}
	//-------------------------------

	public void OpenOnlineWindow()
	{
		var scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_active/onlineReward", GTWindow.WindowLayer.SubWindow, typeof(Active_Window), CircleMum);
	}

	private void CircleMum(GTWindow ui)
	{
		Wait.showLoad("send");
	}

	private void OnDestory()
	{
		DestroyNetWorkCommand();
	}

	/// <summary>
	/// Commands outside the three listed cases fall through the switch untouched.
	/// </summary>
	private void OnRecvActiveItemMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage) packet.command;
		switch (cmd)
		{
			case GameMessage.SM_GB_ACTIVITYS_DATA_TO_CLIENT:
			{
				ProcessActivityList(packet);
				break;
			}

			case GameMessage.GM_NOTIFY_GIFTBAG_CREATE:
			{
				ProcessHasReceiveGiftBag(packet);
				break;
			}

			case GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN:
			{
				ProcessReceiveGiftBagNum(packet);
				break;
			}
		}
	}

	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage) packet.command;
		switch (cmd)
		{
			case GameMessage.GM_RETURN_CHARGE_INFO:
			{
				ProcessChargeInfo(packet);
				break;
			}

			case GameMessage.GM_RETURN_GETREWARD:
			{
				ProcessGetReward(packet);
				break;
			}

			case GameMessage.GM_USE_KEY_RETURN:
			{
				ProcessGetCdKey(packet);
				break;
			}

			case GameMessage.SM_GB_DATA_TO_CLIENT:
			{
				ProcessGiftBagInfo(packet);
				break;
			}

			case GameMessage.SM_GB_REWARD_RETURN_TO_CLIENT:
			{
				ProcessReceiveGiftBag(packet);
				break;
			}

			case GameMessage.GM_FIRST_CHARGE_DATA_RETURN:
			{
				DealSocket_GetChargeWeaponInfo(packet);
				break;
			}

			case GameMessage.GM_GET_FLASH_WEAPEN_RETURN:
			{
				DealSocket_GetWeaponReward(packet);
				break;
			}
		}
	}

	private void OnRecvOnlineMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage) packet.command;
		switch (cmd)
		{
			case GameMessage.GM_GET_ONLINE_DATE_RETURN:
			{
				ProcessOnlineData(packet);
				break;
			}

			case GameMessage.GM_GET_ONLINE_REWARD_RETURN:
			{
				ProcessReceiveOnlineReward(packet);
				break;
			}
		}
	}

	private void OnRecvPhoneMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage cmd = (GameMessage) packet.command;
		switch (cmd)
		{
		case GameMessage.GM_CELLPHONEGIFT_OPEN_RESPONSE:
		{
			GM_CellphoneGift_Open_Resopnse resp = FTGameClient.DeserializeProtoBuf<GM_CellphoneGift_Open_Resopnse>(packet);
			if (resp == null)
				break;
			bool isBinding = false;
			// Results 0 and 1 give isBinding false; any other result gives true.
			if (resp.result == 0 || resp.result == 1)
				isBinding = false;
			else
				isBinding = true;
			OtherActive activeData = new OtherActive();
			activeData.activityTime = resp.strTips1;
			activeData.activityDescribe = resp.strTips2;
				
			// Stays null when the response has no items, so BindPhone then gets null rather than
			// an empty list.
			List<RewardObj> rewardItems = null;
			if (resp.items != null && resp.items.Count > 0)
			{
				rewardItems = new List<RewardObj>();
				for (int i = 0; i < resp.items.Count; i++)
				{
					RewardObj vo = new RewardObj(resp.items[i].objID, resp.items[i].objNum);
					rewardItems.Add(vo);
				}
			}

			BindPhone bindphone = new BindPhone(isBinding, activeData, rewardItems);
			updateView("ShowPhoneGift", bindphone);
			break;
		}
		case GameMessage.GM_CELLPHONEGIFT_GETCODE_RESPONSE:
		{
			GM_CellphoneGift_GetCode_Response resp = FTGameClient.DeserializeProtoBuf<GM_CellphoneGift_GetCode_Response>(packet);
			if (resp != null)
				updateView("ReturnSubmitPhone", resp.result);
			break;
		}
		case GameMessage.GM_CELLPHONEGIFT_VERICODE_RESPONSE:
		{
			GM_CellphoneGift_VerificationCode_Response resp = FTGameClient.DeserializeProtoBuf<GM_CellphoneGift_VerificationCode_Response>(packet);
			if (resp != null)
				updateView("ReturnSubmitVerifyCode", resp.verifResult);
			break;
		}
		default:
			break;
		}
	}

	/// <summary>
	/// GM_REQUEST_CHARGE_INFO is sent empty, so the type must be stored before sending for
	/// ProcessChargeInfo to know what was asked.
	/// </summary>
	private void RequestChargeInfo(int request)
	{
		chargeRequest = request;
		RequestChargeInformation();
	}

	private void RequestChargeInformation()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_CHARGE_INFO);
		}
	}

	private void ProcessChargeInfo(GTNetPacket packet)
	{
		GM_ChargeInfo chargeInfo = FTGameClient.DeserializeProtoBuf<GM_ChargeInfo>(packet);
		ActiveManager data = ActiveManager.GetInstance();

		// The whole reply goes into the cache first, and only the requested type is then read back
		// out.
		data.UpdateCharge(chargeInfo);
		data.AddChargeActive(chargeInfo);
		ChargeActive active = data.GetChargeActive(chargeRequest);
		string key = string.Empty;
		// A chargeRequest other than these three leaves key empty, and updateView is still called
		// with it.
		switch (chargeRequest)
		{
			case (int)ActivityEnum.FIRSTCHARGE_REQUEST:
				key = "ShowFirstReward";
				break;

			case (int)ActivityEnum.ONECHAGE_REQUEST:
				key = "ShowOnceReward";
				break;

			case (int)ActivityEnum.SUMCHARGE_REQUEST:
				key = "ShowTotalReward";
				break;
		}
		updateView(key, active);
	}

	private void RequestGetReward(RequestGetReward request)
	{
		if (request == null)
		{
			return;
		}
		// Stored before sending so ProcessGetReward can fill in result and remainCount on this
		// object.
		requestGetReward = request;
		GM_RequestGetReward pdata = new GM_RequestGetReward();
		// The server's type is zero-based relative to FIRSTCHARGE_REQUEST; for example, with
		// FIRSTCHARGE_REQUEST = 101, a request type of 103 is sent as 2.
		pdata.type = request.type - (int)ActivityEnum.FIRSTCHARGE_REQUEST;
		pdata.whichone = request.whichOne;
		pdata.objectid = (int)request.giftBagId;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<GM_RequestGetReward>((int)GameMessage.GM_REQUEST_GETREWARD, pdata);
		}
	}

	private void ProcessGetReward(GTNetPacket packet)
	{
        GM_GetReward_Result result = FTGameClient.DeserializeProtoBuf<GM_GetReward_Result>(packet);
		requestGetReward.result = result.result;
		if (result.result == 0)
		{
			int type = requestGetReward.type;
			// type here is the unshifted request type; when it is nonzero, the cached entry at
			// index whichOne gets chargeState 2.
			if (type != 0)
			{
				ChargeActive active = ActiveManager.GetInstance().GetChargeActive(type);
				if (active != null && active.list != null && active.list[requestGetReward.whichOne] != null)
				{
					active.list[requestGetReward.whichOne].chargeState = 2;
				}
			}
			// Only on success is leftTimes copied to remainCount; the pending count drops by one
			// and the first-charge type skips the welfare badge refresh.
			requestGetReward.remainCount = result.leftTimes;
			ActiveManager.GetInstance().ReduceHasReceiveActive(type, 1);
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10011.mp3"));
			if (type != (int)ActivityEnum.FIRSTCHARGE_REQUEST)
			{
				RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
			}
		}
		else if (result.result == 7)
		{
			//提示每日领奖奖品超限
			string str = Localization.Localize("FirstCharge Tip DayLimit");
			str = string.Format(str, result.leftTimes);
			GTDialogManager.DialogBox(str);
		}
		else if (result.result == 6)
		{
			//提示奖品领取失败 背包空间不足
			string str = Localization.Localize("bag full receive error 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
		}
		// Runs for every result code, so the view can read result from the request object.
		updateView("UpdateGetRewardResult", requestGetReward);
	}

	private void RequestGetCdKey(string cdKey)
	{
		GM_RequestUseCDKey pdata = new GM_RequestUseCDKey();
		pdata.cdkey = cdKey;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<GM_RequestUseCDKey>((int)GameMessage.GM_USE_KEY_REQUEST, pdata);
		}
	}

	private void ProcessGetCdKey(GTNetPacket packet)
	{
		GM_UseCDkeyReturn cdKeyResult = FTGameClient.DeserializeProtoBuf<GM_UseCDkeyReturn>(packet);
		updateView("GetGoodsByCdKeyResult", cdKeyResult);
	}

	private void RequestGift(int data)
	{
		GM_OtherActivity pdata = new GM_OtherActivity();
		pdata.activityid = data;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<GM_OtherActivity>((int)GameMessage.GM_GB_REQUEST_FROM_CLIENT, pdata);
		}
	}

	/// <summary>
	/// data[0] must be a boxed int and data[1] a boxed long, since unboxing to another type throws;
	/// with fewer than two elements nothing is sent.
	/// </summary>
	private void RequestReceiveGift(object[] data)
	{
		if (data == null)
		{
			return;
		}
		if (data.Length < 2)
		{
			return;
		}

		GM_Reward pdata = new GM_Reward();
		pdata.activityid = (int)data[0];
		pdata.giftbagid = (long)data[1];
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<GM_Reward>((int)GameMessage.GM_GB_REWARD_FROM_CLIENT, pdata);
		}
	}

	private void RequestReceiveOnline()
	{
		// Only the activity id is set; giftbagid keeps its default.
		GM_Reward pdata = new GM_Reward();
		pdata.activityid = (int)ActivityEnum.ONLINETIME_REQUEST;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<GM_Reward>((int)GameMessage.GM_GB_REWARD_FROM_CLIENT, pdata);
		}
	}

	/// <summary>
	/// A bag with activity id 203 goes to the gift cache and any other id goes to the online cache;
	/// when baginfos is missing, GetGiftBag returns null and that null is still stored and sent.
	/// </summary>
	private void ProcessGiftBagInfo(GTNetPacket packet)
	{
		GM_GiftBag pdata = FTGameClient.DeserializeProtoBuf<GM_GiftBag>(packet);
		GiftBag info = GetGiftBag(pdata);
		ActiveManager data = ActiveManager.GetInstance();
		if (pdata.activityid == 203)
		{
			data.UpdateGiftActive(info);
		}
		else
		{
			data.UpdateOnlineActive(info);
		}
		updateView("NotifyShowGiftBagContent", info);
	}

	private void ProcessReceiveGiftBag(GTNetPacket packet)
	{
		GM_Reward reward = FTGameClient.DeserializeProtoBuf<GM_Reward>(packet);
		int activityID = reward.activityid;
		// On flag 0, for activities 403 and 404, the first cached bag whose num equals giftbagid
		// is removed. The pending count then drops and the welfare badge refreshes. The view gets
		// the reply whatever the flag.
		if (reward.flag == 0)
		{
			if (activityID == 404 || activityID == 403)
			{
				GiftBag onlineActive = ActiveManager.GetInstance().GetOnlineActive(activityID);
				if (onlineActive != null)
				{
					List<GiftBagInfo> list = onlineActive.activityReward;
					if (list != null)
					{
						for (int i = 0; i < list.Count; i++)
						{
							GiftBagInfo itemInfo = list[i];
							if (itemInfo != null && itemInfo.num == reward.giftbagid)
							{
								list.RemoveAt(i);
								break;
							}
						}
					}
				}
			}
			ActiveManager.GetInstance().ReduceHasReceiveActive(activityID, 1);
			RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
		}
		updateView("GiftRewardReturn", reward);
	}

	private void ProcessOnlineData(GTNetPacket packet)
	{
		// Cancels any scheduled tick first; otherwise calling OnlineTimeCountDown below would
		// start a second chain and the time would drop twice per second.
		CancelInvoke("OnlineTimeCountDown");
		GM_OnlineData pdata = FTGameClient.DeserializeProtoBuf<GM_OnlineData>(packet);

		if (pdata == null)
		{
			return;
		}
		ActiveManager data = ActiveManager.GetInstance();
		data.OnlineTime = pdata.lefttime;

		if (pdata.objects != null && pdata.objects.Count > 0)
		{
			for (int i = 0; i < pdata.objects.Count; i++)
			{
				GM_RewardObject rewardPdata = pdata.objects[i];
				data.AddOnlineReward(rewardPdata);
			}
		}

		// A positive time starts the countdown, which decrements at once: lefttime 65 leaves
		// OnlineTime at 64 right away.
		if (pdata.lefttime > 0)
		{
			OnlineTimeCountDown();
		}
		else
		{
			// Zero gives finish 1 and text "0", while a negative time gives finish 0 and text
			// "-1".
			int finish = 0;
			if (pdata.lefttime == 0)
			{
				finish = 1;
			}
			timeStr = TransferOnlineTimeToStr(pdata.lefttime);
			data.UpdateHasReceiveActive((int)ActivityEnum.ONLINETIME_REQUEST, finish);
			if (RockonTime != null)
			{
				RockonTime(timeStr);
			}
		}
	}

	private void ProcessReceiveOnlineReward(GTNetPacket packet)
	{
		GM_GetOnlineResult result = FTGameClient.DeserializeProtoBuf<GM_GetOnlineResult>(packet);
		// Results 0 and 3 are both taken as claimed; any result, accepted or not, is still sent to
		// the view.
		if (result.m_result == 0 || result.m_result == 3)
		{
			ActiveManager data = ActiveManager.GetInstance();
			data.ReduceHasReceiveActive((int)ActivityEnum.ONLINETIME_REQUEST, 1);
			data.OnlineTime = result.nextlefttime;
			if (result.nextlefttime > 0)
			{
				// Cancelled before restarting, for the same reason as in ProcessOnlineData: to
				// avoid two tick chains.
				CancelInvoke("OnlineTimeCountDown");
				OnlineTimeCountDown();
			}
			else
			{
				timeStr = TransferOnlineTimeToStr(result.nextlefttime);
				if (RockonTime != null)
				{
					RockonTime(timeStr);
				}
			}
		}
		updateView("OnlineRewardReturn", result);
	}

	private void RequestActivityList(ActivityEnum request)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			GM_OtherActivityClass pdata = new GM_OtherActivityClass();
			pdata.activityclass = (int)request;
			client.SendProtoBuf<GM_OtherActivityClass>((int)GameMessage.GM_GB_ACTIVITYS_REQUEST_FROM_CLIENT, pdata);
		}
	}

	private void RequestOnlineData()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)(GameMessage.GM_GET_ONLINE_DATA));
		}
	}

	private void ReceiveOnlineReward()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)(GameMessage.GM_GET_ONLINE_REWARD));
		}
	}

	private void RequestHasReceiveGiftBagNum()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG);
		}
	}

	private void ProcessActivityList(GTNetPacket packet)
	{
		GM_OtherActivityPack pdata = FTGameClient.DeserializeProtoBuf<GM_OtherActivityPack>(packet);
		List<GM_OtherActivity> list = pdata.activitys;
		updateView("ShowActiveBtn", list);

		// The list is sent to the view on every reply, but the pending-count request only follows
		// the first one.
		if(!requestActiveItem)
		{
			requestActiveItem = true;
			RequestHasReceiveGiftBagNum();
		}
	}

	/// <summary>
	/// Server push for one new gift: it adds one pending count for that activity, shows its button
	/// and refreshes the matching badge.
	/// </summary>
	private void ProcessHasReceiveGiftBag(GTNetPacket packet)
	{
		GM_NotifyHasGiftBag pdata = FTGameClient.DeserializeProtoBuf<GM_NotifyHasGiftBag>(packet);
		ActivityEnum activityEnum = (ActivityEnum)pdata.ActivityId;
		ActiveManager.GetInstance().AddHasReceiveActive(pdata.ActivityId, 1);
		updateView("ShowHasReceiveBtn", pdata.ActivityId);
		RequestReceiveNum(activityEnum);
	}

	private void ProcessReceiveGiftBagNum(GTNetPacket packet)
	{
		GM_ActivityList pdata = FTGameClient.DeserializeProtoBuf<GM_ActivityList>(packet);
		ActiveManager data = ActiveManager.GetInstance();
		// The counts are rebuilt, not merged: clearing first drops counts from earlier replies,
		// and an id listed twice is added twice.
		data.ClearAllReceiveActive();
		List<int> list = pdata.activityid;
		if (list != null && list.Count > 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				int item = list[i];
				data.AddHasReceiveActive(item, 1);
			}
		}
	}

	private void RequestPhoneGift()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_CELLPHONEGIFT_OPEN_REQUEST);
		}
	}

	private void RequestSubmitPhone(string phone)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			GM_CellphoneGift_GetCode_Request request = new GM_CellphoneGift_GetCode_Request();
			request.phoneNum = phone;
			client.SendProtoBuf<GM_CellphoneGift_GetCode_Request>((int)GameMessage.GM_CELLPHONEGIFT_GETCODE_REQUEST, request);
		}
	}

	private void RequestSubmitVerifyCode(string code)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			GM_CellphoneGift_VerificationCode_Request request = new GM_CellphoneGift_VerificationCode_Request();
			request.verifCode = code;
			client.SendProtoBuf<GM_CellphoneGift_VerificationCode_Request>((int)GameMessage.GM_CELLPHONEGIFT_VERICODE_REQUEST, request);
		}
	}

	/// <summary>
	/// GM_ZERO asks for the total across all activities instead of one activity's count.
	/// </summary>
	private int GetHasReceiveNum(ActivityEnum aEnum)
	{
		ActiveManager data = ActiveManager.GetInstance();
		int count = 0;
		if (aEnum != ActivityEnum.GM_ZERO)
		{
			count = data.FindHasReceiveActiveNum((int)aEnum);
		}
		else
		{
			count = data.FindAllHasReceiveActiveNum();
		}
		return count;
	}

	/// <summary>
	/// Maps an activity to its badge, with NPG_MOREACTIVITY for unlisted types, and always sets the
	/// badge number. Example: ONLINETIME_REQUEST maps to NPG_LINGBAG, and a count of 1 shows the
	/// effect.
	/// </summary>
	private void RequestReceiveNum(ActivityEnum requestType)
	{
		SYSTEM_UNLOCK_LIST sysType = SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY;
		switch (requestType)
		{
			case ActivityEnum.FIRSTCHARGE_REQUEST:
				sysType = SYSTEM_UNLOCK_LIST.NPG_FRISTBAG;
				break;

			case ActivityEnum.ONLINETIME_REQUEST:
				sysType = SYSTEM_UNLOCK_LIST.NPG_LINGBAG;
				break;

			case ActivityEnum.LOGINREWARD_REQUEST:
				sysType = SYSTEM_UNLOCK_LIST.NPG_DAYCARD;
				break;
				
			default:
				break;
		}
		int hasReceived = GetHasReceiveNum(requestType);
		NewGuidanceManage.GetInterface().nofitySetFunctionNumber(sysType, hasReceived);
		if (hasReceived > 0)
		{
			NewGuidanceManage.GetInterface().notifyDisplayEffect(sysType, true);
		}
		else
		{
			NewGuidanceManage.GetInterface().notifyHiddenEffect(sysType);
		}
	}

	/// <summary>
	/// Ids not in the switch return at once. MOREACTIVITY and WELFAREACTIVITY keep GM_ZERO, so they
	/// count over all activities and are the only ids whose number is set; the other three only
	/// toggle the effect.
	/// </summary>
	public void RequestReceiveNum(SYSTEM_UNLOCK_LIST id)
	{
		ActivityEnum requestType = ActivityEnum.GM_ZERO;
		switch (id)
		{
			case SYSTEM_UNLOCK_LIST.NPG_FRISTBAG:
				requestType = ActivityEnum.FIRSTCHARGE_REQUEST;
				break;
			case SYSTEM_UNLOCK_LIST.NPG_LINGBAG:
				requestType = ActivityEnum.ONLINETIME_REQUEST;
				break;
			case SYSTEM_UNLOCK_LIST.NPG_DAYCARD:
				requestType = ActivityEnum.LOGINREWARD_REQUEST;
				break;
			case SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY:
			case SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY:
				break;
			default:
				return;
		}
		int hasReceived = GetHasReceiveNum(requestType);
		if (id == SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY || id == SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY)
		{
			NewGuidanceManage.GetInterface().nofitySetFunctionNumber(id, hasReceived);
		}

		if (hasReceived > 0)
		{
			NewGuidanceManage.GetInterface().notifyDisplayEffect(id, true);
		}
		else
		{
			NewGuidanceManage.GetInterface().notifyHiddenEffect(id);
		}
	}

	/// <summary>
	/// Converts the protobuf bag; a bag info with null objs gets a null rewardObjList, and null
	/// entries inside objs are skipped.
	/// </summary>
	private GiftBag GetGiftBag(GM_GiftBag pdata)
	{
		if (pdata == null)
		{
			return null;
		}
		List<GM_GiftBagInfo> list = pdata.baginfos;
		if (list == null)
		{
			return null;
		}
		GiftBag giftBag = new GiftBag();
		List<GiftBagInfo> bagInfos = new List<GiftBagInfo>();
		for (int i = 0; i < list.Count; i++)
		{
			GiftBagInfo vo = new GiftBagInfo();
			List<RewardObj> rewardObjs = new List<RewardObj>();
			GM_GiftBagInfo item = list[i];
			List<GM_GiftBagObj> objs = item.objs;
			if (objs == null)
			{
				rewardObjs = null;
			}
			else
			{
				for (int j = 0; j < objs.Count; j++)
				{
					GM_GiftBagObj bagObj = objs[j];
					if (bagObj != null)
					{
						RewardObj rewardObj = new RewardObj(bagObj.objid, bagObj.count);
						rewardObjs.Add(rewardObj);
					}
				}
			}
			vo.rewardObjList = rewardObjs;
			vo.giftBagId = item.giftbagid;
			vo.chargeState = item.flag;
			vo.bagName = item.bagname;
			vo.level = item.level;
			vo.num = item.num;
			vo.getRewardTime = item.time;
			bagInfos.Add(vo);
		}
		giftBag.activityReward = bagInfos;
		giftBag.activityID = pdata.activityid;
		giftBag.count = pdata.count;
		giftBag.activityTime = pdata.activitytime;
		giftBag.activityDescribe = pdata.activitydescrible;
		giftBag.downTime = pdata.downtime;
		return giftBag;
	}

	#region 在线奖励相关

	private void OnlineTimeCountDown()
	{
		ActiveManager data = ActiveManager.GetInstance();
		// The shared OnlineTime is decremented before it is shown, so the text is the time left
		// after this second.
		int time = --data.OnlineTime;
		timeStr = TransferOnlineTimeToStr(time);
		// Example: OnlineTime 2 ticks to 1 and schedules again; the next tick reaches 0, adds one
		// pending online reward, refreshes NPG_LINGBAG and stops scheduling.
		if (time <= 0)
		{
			data.AddHasReceiveActive((int)ActivityEnum.ONLINETIME_REQUEST, 1);
			RequestReceiveNum(ActivityEnum.ONLINETIME_REQUEST);
		}
		else
		{
			// Invoke and CancelInvoke find this method by its string name, so renaming the method
			// breaks the countdown and its cancellation.
			Invoke("OnlineTimeCountDown", 1);
		}
		if (RockonTime != null)
		{
			RockonTime(timeStr);
		}
	}

	private string TransferOnlineTimeToStr(int time)
	{
		if (time > 0)
		{
			// Only the span's Minutes and Seconds parts, each formatted by
			// MathOperation.CalculateTime, are joined; its Hours part isn't used.
			TimeSpan span = MathOperation.SecondToTime(time);
			return String.Join(":", new string[]
			{
				MathOperation.CalculateTime(span.Minutes),
				MathOperation.CalculateTime(span.Seconds)
			});
		}
		else if (time == 0)
		{
			return "0";
		}
		return "-1";
	}

	/// <summary>
	/// Replaces the queue and shows its first item at once.
	/// </summary>
	public void SetFlyGoods(List<RewardObj> list)
	{
		onlineInfoList = list;
		FlyGoodsWord();
	}

	private void FlyGoodsWord()
	{
		// An empty or null queue ends the once-per-second chain started below.
		if (onlineInfoList == null || onlineInfoList.Count == 0)
		{
			return;
		}
		string perfix = Localization.Localize("special symbol");
		string replaceText = Localization.Localize("get good");
		RewardObj obj = onlineInfoList[0];
		if (obj != null)
		{
			Type_Object type = Local_Type_Object.getInstance().GetObj((uint) obj.TypeId);
			string color = Utility.GetEquipColor(type);
			// Builds the colored name: the color code, the prefix with the item name inserted
			// after its first character, then "[-]"; Insert at index 1 needs a prefix of at least
			// one character.
			color = String.Join(string.Empty, new string[] {color, perfix.Insert(1, type.m_name), "[-]"});
			PromptMessage.GetInterface().notifyOneEvent((Vector3) Vector2.zero, string.Format(replaceText, color, obj.Count), false);
		}
		// The entry is removed and the next call scheduled even when the entry was null, so null
		// entries use up one second each.
		onlineInfoList.RemoveAt(0);
		Invoke("FlyGoodsWord", 1);
	}

	#endregion
}
