/*
 * Runs the role-selection stage of login on the client. It registers one handler for a fixed set
 * of logic-server commands and sends role-list, create, delete, random-name and role-login
 * requests over the logic client. It turns the replies into view updates, dialogs, saved
 * preferences and scene changes. Fields carry state from a request to its reply: SendDeleteRoleMsg
 * prepares m_delete_result for the delete reply to fill, and a successful create reply sets the
 * static m_is_create flag that the next role-login reply reads and clears. The role id saved under
 * LoginNormal.m_login_role_id is written on login and on a successful create, removed on a failed
 * login or when the matching role is deleted, and read when the server allows a queued login.
 */
using UnityEngine;

public class LoginRoleModel : BaseModel
{
	/// <summary>
	/// Name from the latest name reply; SendRoleName hands it to the view.
	/// </summary>
	private string m_role_name;
	/// <summary>
	/// Null until SendDeleteRoleMsg creates it with the role id; the delete reply then fills in its
	/// result.
	/// </summary>
	private LoginDeleteRoleResult m_delete_result;
	/// <summary>
	/// Cached queue window, so a second queue notice refreshes the open window instead of opening
	/// another; CloseWindow(ref) on the take-login notice resets it.
	/// </summary>
	private GTWindow m_win;
	/// <summary>
	/// Latest queue notice; OpenQueenWindowCallback changes no labels while this is null.
	/// </summary>
	private PBMessage.GM_LoginQueen_Info m_queen_info;
	private GTTimer m_timer;
	private LoginModel m_login_model;

	public LoginRoleModel(Model_Type model_id) : base(model_id)
	{
	}

	/// <summary>
	/// Static, so it is shared by every instance and read by the static gotoCreate as well as by
	/// the login reply.
	/// </summary>
	private static bool m_is_create = false;
	/// <summary>
	/// The same array is passed to register and unregister, so both calls cover the same commands;
	/// any command with no matching case in OnRecvMessageLogic is ignored.
	/// </summary>
	private static int[] COMMANDS_LOGIC = new int[] { 401, 408, 414, 412, 410, 214, 215, 21850 };
	/// <summary>
	/// Holds the role-login reply only when it follows a successful creation.
	/// </summary>
	public static PBMessage.GM_CheckRoleInfo m_RoleDataPack = null;

	/// <summary>
	/// Registers the handler and caches the login model; the "as" cast leaves m_login_model null if
	/// the lookup does not return a LoginModel, and replies then skip stopping its timer.
	/// </summary>
	private void Start()
	{
		base.Start();
		RegisterMsg();
		m_login_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
	}

	public override void OnPlayerLogin()
	{
	}

	/// <summary>
	/// After this, and after OnDestroy, packets with these commands no longer reach
	/// OnRecvMessageLogic.
	/// </summary>
	public override void OnPlayerLogout()
	{
		UnRegisterMsg();
	}

	private void OnDestroy()
	{
		UnRegisterMsg();
	}

