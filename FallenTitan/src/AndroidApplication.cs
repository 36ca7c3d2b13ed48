/*
 * Bridges the game's platform layer to Java methods on the Unity Android activity. init fetches
 * UnityPlayer.currentActivity once into a static field, and almost every other override forwards
 * its arguments to a Java method on that object and returns its result. Payment calls gather the
 * logged-in role's data from FTPlayerLocal and the VIP state and pass it to the Java payment
 * methods. The purchase result comes back through finshPayment, which turns it into a verification
 * request for the recharge model. Most methods use the activity without a null check, so init must
 * have returned true before any of them runs.
 */
using UnityEngine;
using System;
using ZalveFen;
using FallenTitan;
using System.Text.RegularExpressions;

public class AndroidApplication : GameApplicationInformation
{
    /// <summary>
    /// Created on the first AddLocalNotification call and reused afterwards.
    /// </summary>
    static AndroidJavaClass m_PushNotificationClass;

    /// <summary>
    /// Static, so every instance shares the one activity set by init; it stays null off Android or
    /// when currentActivity is missing.
    /// </summary>
    static AndroidJavaObject m_AndroidUnityActivity = null;

    /// <summary>
    /// Holds the event-collector Java class, created by the first SendEvent call that passes its
    /// language check.
    /// </summary>
    static AndroidJavaClass m_javaclass;

    public AndroidApplication()
    {

    }

