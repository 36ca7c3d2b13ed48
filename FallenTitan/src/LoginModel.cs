using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class LoginModel : BaseModel
{
    //login message
    private static int[] COMMANDS_LOGIN = new int[] {
                (int)GameMessage.GM_ACCOUNT_VERIFY_RETURN,
                (int)GameMessage.GM_ACCOUNT_CREATE_RETURN,
                (int)GameMessage.GM_CHOOSE_AREA_RETURN,
                (int)GameMessage.GM_STATELIST_RETURN,
                (int)GameMessage.GM_VERSION_RETURN,
                (int)GameMessage.GM_AREAACCOUNT_INFO_RETURN,
                (int)GameMessage.GM_IS_EXAMINATION_RETURN,
                (int)GameMessage.GM_IS_SERVERONLOGINNOTICE_RETURN
			    ,(int)GameMessage.GM_TEASTACCOUNT_RETURN
                ,(int)GameMessage.GM_BANDTESTACCOUNT_RETURN
    };

    private static int[] COMMANDS_LOGIC = new int[] 
    { 
        (int)GameMessage.GM_ROLELIST_RETURN
    };



    private CAccountPassword m_current_account_password = null;
    private CVerifyVersionReturn m_verify_version = null;
    private CAccountExistRequestReturn m_account_exist_return = null;
    public bool m_is_verify_version = false;
    public CAccountReturn m_account_return = null;
    private CAccountCreateReturn m_account_create_return = null;
    public SD_Area m_current_area = null;
    private Timer m_timer = null;
    private GM_ChooseAreaReturn m_area_return = null;
    private SD_AreaList mAreaList = null;
    private SM_DBAreaAccount m_area_account = null;
    private bool requestNotice = false;
    public static bool bAllowTryPlayVesion = false;
    public static readonly string m_login_TryAccount_key = "Login TryAccount";
    public static readonly string m_login_TryPassword_key = "Login TryPassword";
    public static readonly string m_login_TryAccountForBind_key = "Login TryAccountForBind";
    public static readonly string m_login_TryPasswordForBind_key = "Login TryPasswordForBind";
    public static readonly string m_login_RegistUID_key = "Login RegistUID_key";
    public static readonly string m_login_TryAccountLogonNum_key = "login_TryAccountLogonNum_key";
    public string GetCurAccount()
    {
        if (null != m_current_account_password)
        {
            return m_current_account_password.m_account;
        }
        else
        {
            return string.Empty;
        }
    }
    public LoginModel(Model_Type model_id)
        :base(model_id)
    {}
    public Timer Timer
    {
        get	{ return m_timer;}
    }
    public static int m_find_area_id;
    public static bool FindAreaByID(SD_Area area)
    {
        if (null == area)
        {
            return false;
        }
        if (area.m_id == m_find_area_id)
        {
            return true;
        }
        return false;
    }
    public SD_Area FindArea(int area_id)
    {
        if (null == mAreaList)
        {
            return null;
        }
        m_find_area_id = area_id;
        return mAreaList.m_Area.Find(LoginModel.FindAreaByID);
    }
    private void Awake()
    {
        base.Start();
        Helper.Log("register  login message");
        this.RegisterMsg();

        requestNotice = true;

        //content datas
        m_verify_version = new CVerifyVersionReturn();
        m_account_exist_return = new CAccountExistRequestReturn();
        m_account_return = new CAccountReturn();
        m_account_create_return = new CAccountCreateReturn();

        //timer
        m_timer = new Timer(10.0f);
        m_timer.tick += this.ChooseAreaTimeOut;
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (null != m_timer)
        {
            m_timer.Update();
        }
    }

    // The role is in the game, whose way into the city drops the login connection: the handlers go
    // before it, so that a bind's connection registers them again (ReContentSerceAndToBind).
    public override void OnPlayerLogin()
    {
        this.UnRegisterMsg();
    }

    public override void OnPlayerLogout()
    {
        this.UnRegisterMsg();
    }

    private void OnDestroy()
    {
        this.UnRegisterMsg();
    }

    private void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            bLisnering = true;
            client.RegisterMessageHandler(LoginModel.COMMANDS_LOGIN, OnRecvMessage);
        }
    }

    private void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            bLisnering = false;
            client.UnRegisterMessageHandler(LoginModel.COMMANDS_LOGIN, OnRecvMessage);
        }
        // The logic commands were registered on the logic server's client (OnConnectLogicServer).
        FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != logic)
        {
            logic.UnRegisterMessageHandler(LoginModel.COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }

    private void SendVerifyVersionMsg(string version)
    {
        GM_VerifyVersion request = new GM_VerifyVersion();
        request.version = version;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            m_timer.Restart();
            client.SendProtoBuf<GM_VerifyVersion>((int)GameMessage.GM_VERIFY_VERSION, request);
        }
    }

    private void SendAccoountExitMsg(string account)
    {
        GM_AccountExistRequest request = new GM_AccountExistRequest();
        request.m_AccountName = account;
        m_timer.Restart();

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_AccountExistRequest>((int)GameMessage.GM_ACCOUNT_REQUEST, request);
        }
    }

    CAccountPassword LoginUIUserinfo;
    private void LoginUIUserLogon(CAccountPassword info)
    {
        LoginUIUserinfo = info;
    }

    bool bWillBindThisLogin = false;
    private void SendAccountVerifyMsg(CAccountPassword info)
    {
        GameApplicationInformation.getInstance().SendEvent(1002, 0, 0, false);
        if(null == info)
        {
            return;
        }
        GM_AccountRequest request = new GM_AccountRequest();
        request.m_AccountName = info.m_account;
        request.m_Password = info.m_password;
        request.platform = info.m_platform;
        m_current_account_password = info;
        GM_AccountLog accountoLog = new GM_AccountLog();
        accountoLog.accountID = 0;
        accountoLog.platformID = (int)GameApplicationInformation.getRunTimePlatform();
        accountoLog.ditchID = GameApplicationInformation.getInstance().Channel();
        accountoLog.version = GameApplicationInformation.Version();
        accountoLog.macAddress = GameApplicationInformation.getInstance().getMAC();
        accountoLog.deviceUUID = GameApplicationInformation.getInstance().getDeviceID();
        accountoLog.idfa = GameApplicationInformation.getInstance().getIDFA();
        accountoLog.deviceType = GameApplicationInformation.getInstance().getDeviceName();
        accountoLog.networkType = GameApplicationInformation.getInstance().getNetworkType();
        Helper.Log("networkType = " + accountoLog.networkType);
        request.accountLogInfo = accountoLog;
        Helper.Log("send account verify msg");
        m_timer.Restart();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_AccountRequest>((int)GameMessage.GM_ACCOUNT_VERIFY, request);
            client.SendMessageEmpty((int)GameMessage.GM_IS_SERVERONLOGINNOTICE_REQUEST);
        }

        if (UrlKeeper.bCollectData && null != client)
        {
            if (LoginUIUserinfo != null)
            {
                string account_key = LoginUIUserinfo.m_account;
                string account_pwd = LoginUIUserinfo.m_password;
                GM_RecordAccountInfo record = new GM_RecordAccountInfo();
                record.platform = info.m_platform;
                record.channel = GameApplicationInformation.getInstance().GetLoginChannel();
                record.username = account_key;
                record.userpassword = account_pwd;
                record.userkey = info.m_account;
                client.SendProtoBuf<GM_RecordAccountInfo>((int)GameMessage.GM_RECORDACCOUNTINFO_REQUEST, record);
            }
        }
    }

    CAccountPassword infoWaitToBind = null;
    public bool bRegistForBind = false;
    private void SendAccountCreateMsg(CAccountPassword info)
    {
        if (null == info)
        {
            return;
        }
        GM_AccountCreate request = new GM_AccountCreate();
        request.m_AccountName = info.m_account;
        request.m_Password = info.m_password;
        request.m_activatekey = info.m_active;

        GM_AccountLog accountoLog = new GM_AccountLog();
        accountoLog.accountID = 0;
        accountoLog.platformID = (int)GameApplicationInformation.getRunTimePlatform();
        accountoLog.ditchID = GameApplicationInformation.getInstance().Channel();
        accountoLog.version = GameApplicationInformation.Version();
        accountoLog.macAddress = GameApplicationInformation.getInstance().getMAC();
        accountoLog.deviceUUID = GameApplicationInformation.getInstance().getDeviceID();
        accountoLog.idfa = GameApplicationInformation.getInstance().getIDFA();
        accountoLog.deviceType = GameApplicationInformation.getInstance().getDeviceName();
        accountoLog.networkType = GameApplicationInformation.getInstance().getNetworkType();
        Helper.Log("networkType = " + accountoLog.networkType);
        request.accountLogInfo = accountoLog;

        m_timer.Restart();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_AccountCreate>((int)GameMessage.GM_ACCOUNT_CREATE, request);
        }
    }

    private void SendChooseAreaMsg()
    {
        GameApplicationInformation.getInstance().SendEvent(1004, 0, m_account_return.m_account_id, false);
        Wait.startWait("LoginChooseArea", Localization.Localize("connect server"), WaitTimeOut, 10.0f);
        if (null == m_current_area)
        {
            if (m_info_dialoge == null)
            {
                string info = Localization.Localize("choose area error 1");
                GTDialogManager.DialogBox(string.Empty, info, GTDialog.DialogStyle.Info, this.OpenWindowCallback);
            }
            return;
        }

        GM_ChooseArea request = new GM_ChooseArea();
        request.m_Account = m_account_return.m_account_id;
        request.m_AreaID = m_current_area.m_id;
        request.m_RandStr = m_account_return.m_randstr;

        if (PlayerPrefs.HasKey(LoginNormal.m_login_area_id) == true)
        {
            if (PlayerPrefs.GetInt(LoginNormal.m_login_area_id) != m_current_area.m_id)
            {
                PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
            }
        }
        
        PlayerPrefs.SetInt(LoginNormal.m_login_area_id, m_current_area.m_id);

        m_timer.Restart();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        Helper.Log("send chooseArea" + request.m_AreaID + "client" + client);
        if (null != client)
        {
            client.SendProtoBuf<GM_ChooseArea>(GameMessage.GM_CHOOSE_AREA, request);
        }
    }

    public void SendGetRoleListMsg()
    {
        GMRoleListRequest request = new GMRoleListRequest();
        request.m_accountID = m_account_return.m_account_id;
        request.m_area = PlayerPrefs.GetInt(LoginNormal.m_login_area_id, 0);
        m_timer.Restart();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            client.SendProtoBuf<GMRoleListRequest>((int)GameMessage.GM_ROLELIST_REQUEST, request);
        }
    }

    public bool m_had_send = false;
    private void SendAreaAccountInfoMsg()
    {
        if (m_had_send)
        {
            return;
        }
        GM_RoleIdRequest request = new GM_RoleIdRequest();
        request.roleId = FTPlayerLocal.accountId;
        m_timer.Restart();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_AREAACCOUNT_INFO_REQUEST, request);
        }

    }
    private void RequestVerifyNotice()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client!=null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_IS_SERVERONLOGINNOTICE_REQUEST);
        }
    }
    private void GetTryAccountFromServe(bool bWillBind)
    {
        bWillBindThisLogin = bWillBind;
        string testAccount = PlayerPrefs.GetString(m_login_TryAccount_key, string.Empty);
        string testPwd = PlayerPrefs.GetString(m_login_TryPassword_key, string.Empty);
        if (testAccount != string.Empty)
        {
            LoginGameByTryAccount(testAccount, testPwd);
        }
        else
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
            if (null != client)
            {
                GM_TestAccountRequest request = new GM_TestAccountRequest();
                request.idfa = GameApplicationInformation.getInstance().getDeviceID();
                client.SendProtoBuf<GM_TestAccountRequest>((int)GameMessage.GM_TEASTACCOUNT_REQUEST, request);
            }
        }
    }

    void LoginGameByTryAccount(string TryAccount, string TryPwd)
    {
        LoginInterface web = GameApplicationInformation.getInstance().Login;
        if (web != null)
        {
            web.ClickLogin(TryAccount, TryPwd, 0);
        }
    }
    private bool bLisnering = false;
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        if (this == null)
        {
            return;
        }
        GameMessage command = (GameMessage)packet.command;
        m_timer.Stop();
        switch (command)
        {
            // 收到服务端版本号消息
            case GameMessage.GM_VERSION_RETURN:
                {
                    GM_VerifyVersionReturn response = FTGameClient.DeserializeProtoBuf<GM_VerifyVersionReturn>(packet);
                    if (null == response)
                    {
                        return;
                    }
                    m_verify_version.m_result = response.result;
                    m_verify_version.serverversion = response.serverversion;

                    this.SendVerifyVersionResult();
                    if (m_verify_version.m_result != 0)
                    {
                        if (null == m_down_dialoge)
                        {
                            String verify_des = Localization.Localize("version error");
                            GTDialogManager.DialogBox("",
                                verify_des,
                                Localization.Localize("version download"), 
                                GTDialog.DialogStyle.OKCancel,
                                OnClickDownLoad);
                        }
                        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.Login);
                    }
                }
                break;
            // 账号确认信息
            case GameMessage.GM_ACCOUNT_VERIFY_RETURN:
                {
                    Helper.Log("Receive Account_Verify_Return");
                    GM_AccountReturn response = FTGameClient.DeserializeProtoBuf<GM_AccountReturn>(packet);
                    m_account_return.m_account_id = response.m_AccountID;
                    m_account_return.m_last_login_serverID = response.m_lastloginServerID;
                    m_account_return.m_last_login_serverID2 = response.m_lastloginServerID2;
                    m_account_return.m_randstr = response.m_RandStr;
                    m_account_return.m_result = response.m_Result;
                    m_account_return.m_state = response.m_lastloginServerState;
					Helper.Log("lastloginServerID " + response.m_lastloginServerID+"lastloginServerID2 " + response.m_lastloginServerID2);
                    LoginNormal normal = (LoginNormal)GameApplicationInformation.getInstance().Login;

                    GameApplicationInformation.getInstance().SendEvent(1003, 0, response.m_AccountID, false);
                    m_is_verify_version = true;

                    this.SendAccountResult();
                    if (m_account_return.m_result != 0)
                    {
                        if (bAllowTryPlayVesion)
                        {
                            string testAccount = PlayerPrefs.GetString(m_login_TryAccount_key, string.Empty);
                            if (testAccount != string.Empty && testAccount == m_current_account_password.m_account)
                            {
                                string bindAccount = PlayerPrefs.GetString(m_login_TryAccountForBind_key, string.Empty);
                                string bindPwd = PlayerPrefs.GetString(m_login_TryPasswordForBind_key, string.Empty);
                                if (bindAccount != string.Empty)
                                {
                                    string info_bind = string.Format(Localization.Localize("LogonUI BindDoneTipDes"), bindAccount, bindPwd);
                                    GTDialogManager.DialogBox(info_bind, this.ClickKownBindAccountYet);
                                    return;
                                }
                            }
                        }
                        string info = Localization.Localize("account login error " + m_account_return.m_result);
                        if (m_account_return.m_result >= 0 && null == m_info_dialoge)
                        {
                            GTDialogManager.DialogBox(info, this.OpenWindowCallback);
                        }
                    }
                    else
                    {
                        normal.setBtnStartVisiable(true);
                        FTPlayerLocal.accountId = m_account_return.m_account_id;
                        if (PlayerPrefs.HasKey(LoginNormal.m_login_account_id) == true)
                        {
                            if (PlayerPrefs.GetInt(LoginNormal.m_login_account_id) != m_account_return.m_account_id)
                            {
                                PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
                            }
                        }
                        PlayerPrefs.SetInt(LoginNormal.m_login_account_id, m_account_return.m_account_id);
                        LoginAccountInfo.GetInstance().m_account_id = m_account_return.m_account_id;
                        if (m_current_account_password != null)
                        {
                            if (bAllowTryPlayVesion)
                            {
                                string testAccount = PlayerPrefs.GetString(m_login_TryAccount_key, string.Empty);
                                if (testAccount != string.Empty && testAccount == m_current_account_password.m_account)
                                {
                                    int tryAccountLogonTimes = PlayerPrefs.GetInt(m_login_TryAccountLogonNum_key, 0);
                                    tryAccountLogonTimes += 1;
                                    PlayerPrefs.SetInt(m_login_TryAccountLogonNum_key, tryAccountLogonTimes);
                                    if (bWillBindThisLogin)
                                    {
                                        OpenBindForTryPlay();
                                    }
                                    else if (tryAccountLogonTimes >= 10)
                                    {
                                        PlayerPrefs.SetInt(m_login_TryAccountLogonNum_key, 0);
                                        string tip_title = Localization.Localize("BindTryAccount TipTitle");
                                        string tip_des = Localization.Localize("BindTryAccount LoginDes");
                                        string tip_ok = Localization.Localize("BindTryAccount SureBind");
                                        GTDialogManager.DialogBox(tip_title, tip_des, tip_ok, GTDialog.DialogStyle.OKCancel,
                                            this.ClickWantToBindAccount);
                                    }
                                }
                            }
                            else
                            {
                                PlayerPrefs.SetString(LoginNormal.m_login_account_key, m_current_account_password.m_account);
                                PlayerPrefs.SetString(LoginNormal.m_login_password_key, m_current_account_password.m_password);
                            }
                            PlayerPrefs.Save();
                            if (client!=null)
                            {
                                Helper.Log("send GM_STATELIST_REQUEST");
                                this.SendSeverState();
                                updateView("ResetRefreshTime", null);
                            }
                        }
                    }
                }
                break;
            // 账号创建信息
            case GameMessage.GM_ACCOUNT_CREATE_RETURN:
                {
                    GM_AccountCreateReturn response = FTGameClient.DeserializeProtoBuf<GM_AccountCreateReturn>(packet);
                    m_account_create_return.m_account_name = response.m_AccountName;
                    m_account_create_return.m_accountID = response.m_AccountID;
                    m_account_create_return.m_password = response.m_Password;
                    m_account_create_return.m_result = response.m_Result;
                    if (m_account_create_return.m_result == 0)
                    {
                        updateView("startToBindAfterRegist", m_area_account);
                    }

                    if (bRegistForBind)
                    {
                        SendReqToBind();
                    }
                    else
                    {
                        this.SendAccountCreateResule();
                        if (m_account_create_return.m_result != 0)
                        {
                            string info = Localization.Localize("account create error " + m_account_create_return.m_result);
                            if (null == m_info_dialoge)
                            {
                                GTDialogManager.DialogBox(info, this.OpenWindowCallback);
                            }
                        }
                        else
                        {
                            CAccountPassword info = new CAccountPassword();
                            info.m_account = m_account_create_return.m_account_name;
                            info.m_password = m_account_create_return.m_password;
                            LoginUIUserLogon(info);
                            SendAccountVerifyMsg(info);
                            PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
                        }
                    }


                }
                break;

            // 收到Server列表
            case GameMessage.GM_STATELIST_RETURN:
                {
                    mAreaList =FTGameClient.DeserializeProtoBuf<SD_AreaList>( packet);
                    this.SendServerList();
                }
                break;
            // 选区返回
            case GameMessage.GM_CHOOSE_AREA_RETURN:
                {
                    GM_ChooseAreaReturn response = FTGameClient.DeserializeProtoBuf<GM_ChooseAreaReturn>(packet);
                    if (response.m_Result != 0)
                    {
                        if (null == m_info_dialoge)
                        {
                            String info = Localization.Localize("choose area error " + response.m_Result);
                            GTDialogManager.DialogBox( info, this.OpenWindowCallback);
                        }
                        Wait.stopWait("LoginChooseArea");
                    }
                    else
                    {
                        GameApplicationInformation.getInstance().SendEvent(1005, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
                        GameApplicationInformation.getInstance().SendEvent(1006, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
                        FTClientManager.GetManager()
                            .Connect(FTClientManager.ClientId.Logic, response.m_ServerIP, response.m_PortNumber,
                                LogicServerListener.create(response.m_ServerIP,
                                response.m_PortNumber,
                                OnConnectLogicServer,
                                OnDisconnectLogicServer));
                        

                    }
                    Helper.Log(response.m_PortNumber);
                    Helper.Log(response.m_Result);
                    Helper.Log(response.m_ServerIP);
                    m_area_return = response;
                    FTServerTimer.Instance().RegisterMessageHandler();
                    ModelManager.GetModelManager().InitModel();
                    this.SendChooseAreaReturn();

                }
                break;
            case GameMessage.GM_AREAACCOUNT_INFO_RETURN:
                {
                    SM_DBAreaAccount msg = FTGameClient.DeserializeProtoBuf<SM_DBAreaAccount>(packet);
                    m_area_account = msg;
                    this.SendAreaRoleInfo();
                }
                break;
            case GameMessage.GM_IS_EXAMINATION_RETURN:
                {
                    Helper.Log("LoginModel GM_IS_EXAMINATION_RETURN");
                    GM_Result msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    if (msg.m_Result == 1)//如果是显示广告
                    {
                        Helper.Log("LoginModel GM_IS_EXAMINATION_RETURN car.m_Result == 1");
                        GameApplicationInformation.getInstance().ShowAd();

                    }
                }
                break;
            case GameMessage.GM_IS_SERVERONLOGINNOTICE_RETURN:
                {
                    GM_Result msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    if (msg.m_Result == 1)
                    {
                        requestNotice = true;
                    }
                    else
                    {
                        requestNotice = false;
                    }
                    updateView("ReceiveNoticeResult", requestNotice);
                }
                break;
            case GameMessage.GM_TEASTACCOUNT_RETURN:
                {

                    GM_TestAccountReturn msg = FTGameClient.DeserializeProtoBuf<GM_TestAccountReturn>(packet);
                    DealGetTryAcountInfo(msg);
                }
                break;
            case GameMessage.GM_BANDTESTACCOUNT_RETURN:
                {
                    GM_BindTestAccountReturn msg = FTGameClient.DeserializeProtoBuf<GM_BindTestAccountReturn>(packet);
                    DealBindTryAcountInfo(msg);
                }
                break;
            default:
                {
                }
                break;
        }
    }

    void ClickKownBindAccountYet(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            LoginNormal normal = (LoginNormal)GameApplicationInformation.getInstance().Login;
            normal.TryAccountBindToLoginUI();
        }
    }
    void ClickWantToBindAccount(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            OpenBindForTryPlay();
        }
    }

    void OpenBindForTryPlay()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_login/ui_Regist", GTWindow.WindowLayer.Dialog, typeof(RegistUIWindow));
    }

    void DealGetTryAcountInfo(GM_TestAccountReturn infoTry)
    {
        string testAccount = infoTry.accountName;
        string testPwd = infoTry.password;
        PlayerPrefs.SetString(m_login_TryAccount_key, testAccount);
        PlayerPrefs.SetString(m_login_TryPassword_key, testPwd);
        PlayerPrefs.SetInt(m_login_TryAccountLogonNum_key, 0);
        LoginGameByTryAccount(testAccount, testPwd);
    }

    void SendSeverState()
    {
        string filePath = GTResourceManager.GetDataPath();
        filePath += "/test.dat";
        GM_Request request = new GM_Request();
        request.request = 0;
        if (File.Exists(filePath))
        {
            request.request = 1;
        }
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_Request>((int)GameMessage.GM_STATELIST_REQUEST, request);
        }
    }

    GTDialog m_down_dialoge = null;
    GTDialog m_info_dialoge = null;
    private void OpenWindowCallback(GTDialog dialog, GTDialog.Action action)
    {
        m_info_dialoge = dialog;
    }

    public bool RequestNotice
    {
        get { return requestNotice; }
    }
   private void OnClickDownLoad(GTDialog dialog, GTDialog.Action action)
    {
        m_down_dialoge = dialog;
        StringBuilder info = new StringBuilder();
        info.Remove(0, info.Length);
        info.Append(UrlKeeper.singleton().downLoadURL+"channle=");
        info.Append(GameApplicationInformation.getInstance().Channel());
        info.Append("&version=");
        info.Append(GameApplicationInformation.Version());
        info.Append("&platform=");
        info.Append(GameApplicationInformation.getRunTimePlatform());

        if (action == GTDialog.Action.OK)
        {
#if !UNITY_EDITOR && UNITY_IPHONE
            Application.OpenURL(info.ToString());
#elif UNITY_ANDROID
            Application.OpenURL(UrlKeeper.singleton().androidDownloadAppURL());
#else
            PromptMessage.GetInterface().notifyOneEvent("NoneIphone down app, open URL"+ info.ToString());
#endif
        }
        else if (action == GTDialog.Action.Cancel)
        {
        }
    }
    private void OnRecvMessageLogic(FTGameClient client, GTNetPacket packet)
    {
        if (this == null)
        {
            return;
        }
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_ROLELIST_RETURN:
                {
                    var response = FTGameClient.DeserializeProtoBuf<GMRoleListEx>(packet);
                    LoginAccountInfo.GetInstance().Role_List = response;
                    LoginAccountInfo.GetInstance().m_role_num = response.m_Count;
                    if (response.m_Count == 0)
                    {
                        FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginCreateRole;
                        GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), GTSceneManager.GetManager().GetCurrentScene(), m_account_return.m_account_id);
                    }
                    else
                    {
                        FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginSelectRole;
                        GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), GTSceneManager.GetManager().GetCurrentScene(), m_account_return.m_account_id);
                    }
                    Helper.Log(response.m_Account);
                    Helper.Log(response.m_Area);
                    Helper.Log(response.m_Count);
                    Helper.Log(response.m_RoleSimpleInf.Count);
                    UnRegisterMsg();
                }
                break;

            default:
                {
                }
                break;
        }
    }

    private void WaitTimeOut(string reason)
    {
        Wait.stopWait("LoginChooseArea");
    }

    private void ChooseAreaTimeOut()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        Helper.LogError("cannot receive the chooseArea return, close the login server client" + client);
        if (null != client)
        {
            client.needClose = true;
        }
        updateView("ReceiveChooseAreaTimeOut", null);
    }

    private void OnConnectLogicServer()
    {
        GameApplicationInformation.getInstance().SendEvent(1007, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
        FTCharacterManager.GetManager().RegisterLogicMessageHandler();
        FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic).RegisterMessageHandler(LoginModel.COMMANDS_LOGIC, OnRecvMessageLogic);
        Helper.Log("OnConnectLogicServer");
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (null != scene && scene.name.Contains("FTSceneNewLogin"))
        {
            if (PlayerPrefs.HasKey(LoginNormal.m_login_role_id) == true)
            {
                int roleID = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));
                LoginRoleModel msg = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
                if (null != msg)
                {
                    msg.notifyfunction("SendLoginMsg", roleID);
                }

            }
            else
            {
                this.SendGetRoleListMsg();
            }
        }
        if (null != m_info_dialoge)
        {
            GTWindowManager.closeWindow(m_info_dialoge.gameObject);
        }

    }

    private void OnDisconnectLogicServer()
    {
    }

    private void SendVerifyVersionResult()
    {
        if (null == m_verify_version)
        {
            return;
        }
        updateView("ReceiveVerifyVersionResult", m_verify_version);
	}

    private void SendAccountExistResult()
    {
        if (null == m_account_exist_return)
        {
            return;
        }
        updateView("ReceiveAccountExistResult", m_account_exist_return);
	}

    private void SendAccountResult()
    {
        if (null == m_account_return)
        {
            return;
        }
        updateView("ReceiveAccountResult", m_account_return);
	}
    private void SendAccountCreateResule()
    {
        if (null == m_account_create_return)
        {
            return;
        }
        updateView("ReceiveAccountCreateResult", m_account_create_return);
    }

    private void SendChooseAreaReturn()
    {
        if (null == m_area_return)
        {
            return;
        }
        updateView("ReceiveChooseAreaResult", m_area_return);
	}
	
	private void SendServerList()
    {
        if (null == mAreaList)
        {
            return;
        }
        updateView("ReceiveServerListResult", mAreaList);
    }

    private void SendAreaRoleInfo()
    {
        if (null == m_area_account)
        {
            return;
        }

        m_had_send = true;
        updateView("ReceiveAreaRoleInfo", m_area_account);
    }

    void SendBindAccountToGame()
    {
        updateView("startToBindAfterRegist", m_area_account);
        FTSceneNewLogin.ReContentLoginServe();
    }
    void StartLoginServerAndRegist(CAccountPassword info)
    {
        infoWaitToBind = info;
        PlayerPrefs.SetString(m_login_TryAccountForBind_key, info.m_account);
        PlayerPrefs.SetString(m_login_TryPasswordForBind_key, info.m_password);
        PlayerPrefs.SetString(m_login_RegistUID_key, info.m_account);
        FTSceneNewLogin.ReContentLoginServe();
    }
    void ReContentSerceAndToBind()
    {
        if (!bLisnering)
        {
             RegisterMsg();
        }
        if (bRegistForBind)
        {
            SendAccountCreateMsg(infoWaitToBind);
        }
        else
        {
            SendReqToBind();
        }
    }

    void SendReqToBind()
    {
        string testAccount = PlayerPrefs.GetString(m_login_TryAccount_key, string.Empty);
        string testPwd = PlayerPrefs.GetString(m_login_TryPassword_key, string.Empty);
        string bindAccount = PlayerPrefs.GetString(m_login_TryAccountForBind_key, string.Empty);
        string bindPwd = PlayerPrefs.GetString(m_login_TryPasswordForBind_key, string.Empty);
        string registAccount = PlayerPrefs.GetString(m_login_RegistUID_key, string.Empty);
        GM_BindTestAccountRequest request = new GM_BindTestAccountRequest();
        request.testAccountName = testAccount;
        request.testPassword = testPwd;
        request.newAccountName = registAccount;
        request.newPassword = "123456";
        request.platform = GameApplicationInformation.getInstance().GetLoginChannel();

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (null != client)
        {
            client.SendProtoBuf<GM_BindTestAccountRequest>((int)GameMessage.GM_BANDTESTACCOUNT_REQUEST, request); 
        }
    }

    void DealBindTryAcountInfo(GM_BindTestAccountReturn infoBind)
    {
        if (infoBind.result == 0)
        {
            string testAccount = PlayerPrefs.GetString(m_login_TryAccount_key, string.Empty);
            string testPwd = PlayerPrefs.GetString(m_login_TryPassword_key, string.Empty);
            string bindAccount = PlayerPrefs.GetString(m_login_TryAccountForBind_key, string.Empty);
            string bindPwd = PlayerPrefs.GetString(m_login_TryPasswordForBind_key, string.Empty);
            PlayerPrefs.SetString(LoginNormal.m_login_account_key, bindAccount);
            PlayerPrefs.SetString(LoginNormal.m_login_password_key, bindPwd);

            PlayerPrefs.DeleteKey(m_login_TryAccount_key);
            PlayerPrefs.DeleteKey(m_login_TryPassword_key);
            PlayerPrefs.DeleteKey(m_login_TryAccountForBind_key);
            PlayerPrefs.DeleteKey(m_login_TryPasswordForBind_key);
            PlayerPrefs.DeleteKey(m_login_RegistUID_key);
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("BindTryAccount Success"));
            updateView("BindAcountSuccess", null);
        }
        else
        {
            PlayerPrefs.DeleteKey(m_login_TryAccountForBind_key);
            PlayerPrefs.DeleteKey(m_login_TryPasswordForBind_key);
            GTDialogManager.DialogBox(Localization.Localize("account create error " + m_account_create_return.m_result));
        }
    }
}