	private void UnRegisterMsg()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			// A new delegate bound to the same instance method compares equal to the one created
			// in RegisterMsg.
			client.UnRegisterMessageHandler(COMMANDS_LOGIC, new OnRecvMessageDelegate(OnRecvMessageLogic));
		}
	}

	private void RegisterMsg()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.RegisterMessageHandler(COMMANDS_LOGIC, new OnRecvMessageDelegate(OnRecvMessageLogic));
		}
	}

	/// <summary>
	/// Stops the wait indicator first. The window opens asynchronously and fills its labels in the
	/// callback; a cached window is refilled directly.
	/// </summary>
	private void OpenQueueWindow()
	{
		Wait.stopWait("LoginChooseArea");
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		if (scene == null)
		{
			return;
		}
		if (m_win == null)
		{
			ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_login/ui_queue", GTWindow.WindowLayer.Dialog, typeof(LoginQueueWindow), new ZalveFen.GTWindowManager.OpenWindowCallback(OpenQueenWindowCallback));
		}
		else
		{
			OpenQueenWindowCallback(m_win);
		}
	}

	/// <summary>
	/// Label3 and Button Cancel are looked up as siblings of Label2, so if Label2 is not found
	/// neither the countdown nor the cancel click is set up. With yourplace 37, Label1 shows the
	/// localized text followed by "37".
	/// </summary>
	private void OpenQueenWindowCallback(GTWindow win)
	{
		m_win = win;
		if (m_win != null && m_queen_info != null)
		{
			FallenTitan.FTFunctionClass.ChangeLabeText(m_win.transform, "Camera/Panel/AnchorCenter/Background/Label1", Localization.Localize("login queen txt0") + m_queen_info.yourplace.ToString());
			UILabel label = FallenTitan.FTFunctionClass.ChangeLabeText(m_win.transform, "Camera/Panel/AnchorCenter/Background/Label2", Localization.Localize("login queen txt1"));
			if (label != null)
			{
				Transform child = label.transform.parent.Find("Label3");
				if (child != null)
				{
					m_timer = child.GetComponent<GTTimer>();
					if (m_timer != null)
					{
						// Restarts the countdown from the server's waitsec each time a queue
						// notice arrives.
						m_timer.OnReset(m_queen_info.waitsec);
						// ReceiveTimeFinished is empty, so the end of the countdown triggers
						// nothing here.
						m_timer.m_OnFiished = new GTTimer.OnFinished(ReceiveTimeFinished);
					}
				}
				child = label.transform.parent.Find("Button Cancel");
				if (child != null)
				{
					UIEventListener.Get(child.gameObject).onClick = new UIEventListener.VoidDelegate(OnClickCancel);
				}
			}
		}
	}

	/// <summary>
	/// Leaving the queue closes the window, stops the countdown and disconnects the logic client.
	/// It returns to the new-login scene only when the current scene is named FTSceneLoginRole.
	/// </summary>
	private void OnClickCancel(GameObject obj)
	{
		if (m_win != null)
		{
			ZalveFen.GTWindowManager.closeWindow(m_win.gameObject);
		}
		if (m_timer != null)
		{
			m_timer.stop();
		}
		FallenTitan.FTClientManager.GetManager().Disconnect(FallenTitan.FTClientManager.ClientId.Logic);
		Helper.LogError("loginRolemodel::onClickCancel");
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		if (scene != null && scene.name == "FTSceneLoginRole")
		{
			ZalveFen.GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneNewLogin), scene, null);
		}
	}

	private void ReceiveTimeFinished(GameObject obj)
	{
	}

	/// <summary>
	/// Collects platform, channel, version and device identifiers for outgoing requests; serverid
	/// is left unset here and only the delete request fills it in.
	/// </summary>
	private PBMessage.GMLogServerInfo CreateLogServerInfo()
	{
		PBMessage.GMLogServerInfo info = new PBMessage.GMLogServerInfo();
		info.platformid = (int)GameApplicationInformation.getRunTimePlatform();
		info.ditchid = GameApplicationInformation.getInstance().Channel();
		info.version = GameApplicationInformation.Version();
		info.deviceUUID = GameApplicationInformation.getInstance().getDeviceID();
		info.macAddress = GameApplicationInformation.getInstance().getMAC();
		info.idfa = GameApplicationInformation.getInstance().getIDFA();
		info.token = GameApplicationInformation.getInstance().getTokten();
		info.devicetype = GameApplicationInformation.getInstance().getDeviceName();
		return info;
	}

	/// <summary>
	/// Returns without sending when the request is null, there is no current scene, or the account
	/// id is 0.
	/// </summary>
	private void SendCreateRole(PBMessage.GMRoleCreate role_info)
	{
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		if (role_info == null || scene == null)
		{
			return;
		}
		if (role_info.m_AccountID == 0)
		{
			return;
		}
		Helper.Log(role_info.m_RoleName);
		Helper.Log("send create");
		// The name is stored locally before sending, whatever the create reply turns out to be.
		FallenTitan.FTPlayerLocal.roleInfo.m_Name = role_info.m_RoleName;
		role_info.m_info = CreateLogServerInfo();
		// The area comes from saved preferences and defaults to 0 when none was stored.
		role_info.m_area = PlayerPrefs.GetInt(LoginNormal.m_login_area_id, 0);
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<PBMessage.GMRoleCreate>(407, role_info);
		}
	}

	/// <summary>
	/// The reply arrives as GM_ROLENAME_REQUEST_RETURN and reaches the view through SendRoleName.
	/// </summary>
	private void SendRoleNameMsg(int pro)
	{
		PBMessage.GMRoleNameRequest request = new PBMessage.GMRoleNameRequest();
		request.m_RoleProfession = pro;
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<PBMessage.GMRoleNameRequest>(413, request);
		}
	}

	private void SendDeleteRoleMsg(int roleID)
	{
		PBMessage.GM_RoleDelete_Request request = new PBMessage.GM_RoleDelete_Request();
		request.accountid = FallenTitan.FTPlayerLocal.accountId;
		// Forgets the saved role if it is the one being deleted, so a later take-login notice does
		// not log in with it; int.Parse throws FormatException if the stored string is not an
		// integer.
		if (PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
		{
			int savedRoleId = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));
			if (savedRoleId == roleID)
			{
				PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
			}
		}
		request.roleID = roleID;
		PBMessage.GMLogServerInfo info = CreateLogServerInfo();
		info.serverid = FallenTitan.FTPlayerLocal.areaId;
		request.m_info = info;
		// Replaces any earlier pending result, so only the latest delete request is matched with
		// its reply.
		m_delete_result = new LoginDeleteRoleResult();
		m_delete_result.role_id = roleID;
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<PBMessage.GM_RoleDelete_Request>(409, request);
		}
	}

	private void SendLoginMsg(int roleID)
	{
		GameApplicationInformation.getInstance().SendEvent(1008, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.accountId, false);
		PBMessage.GMRoleLogin request = new PBMessage.GMRoleLogin();
		request.m_AccountID = FallenTitan.FTPlayerLocal.accountId;
		// The role id is saved before the connection check, so it stays saved even when the
		// request is only logged and not sent.
		PlayerPrefs.SetString(LoginNormal.m_login_role_id, roleID.ToString());
		request.m_RoleID = roleID;
		request.m_randstr = "devuser";
		request.m_info = CreateLogServerInfo();
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			if (client.IsConnected())
			{
				client.SendProtoBuf<PBMessage.GMRoleLogin>(411, request);
			}
			else
			{
				Helper.LogError("get logic server is not connect ");
			}
		}
		else
		{
			Helper.LogError("get logic server failed ");
		}
	}

	private void SendRoleListMsg()
	{
		PBMessage.GMRoleListRequest request = new PBMessage.GMRoleListRequest();
		request.m_accountID = FallenTitan.FTPlayerLocal.accountId;
		request.m_area = PlayerPrefs.GetInt(LoginNormal.m_login_area_id, 0);
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf<PBMessage.GMRoleListRequest>(400, request);
		}
	}

	/// <summary>
	/// Sets the local role, creates the first-feel battle and loads FTSceneMain through a coroutine
	/// on the scene manager.
	/// </summary>
	private void gotoFirstFb(Profession pro, int id)
	{
		FallenTitan.FTPlayerLocal.roleInfo.m_profession = (int)pro;
		FallenTitan.FTPlayerLocal.roleInfo.m_RoleID = id;
		FTSceneManager.FIRST_SCENE_TYPE = typeof(FTSceneMain);
		FTSceneMain.Intent intent = new FTSceneMain.Intent();
		intent.id = 10100;
		intent.sceneId = FallenTitan.FTWorldInformation.Instance().getSceneIdById(intent.id);
		BattleBase.create(0, BATTLETYPE.BATTLE_FIRST_FEEL);
		string roleName = "warrior";
		Profession profession = Profession.P_WARRIOR;
		// Any profession outside these four cases keeps the warrior defaults; for example P_SAINTS
		// gives the name "pastor".
		switch (pro)
		{
			case Profession.P_ARCHER:
				roleName = "archer";
				profession = Profession.P_ARCHER;
				break;
			case Profession.P_MAGE:
				roleName = "mage";
				profession = Profession.P_MAGE;
				break;
			case Profession.P_WARRIOR:
				roleName = "warrior";
				profession = Profession.P_WARRIOR;
				break;
			case Profession.P_SAINTS:
				roleName = "pastor";
				profession = Profession.P_SAINTS;
				break;
		}
		FTSceneManager.GetManager().roleName = roleName;
		FTSceneManager.GetManager().profession = profession;
		FTSceneManager.GetManager().seeRoleLv = 1;
		// Four fashion slots, all zero.
		FTSceneManager.GetManager().fashionInfo = new int[4];
		FTSceneManager.GetManager().weaponId = 0;
		FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneMain), null, intent));
	}

	/// <summary>
	/// A positive id logs the role in locally, sends the empty 13700 message, raises RoleInfoReady
	/// and uploads role info with the current m_is_create. Unlike the login reply, it neither calls
	/// ModelManager.OnPlayerLogin nor checks that the client is connected. Otherwise it shows the
	/// dialog keyed "role login " plus the id (id -3 gives "role login -3") and forgets the saved
	/// role.
	/// </summary>
	public static void gotoCreate(PBMessage.GM_CheckRoleInfo pack)
	{
		if (pack.id > 0)
		{
			FallenTitan.FTCharacterManager.GetManager().OnPlayerLocalLogin(pack);
			FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
			if (client != null)
			{
				client.SendMessageEmpty(13700);
			}
			ClientEvent.singleton().sendEvent(EventId.RoleInfoReady, new EventBase());
			GameApplicationInformation.getInstance().uploadRoleInfo(FallenTitan.FTPlayerLocal.roleInfo.m_Level, (int)FallenTitan.FTPlayerLocal.roleInfo.diamond, pack.id.ToString(), FallenTitan.FTPlayerLocal.roleInfo.m_Name, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.serverName, m_is_create);
			GameApplicationInformation.getInstance().uploadRoleInfo(FallenTitan.FTPlayerLocal.roleInfo.m_Level, (int)FallenTitan.FTPlayerLocal.roleInfo.diamond, pack.id.ToString(), FallenTitan.FTPlayerLocal.roleInfo.m_Name, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.serverName, m_is_create);
		}
		else
		{
			GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
			Wait.stopWait("LoginChooseArea");
			ZalveFen.GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role login " + pack.id));
			PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
		}
	}

	private void OnRecvMessageLogic(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
	{
		if (this == null)
		{
			return;
		}
		Helper.Log("OnRecvMessage " + packet.command + " " + packet.Size());
		// Every incoming command stops the login model's timer, whichever case follows.
		if (m_login_model != null && m_login_model.Timer != null)
		{
			m_login_model.Timer.Stop();
		}
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		GameMessage message = (GameMessage)packet.command;
		switch (message)
		{
			case GameMessage.GM_ROLELIST_RETURN:
				PBMessage.GMRoleListEx roleList = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleListEx>(packet);
				LoginAccountInfo.GetInstance().Role_List = roleList;
				// The list is stored on the LoginAccountInfo singleton, and the view update
				// carries null.
				SendLoginRoleList();
				break;
			case GameMessage.GM_ROLE_CREATE_RETURN:
				PBMessage.GMRoleCreateReturn createReturn = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleCreateReturn>(packet);
				// Result 0 is success: the flag is set and the new role id is saved. Any other
				// result shows a dialog keyed by it, such as "role create 2". The view receives
				// the result in both cases.
				if (createReturn.m_Result == 0)
				{
					m_is_create = true;
					PlayerPrefs.SetString(LoginNormal.m_login_role_id, createReturn.m_RoleID.ToString());
				}
				else
				{
					string key = "role create " + createReturn.m_Result.ToString();
					ZalveFen.GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize(key));
				}
				SendCreateRoleResoult(createReturn.m_Result);
				break;
			case GameMessage.GM_ROLENAME_REQUEST_RETURN:
				PBMessage.GMRoleNameReturn nameReturn = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleNameReturn>(packet);
				m_role_name = nameReturn.Name;
				SendRoleName();
				break;
			case GameMessage.GM_ROLE_LOGIN_RETURN:
				GameApplicationInformation.getInstance().SendEvent(1009, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.accountId, true);
				PBMessage.GM_CheckRoleInfo roleInfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_CheckRoleInfo>(packet);
				// The create flag is cleared here, before the id check; its value is kept in a local so
				// the upload below can still report the creation.
				bool isCreate = m_is_create;
				if (m_is_create)
				{
					m_is_create = false;
					// Only the reply that follows a creation is kept in the static field.
					m_RoleDataPack = roleInfo;
				}
				if (roleInfo.id > 0)
				{
					FallenTitan.FTCharacterManager.GetManager().OnPlayerLocalLogin(roleInfo);
					FallenTitan.FTGameClient logicClient = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
					// The empty 13700 message is sent only when the logic client is connected.
					if (logicClient != null && logicClient.IsConnected())
					{
						logicClient.SendMessageEmpty(13700);
					}
					ModelManager.GetModelManager().OnPlayerLogin();
					ClientEvent.singleton().sendEvent(EventId.RoleInfoReady, new EventBase());
					// After a creation this uploads twice: first with isCreate true, then below
					// with m_is_create, which is false by then.
					if (isCreate)
					{
						GameApplicationInformation.getInstance().uploadRoleInfo(FallenTitan.FTPlayerLocal.roleInfo.m_Level, (int)FallenTitan.FTPlayerLocal.roleInfo.diamond, roleInfo.id.ToString(), FallenTitan.FTPlayerLocal.roleInfo.m_Name, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.serverName, isCreate);
						m_is_create = false;
					}
					GameApplicationInformation.getInstance().uploadRoleInfo(FallenTitan.FTPlayerLocal.roleInfo.m_Level, (int)FallenTitan.FTPlayerLocal.roleInfo.diamond, roleInfo.id.ToString(), FallenTitan.FTPlayerLocal.roleInfo.m_Name, FallenTitan.FTPlayerLocal.areaId, FallenTitan.FTPlayerLocal.serverName, m_is_create);
				}
				else
				{
					Wait.stopWait("LoginChooseArea");
					ZalveFen.GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role login " + roleInfo.id));
					PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
				}
				Helper.Log("RoleLoginReturn" + roleInfo.id);
				break;
			case GameMessage.GM_ROLE_DELETE_RETURN:
				PBMessage.GM_RoleDelete_Return deleteReturn = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_RoleDelete_Return>(packet);
				// With no pending delete request the result is not recorded and
				// SendDeleteRoleResoult updates nothing, but the dialog still shows.
				if (m_delete_result != null)
				{
					m_delete_result.result = deleteReturn.result;
				}
				SendDeleteRoleResoult();
				ZalveFen.GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role delete " + deleteReturn.result));
				break;
			case GameMessage.GM_NOTIFY_QUEEN_INFO:
				m_queen_info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoginQueen_Info>(packet);
				OpenQueueWindow();
				break;
			case GameMessage.GM_NOTIFY_TAKELOGIN:
				// Logs in automatically only when the default login type is 0 and a non-empty role
				// id is saved; the queue window closes either way.
				if ((int)FTSceneLoginRole.m_default_login_type == 0 && PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
				{
					string savedRoleId = PlayerPrefs.GetString(LoginNormal.m_login_role_id);
					if (!string.IsNullOrEmpty(savedRoleId))
					{
						SendLoginMsg(int.Parse(savedRoleId));
					}
				}
				if (m_win != null)
				{
					ZalveFen.GTWindowManager.CloseWindow(ref m_win);
				}
				break;
			case GameMessage.GM_SENDCRCKEY:
				PBMessage.GM_Crckey crcKey = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Crckey>(packet);
				DealCodeMessageSet(crcKey);
				break;
		}
	}

	/// <summary>
	/// Resets the table, stores the key and adds each listed message id; a null packet leaves the
	/// table as it was.
	/// </summary>
	private void DealCodeMessageSet(PBMessage.GM_Crckey infoCode)
	{
		if (infoCode != null)
		{
			CodeMessageSet.TabelInit();
			CodeMessageSet.crcKey = infoCode.crcKey;
			for (int i = 0; i < infoCode.messageid.Count; i++)
			{
				CodeMessageSet.AddOneNeedCodeMsg(infoCode.messageid[i]);
			}
		}
	}

	/// <summary>
	/// Each of these helpers forwards one value to the view through updateView under a fixed key
	/// string.
	/// </summary>
	private void SendRoleName()
	{
		updateView("ReceiveRoleName", m_role_name);
	}

	private void SendCreateRoleResoult(int resoult)
	{
		updateView("ReceiveCreateRoleResoult", resoult);
	}

	private void SendDeleteRoleResoult()
	{
		// Nothing is sent when no delete request is pending.
		if (m_delete_result != null)
		{
			updateView("ReceiveDeleteRoleResoult", m_delete_result);
		}
	}

	private void SendRoleLoginResult(int result)
	{
		updateView("ReceiveRoleLoginResult", result);
	}

	private void SendLoginRoleList()
	{
		updateView("ReceiveLoginRoleList", null);
	}
}