    /// <summary>
    /// Returns true only when running on Android and currentActivity is non-null; on other
    /// platforms it returns false without assigning the activity field.
    /// </summary>
    protected override bool init()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Helper.Log("Application.platform == RuntimePlatform.Android GallarenInterface Init");
            //获得完整类名  
            Helper.Log("begin get com.unity3d.player.UnityPlayer");
            //获得完整类名  
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            //获得名为 currentActivity 的静态变量  
            m_AndroidUnityActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (m_AndroidUnityActivity != null)
            {
                return true;
            }
        }

        return false;

    }

    public override void InitThirdPlatform()
    {
        Helper.Log("AndroidApplication InitThirdPlatform");
        // Only logs the Java result; callers get no success flag, so a failed SDK start shows up
        // only in the error log.
        if (m_AndroidUnityActivity != null)
        {
            bool b = m_AndroidUnityActivity.Call<bool>("InitThirdSDK");
            if (b)
            {
                Helper.Log("InitThirdSDK Success");
            }
            else
            {
                Helper.LogError("InitThirdSDK Faild");
            }
        }
        else
        {
            Helper.LogError(" get com.unity3d.player.UnityPlayer error");
        }
    }

    /// <summary>
    /// Used by finshPayment and processLostOrder; like the forwarding methods below, it throws
    /// NullReferenceException if init never set the activity.
    /// </summary>
    public override string Channel()
    {
        return m_AndroidUnityActivity.Call<string>("GetChannel");
    }
    public override string GetLoginChannel()
    {
        return m_AndroidUnityActivity.Call<string>("GetLoginChannel"); 
    }
    public override string getDeviceName()
    {
        return m_AndroidUnityActivity.Call<string>("GetDeviceName");
    }
    public override string getNetworkType()
    {
        return m_AndroidUnityActivity.Call<string>("getNetWorkType");
    }
    public override string getDeviceID()
    {
        return m_AndroidUnityActivity.Call<string>("GetDeviceID");
    }

    public override string getDeviecSystem()
    {
        return m_AndroidUnityActivity.Call<string>("getDeviecSystem");
    }

    public override string getMAC()
    {
        return m_AndroidUnityActivity.Call<string>("GetMACAddress");
    }




    /// <summary>
    /// Gathers role id, level, name, server, guild name, diamond balance and VIP level, then passes
    /// them with the amount, count and order id to the Java PayInThirdSDK. Returning true means the
    /// request reached the SDK, not that payment succeeded; the outcome arrives later through
    /// finshPayment. Returns false only when the VIP model is not registered.
    /// </summary>
    public override bool openPaymentWindow(int money, int count, string orderid)
    {
        Helper.Log("AndroidApplication OpenPayMentWindow by money");
        string orderId = orderid;
        string roleId = FTPlayerLocal.roleInfo.m_RoleID.ToString();
        string rolelv = FTPlayerLocal.roleInfo.m_Level.ToString();
        string roleName = FTPlayerLocal.roleInfo.m_Name;
        int serverId = FTPlayerLocal.areaId;
        string serverName = (FTPlayerLocal.serverName);
        string unionname = FTPlayerLocal.Instance().gangName;
        string remainmoney = FTPlayerLocal.roleInfo.diamond.ToString();
        // The model is fetched only as a readiness check; the VIP level itself is read from
        // PlayerVipMessage below.
        VIPModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP) as VIPModel;
        if (model == null)
        {
            Helper.LogError("openPaymentWindow vipmodel == null");

            return false;
        }
        string viplv = PlayerVipMessage.getInterface().getVip().m_viplv.ToString();
        Helper.Log("money=" + money + " count=" + count + " orderId" + orderId + " roleId=" + roleId + " roleName=" + roleName +
        " serverid=" + serverId + " serverName=" + serverName + " rolelv= " + rolelv + " viplv= " + viplv + " remainmoney= " + remainmoney + " unionname= " + unionname);
        // Argument order and types must match the Java method: serverId, money and count go as
        // ints, the rest as strings.
        m_AndroidUnityActivity.Call("PayInThirdSDK", roleId, roleName, serverId, serverName, money, count, orderId, rolelv, viplv, remainmoney, unionname);
       
        
        return true;
    }

    /// <summary>
    /// Same flow as the previous overload, but the Java call inserts productid and productname
    /// right after the server name.
    /// </summary>
    public override bool openPaymentWindow(int productid, string productname, int money, int count, string orderid)
    {
        Helper.Log("AndroidApplication openPaymentWindow V2 productid="+productid + "productname="+productname + " money= " + money + " count= " + count + " orderid " + orderid);
        string orderId = orderid;
        string roleId = FTPlayerLocal.roleInfo.m_RoleID.ToString();
        string rolelv = FTPlayerLocal.roleInfo.m_Level.ToString();
        string roleName = FTPlayerLocal.roleInfo.m_Name;
        int serverId = FTPlayerLocal.areaId;
        string serverName = (FTPlayerLocal.serverName);
        string unionname = FTPlayerLocal.Instance().gangName;
        string remainmoney = FTPlayerLocal.roleInfo.diamond.ToString();
        VIPModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP) as VIPModel;
        if (model == null)
        {
            Helper.LogError("openPaymentWindow vipmodel == null");

            return false;
        }

        string viplv = PlayerVipMessage.getInterface().getVip().m_viplv.ToString();

        Helper.Log("money=" + money + " count=" + count + " orderId" + orderId + " roleId=" + roleId + " roleName=" + roleName +
            " serverid=" + serverId + " serverName=" + serverName + " rolelv= " + rolelv + " viplv= " + viplv + " remainmoney= " + remainmoney + " unionname= " + unionname);
         m_AndroidUnityActivity.Call("PayInThirdSDKWithProductid", roleId, roleName, serverId, serverName,productid,productname, money, count, orderId, rolelv, viplv, remainmoney, unionname);

        return true;
    }

    public override bool openPaymentWindow(string itemCode, int money, int count, string orderid)
    {
        if (itemCode == null) itemCode = string.Empty;
        return true;
    }


    /// <summary>
    /// Returns false unless the main scene exists, a role is logged in (nonzero role id) and the
    /// recharge model is registered, so a purchase result that arrives before login is not verified
    /// here.
    /// </summary>
    public override bool finshPayment(string paymentid)
    {
        Helper.Log("finshPayment paymentid=" + paymentid);

        if (FTSceneManager.GetManager().getMainScene() == null)
        {
            Helper.LogError("FTSceneManager.GetManager().getMainScene()==null return false");
            return false;
        }


        if (FTPlayerLocal.roleInfo.m_RoleID == 0)
        {
            Helper.LogError("FTPlayerLocal.roleInfo.m_RoleID==0 return false");
            return false;
        }
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
        if (model == null)
        {
            Helper.Log("finshPayment rechargeModel = null");
            return false;
        }
		// Vietnam builds pass the raw payment string as the soha verification payload, without
		// splitting it.
		if (GameApplicationInformation.language() == Language.Vietnam)
		{
			Helper.Log("finshPayment soha verify");
            model.notifyfunction("RequestSohaVerifyOrder", paymentid);
		}
		else{
        // Other builds expect four fields joined by "####": for "A####B####C####D", orderid is A,
        // token B, the Google order id C and the item code D. Fewer than four parts makes the
        // index reads throw IndexOutOfRangeException.
        string[] strlist = Regex.Split(paymentid, "####");
        string orderid = strlist[0];
        string token = strlist[1];
        string googleorderid = strlist[2];
        string itemcode = strlist[3];
        PBMessage.GM_GooglePlay_Verify_Order verify_order_parmes = new PBMessage.GM_GooglePlay_Verify_Order();
        // The verify message carries the runtime platform as an int, the current channel, and the
        // player's role, server and account ids alongside the split fields.
        verify_order_parmes.platform = (int)GameApplicationInformation.getRunTimePlatform();
        verify_order_parmes.channel = Channel();
        verify_order_parmes.appid = 1;
        verify_order_parmes.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        verify_order_parmes.serverid = FTPlayerLocal.areaId;
        verify_order_parmes.accountid = FTPlayerLocal.accountId;
        verify_order_parmes.randstr = "khhm";
        verify_order_parmes.orderid = orderid;
        verify_order_parmes.googleorderid = googleorderid;
        verify_order_parmes.itemid = itemcode;
        verify_order_parmes.token = token;
        model.notifyfunction("RequestGoogleVerifyOrder", verify_order_parmes);
		}
        return true;
    }

    /// <summary>
    /// Runs only for the two Google Play channels compared below and only when the recharge model
    /// exists; it then asks Java to process its unfinished orders.
    /// </summary>
    public override void processLostOrder()
    {
        string channel = Channel();
        if (channel.Equals("twgoogleplay") || channel.Equals("dnygoogleplay"))
        {
            Helper.Log("AndroidApplication processLostOrder");
            BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
            if (model == null)
            {
                Helper.Log("processLostOrder rechargeModel = null");
                
                return;
            }
            m_AndroidUnityActivity.Call("processLostOrder");
        }
    }

    /// <summary>
    /// The Java side receives the order id first and the result second, the reverse of this
    /// method's parameter order.
    /// </summary>
    public override void processOneTransaction(int result,string googlrorderid = "")
    {
        Helper.Log("AndroidApplication processOneTransaction googleorderid=" + googlrorderid + " result=" + result);
        m_AndroidUnityActivity.Call("processOneTransaction", googlrorderid, result);
    }

    /// <summary>
    /// For Taiwan and Southeast builds, a login channel equal to the compared value clears
    /// EffectFilter.IsDuoKuLogin and opens the game's own login window; any other channel starts
    /// the Java SDK login. Other languages do nothing, and the method always returns true.
    /// </summary>
    public override bool openLoginWindow()
    {
        Helper.Log("AndroidApplication openLoginWindow");
        var language=GameApplicationInformation.language();
        if (language == Language.Taiwan || language == Language.Southeast)
        {
            string python_version = m_AndroidUnityActivity.Call<string>("GetLoginChannel");
            if (python_version == "cyrirel3")
            {
                Helper.Log("AndroidApplication openLoginWindow Cyrirel3");
                EffectFilter.IsDuoKuLogin = false;
                base.openLoginWindow();
                return true;
            }
            m_AndroidUnityActivity.Call("LoginThirdSDK");
        }
		else if (language == Language.Taiwan)
        {
			  Helper.Log("IOSApplication Language.Taiwan openloginwindow");
            EffectFilter.IsDuoKuLogin = false;
            base.openLoginWindow();
            return true;
        }
        else if (language == Language.Koren)
        {
        }

        return true;
    }

    public override bool LoginFacebook()
    {
        Helper.Log("AndroidApplication LoginFacebook");
        m_AndroidUnityActivity.Call("LoginFacebook");
        return true;
    }

    public override bool LoginGoogle()
    {
        Helper.Log("AndroidApplication LoginGoogle");
        m_AndroidUnityActivity.Call("LoginGoogle");
        return true;
    }

    /// <summary>
    /// Passes the user id from the SDK to finshLoginWindow, with the fixed channel string as
    /// password and 1 as platform.
    /// </summary>
    public override bool LoginCallback(string user)
    {
        
        Helper.Log("AndroidApplication Login CallBack 123");
        
        string platform = "dnyappstore";
        Helper.Log("Gallaren UserId = " + user + " password=platform=" + platform);
        finshLoginWindow(user, platform, 1);
        return true;
    }


    /// <summary>
    /// Needs m_login_interface to be set, otherwise returns false before logging in; the cast of
    /// Login throws InvalidCastException if it is not a LoginNormal.
    /// </summary>
    public override bool finshLoginWindow(string user, string password, int platform)
    {
        Helper.Log("AndroidApplication finshLoginWindow");
        Helper.Log("AndroidApplication PlatformLogin  account=" + user);
		if(m_login_interface == null)
		{
			Helper.Log("m_login_interface == null");
			return false;
		}
        m_login_interface.ClickLogin(user, password,platform);
        
        Helper.Log("GameApplicationInfomation setBtnStartVisiable true");

        // After ClickLogin, the start button is shown so the player can enter the game.
        LoginNormal login = (LoginNormal)Login;
        login.setBtnStartVisiable(true);
        Helper.Log("GameApplicationInfomation PlatformLogin end");
        return true;
    }

    public override void uploadRoleInfo(int level, int money, string roleId, string roleName, int serverId, string servername, bool iscreaterole)
    {
        Helper.Log("GameApplicationInfomation updateRoleInfo Start");
        m_AndroidUnityActivity.Call("uploadRoleInfo", level, money, roleId, roleName, serverId, servername,iscreaterole);
        Helper.Log("GameApplicationInfomation updateRoleInfo End");
    }

    /// <summary>
    /// Clears the game session first, then signs out of the SDK; GameLogout below does only the
    /// first step.
    /// </summary>
    public override void Logout()
    {
        Helper.Log("AndroidApplication Logout");
        base.Logout();
        m_AndroidUnityActivity.Call("LogoutThirdSDK");
    }

    public void GameLogout()
    {
        base.Logout();
    }

    public override void onCancelBtnClick()
    {
        Helper.Log("AndroidApplication onCancelBtnClick");
        m_AndroidUnityActivity.Call("onCancelBtnClick");
    }

    public override void RestartApp()
    {
        m_AndroidUnityActivity.Call("restartApp");
    }

    public override string GetClipBoardContent()
    {
        Helper.Log("AndroidApplication GetClipBoardContent");
        return m_AndroidUnityActivity.Call<string>("GetClipBoardContent");
    }

    public override void SetFullScreen()
    {
        Helper.Log("AndroidApplication SetFullScreen");
        m_AndroidUnityActivity.Call("setFullScreen");
    }

    public override string getSDKCardPath()
    {
        Helper.Log("AndroidApplication getSDKCardPath");
        return m_AndroidUnityActivity.Call<string>("getSDKCardPath");
    }

    public override void StartRecord()
    {
        Helper.Log("AndroidApplication StartRecord");
        m_AndroidUnityActivity.Call("StartRecord");
    }

    public override void StopRecord()
    {
        Helper.Log("AndroidApplication StopRecord");
        m_AndroidUnityActivity.Call("StopRecord");
    }

    public override void PlayRecord()
    {
        Helper.Log("AndroidApplication PlayRecord");
        m_AndroidUnityActivity.Call("PlayRecord");
    }

    public override void PlayRecordStopCallBack()
    {
    }
	
	public override void ShakeCallBack()
    {
		Helper.Log("AndroidApplication ShakeCallBack");
		base.ShakeCallBack();
	}

    /// <summary>
    /// Java receives minutes, hour, day, month and year in this signature's order, then the text
    /// and the repeat flag.
    /// </summary>
    public override void AddLocalNotification(int minutes, int hour, int day, int month, int year, string noticeStr, bool repeate = false)
    {
        Helper.Log("AndroidApplication SetLocalNotification noticeStr = " + year + "-" + month + "-" + day + "-" + hour + "-" + minutes + "-" + noticeStr);
        if (m_PushNotificationClass == null)
        {
            m_PushNotificationClass = new AndroidJavaClass("com.crystal.zalvefen.GTPush");
        }

        if (m_PushNotificationClass == null)
        {
            Helper.Log("AddLocalNotification m_PushNotificationClass==null return");
            return;
        }

        m_PushNotificationClass.CallStatic("addLocalNotification", minutes, hour, day, month, year, noticeStr, repeate);
    }

    /// <summary>
    /// Position and size are forwarded unchanged as floats.
    /// </summary>
    public override void ShowWebView(string url, float x, float y, float width, float height, bool reload = false)
    {
        Helper.Log("AndroidApplication ShowWebView");
        m_AndroidUnityActivity.Call("ShowWebView", url, x, y, width, height);
    }

    public override void CloseWebview()
    {
        Helper.Log("AndroidApplication CloseWebview");
        m_AndroidUnityActivity.Call("CloseWebview");
    }

    public override void ShowWebDialog(string url)
    {
        Helper.Log("AndroidApplication ShowWebDialog");
        m_AndroidUnityActivity.Call("ShowWebDialog", url);
    }

    public override void ShowUserCenter()
    {
        Helper.Log("AndroidApplication ShowUserCenter");
    }
    public override double GetAvailableMemory()
    {
        Helper.Log("AndroidApplication GetAvailableMemory()");
        return m_AndroidUnityActivity.Call<double>("GetAvailableMemory");
    }
    public override double GetUsedMemory()
    {
        Helper.Log("AndroidApplication GetUsedMemory()");
        return m_AndroidUnityActivity.Call<double>("GetUsedMemory");
    }

    /// <summary>
    /// Only Taiwan builds send events; other languages return before the collector class is ever
    /// created.
    /// </summary>
    public override void SendEvent(int eventid, int zoneid, int accountid, bool isend = false)
    {
        if (GameApplicationInformation.language() != Language.Taiwan)
        {
            return;
        }
        if(m_javaclass == null)
        {
            m_javaclass = new AndroidJavaClass("com.crystal.zalvefen.GTGameEventCollector");
        }
        if (m_javaclass == null)
        {
            Helper.Log("SendEvent m_javaclass==null return");
            return;
        }
        m_javaclass.CallStatic("SendEventLog",eventid,zoneid,accountid,isend);
    }

}
