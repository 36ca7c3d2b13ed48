using System;
using System.Net.NetworkInformation;
using UnityEngine;
using ZalveFen;

/// <summary>
/// What the game asks of the device and platform it runs on: version, channel, device data, the
/// platform's sign-in, payment, web view and notices. getInstance gives the instance for this
/// machine: AndroidApplication on an Android device, else this one, which signs in through the
/// game's own login window and account server and has no platform services (no payment, web view,
/// notices or event log).
/// </summary>
public class GameApplicationInformation
{
    private static GameApplicationInformation s_Instance = null;

    protected LoginInterface m_login_interface = null;
    private bool m_logout = false;

    public static GameApplicationInformation getInstance()
    {
        if (s_Instance == null)
        {
            GameApplicationInformation android = new AndroidApplication();
            s_Instance = android.init() ? android : new GameApplicationInformation();
            s_Instance.InitThirdPlatform();
        }
        return s_Instance;
    }

    public static string Version()
    {
        return Application.version;
    }

    public static GTGamePackage.MainProgram.System getRunTimePlatform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                return GTGamePackage.MainProgram.System.Android;
            case RuntimePlatform.IPhonePlayer:
                return GTGamePackage.MainProgram.System.IOS;
            default:
                return GTGamePackage.MainProgram.System.Win32;
        }
    }

    public static Language language()
    {
        return Language.Chinese;
    }

    /// <summary>
    /// The login flow of the start scene (LoginNormal); the platform's sign-in hands its account
    /// to it.
    /// </summary>
    public LoginInterface Login
    {
        get { return m_login_interface; }
        set { m_login_interface = value; }
    }

    /// <summary>
    /// True when this instance can run on the device.
    /// </summary>
    protected virtual bool init()
    {
        return true;
    }

    public virtual void InitThirdPlatform()
    {
    }

    public virtual string Channel()
    {
        return "win32";
    }

    public virtual string GetLoginChannel()
    {
        return Channel();
    }

    public virtual int GameID()
    {
        return 1;
    }

    public virtual string getDeviceName()
    {
        return Environment.MachineName;
    }

    public virtual string getNetworkType()
    {
        return Application.internetReachability.ToString();
    }

    /// <summary>
    /// An id made once for this machine and kept in the player preferences.
    /// </summary>
    public virtual string getDeviceID()
    {
        string id = PlayerPrefs.GetString("DeviceID", string.Empty);
        if (string.IsNullOrEmpty(id))
        {
            id = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString("DeviceID", id);
        }
        return id;
    }

    public virtual string getDeviecSystem()
    {
        return Environment.OSVersion.ToString();
    }

    /// <summary>
    /// The address of the first network card that is up and not the loopback one.
    /// </summary>
    public virtual string getMAC()
    {
        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            {
                return nic.GetPhysicalAddress().ToString();
            }
        }
        return string.Empty;
    }

    public virtual string getIDFA()
    {
        return string.Empty;
    }

    public virtual string getTokten()
    {
        return string.Empty;
    }

    public virtual bool openPaymentWindow(int money, int count, string orderid)
    {
        return false;
    }

    public virtual bool openPaymentWindow(int productid, string productname, int money, int count, string orderid)
    {
        return false;
    }

    public virtual bool openPaymentWindow(string itemCode, int money, int count, string orderid)
    {
        return false;
    }

    public virtual bool finshPayment(string paymentid)
    {
        return false;
    }

    public virtual void processLostOrder()
    {
    }

    public virtual void processOneTransaction(int result, string googlrorderid = "")
    {
    }

    /// <summary>
    /// Opens the game's own login window in the current scene.
    /// </summary>
    public virtual bool openLoginWindow()
    {
        if (m_login_interface == null)
        {
            return false;
        }
        m_login_interface.OpenLoginWindow(GTSceneManager.GetManager().GetCurrentScene());
        return true;
    }

    public virtual bool LoginFacebook()
    {
        return false;
    }

    public virtual bool LoginGoogle()
    {
        return false;
    }

    public virtual bool LoginCallback(string user)
    {
        return false;
    }

    /// <summary>
    /// The account the sign-in gave goes to the game's login, which verifies it with the account
    /// server.
    /// </summary>
    public virtual bool finshLoginWindow(string user, string password, int platform)
    {
        if (m_login_interface == null)
        {
            return false;
        }
        m_login_interface.ClickLogin(user, password, platform);
        return true;
    }

    /// <summary>
    /// Creates the account typed in the register panel on the account server.
    /// </summary>
    public virtual void RegisterUser()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login);
        if (model == null || m_login_interface == null)
        {
            return;
        }
        CAccountPassword info = new CAccountPassword();
        info.m_account = m_login_interface.GetRegisterAccount();
        info.m_password = m_login_interface.GetRegisterPassword();
        model.notifyfunction("SendAccountCreateMsg", info);
    }

    /// <summary>
    /// Creates the account of the register window. With a trial account stored, it is the account
    /// to bind the trial one to: the login server is reached again and the account made there;
    /// otherwise it is made on the login connection, and then logged in with.
    /// </summary>
    public virtual void RegisterUserForBind(string account, string password)
    {
        LoginModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
        if (model == null)
        {
            return;
        }
        CAccountPassword info = new CAccountPassword();
        info.m_account = account;
        info.m_password = password;
        model.bRegistForBind = PlayerPrefs.GetString(LoginModel.m_login_TryAccount_key, string.Empty) != string.Empty;
        model.notifyfunction(model.bRegistForBind ? "StartLoginServerAndRegist" : "SendAccountCreateMsg", info);
    }

    public virtual void uploadRoleInfo(int level, int money, string roleId, string roleName, int serverId, string servername, bool iscreaterole)
    {
    }

    /// <summary>
    /// Back to the login scene: the role leaves the game (the logic connection is dropped and the
    /// models go, to start again once an area is chosen), and the login window then does not sign
    /// in again by itself.
    /// </summary>
    public virtual void Logout()
    {
        m_logout = true;
        FallenTitan.FTPlayerLocal.Instance().logout();
        FallenTitan.FTClientManager.GetManager().Disconnect(FallenTitan.FTClientManager.ClientId.Logic);
        ModelManager.GetModelManager().OnPlayerLogout();
        ModelManager.GetModelManager().ClearModels();
        GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneNewLogin), GTSceneManager.GetManager().GetCurrentScene(), null);
    }

    public bool bLogout()
    {
        return m_logout;
    }

    public virtual void onCancelBtnClick()
    {
    }

    public virtual void RestartApp()
    {
    }

    public virtual string GetClipBoardContent()
    {
        return string.Empty;
    }

    public virtual void SetFullScreen()
    {
        Screen.fullScreen = true;
    }

    public virtual string getSDKCardPath()
    {
        return GTResourceManager.GetSavePath();
    }

    public virtual void StartRecord()
    {
    }

    public virtual void StopRecord()
    {
    }

    public virtual void PlayRecord()
    {
    }

    public virtual void PlayRecordStopCallBack()
    {
    }

    public virtual void ShakeCallBack()
    {
    }

    public virtual void AddLocalNotification(int minutes, int hour, int day, int month, int year, string noticeStr, bool repeate = false)
    {
    }

    public virtual void ClearAllNotification()
    {
    }

    public virtual void ShowWebView(string url, float x, float y, float width, float height, bool reload = false)
    {
    }

    public virtual void CloseWebview()
    {
    }

    public virtual void ShowWebDialog(string url)
    {
    }

    public virtual void ShowUserCenter()
    {
    }

    public virtual void ShowAd()
    {
    }

    public virtual double GetAvailableMemory()
    {
        return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024.0 * 1024.0);
    }

    public virtual double GetUsedMemory()
    {
        return GC.GetTotalMemory(false) / (1024.0 * 1024.0);
    }

    /// <summary>
    /// The event log of the platform; there is none here.
    /// </summary>
    public virtual void SendEvent(int eventid, int zoneid, int accountid, bool isend = false)
    {
    }
}
