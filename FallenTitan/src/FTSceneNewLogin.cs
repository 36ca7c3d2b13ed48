/*
 * Runs the login scene. OnStart installs a LoginNormal login interface, creates a 2-second
 * reconnect timer, and starts Init, which loads the lightmap, then the scene, then the UI, and
 * finally connects to the account server through one static LoginServerListen. When the connection
 * comes up, ConnectedServer registers this GameObject with a LoginModel under names that match
 * this class's Receive… and ResetRefreshTime methods; the model's replies then fill the server
 * list and the selected-server labels. When it drops, DisConnectedServer shows a dialog once and
 * starts the timer, which retries every tick until a connection succeeds. m_account_return keeps
 * the account reply, and m_choose_server starts as a copy of it and is then overwritten when a
 * server is picked.
 */
using System;
using System.Collections;
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class FTSceneNewLogin : GTScene
{
    /// <summary>
    /// Cached notice URL. getPackUrl builds it the first time it is needed and returns the cached
    /// value while it is non-empty.
    /// </summary>
    private string URL;
    private LoginInterface m_login_interface;
    private GTUIImageButton.Delegate mImageButtonDelegate;
    private GTWindow mUI;
    private LoginModel m_login_model;
    private SD_AreaList m_current_areaList;
    /// <summary>
    /// Holds the account reply itself. ReceiveAccountResult copies the fields into it one by one,
    /// so later changes to the reply object or to m_choose_server do not reach it.
    /// </summary>
    private CAccountReturn m_account_return = new CAccountReturn();
    /// <summary>
    /// The server currently picked. It is filled from the same account reply and then overwritten
    /// by SelectServer, so it can differ from m_account_return.
    /// </summary>
    private CAccountReturn m_choose_server = new CAccountReturn();
    /// <summary>
    /// True while a disconnect dialog box has been requested but not yet answered. It stops
    /// repeated disconnects from stacking dialogs, and OpenDisconnectedWindow clears it.
    /// </summary>
    private bool m_disconnect_dialoge = false;
    private GTDialog m_dialoge = null;
    /// <summary>
    /// Makes a disconnect trigger a notice request only the first time for this scene instance.
    /// </summary>
    private bool disconectRquestNotice = false;

    public LoginServerListen _LoginServerListen { get { return m_server_listen; } }

    /// <summary>
    /// Static, so the same listener outlives scene instances. StartLoadUI clears its delegates
    /// before subscribing, so it only calls back into the latest scene.
    /// </summary>
    private static LoginServerListen m_server_listen = null;
    /// <summary>
    /// Runs only while disconnected. DisConnectedServer starts it, each tick reconnects and
    /// restarts it, and ConnectedServer stops it.
    /// </summary>
    private Timer m_timer;
    /// <summary>
    /// Seconds between server-state polls in RefreshServerState. cnt_starttime records the last
    /// poll and starts at 0, so the first poll comes once Time.time passes 5.
    /// </summary>
    private float reconect_time = 5.0f;
    private bool needconnect  = false;
    private float cnt_starttime = 0;
    /// <summary>
    /// Indexed by role profession. Professions of 4 or more get no sprite name (proPath stays
    /// null).
    /// </summary>
    private string[] proName = new string[] { "profession_0", "profession_1", "profession_2", "profession_3" };

    public class Config
    {
        public string ip = "0.0.0.0";
        public int port = 50000;
        public int winWidth = 960;
        public int winHeight = 640;
    }
    public static Config config = new Config();

    protected override void OnStart()
    {
        base.OnStart();

        // Fog is switched off for the whole login scene.
        RenderSettings.fog = false;

        if (LocalConfig.singleton().GetConfig().Music)
        {
            StartCoroutine(AudioManager.singleton().playBg("Login.mp3"));
        }
        // Must be set before Init runs, because LoadScene and LoadUI open their content through
        // m_login_interface and only log if it is null.
        GameApplicationInformation.getInstance().Login = new LoginNormal();
        m_login_interface = GameApplicationInformation.getInstance().Login;

        // The timer is created idle and is started only after a disconnect.
        m_timer = new Timer(2.0f);
        m_timer.tick += new Timer.EventHandler(TimerFinished);
        
        StartCoroutine(Init());
     }
     
    /// <summary>
    /// Closes any notice web view that RequestNotice opened once this component is disabled.
    /// </summary>
    private void OnDisable()
    {
        if (GameApplicationInformation.getInstance() != null)
        {
            GameApplicationInformation.getInstance().CloseWebview();
        }
    }
    /// <summary>
    /// Each tick retries the connection with the same listener and restarts the timer, so attempts
    /// repeat every 2 seconds until ConnectedServer stops it.
    /// </summary>
    private void TimerFinished()
    {
        Helper.LogError("reconnect the login server");
        FallenTitan.FTClientManager.GetManager().Connect(FTClientManager.ClientId.Login, UrlKeeper.singleton().accountServerIp, UrlKeeper.singleton().accountServerPort, m_server_listen);
        if (m_timer != null)
            m_timer.Restart();
    }

    /// <summary>
    /// Static entry point that reconnects through FTContentLoginForBind using the account server
    /// address from UrlKeeper.
    /// </summary>
    public static void ReContentLoginServe()
    {
        FTContentLoginForBind.GetInstance().ReContentLoginServe(UrlKeeper.singleton().accountServerIp, UrlKeeper.singleton().accountServerPort);
    }

    public LoginInterface SetLoginInterface { set { m_login_interface = value; } get { return m_login_interface; } }

    /// <summary>
    /// The steps run in a fixed order: lightmap, then scene, then UI plus connection. The wait
    /// indicator covers all three, and IsLoaded is set only after they finish.
    /// </summary>
    IEnumerator Init()
    {
        Wait.startWait("LoginStart");
        Wait.m_clear_camera = true;
        ModelManager.GetModelManager().ClearModels();
        yield return StartCoroutine(SetLightMap("model/scene/ZCCJ/ZCCJ-2_lightmap"));
        yield return StartCoroutine(LoadScene());
        yield return StartCoroutine(StartLoadUI());
        // The ambient light is reset to black after the scene and UI have loaded.
        RenderSettings.ambientLight = Color.black;
        IsLoaded = true;
        Wait.stopWait("LoginStart");
        Wait.m_clear_camera = false;

        yield return new WaitForSeconds(0.5f);
    }
    //connect server and loaduiresource
    IEnumerator StartLoadUI()
    {
        // The UI must exist before connecting, because ConnectedServer and the model replies write
        // into mUI.
        yield return StartCoroutine(LoadUI());
        Helper.Log("login loadfinsh ui and scene");
        if (m_server_listen == null)
        {
            m_server_listen = new LoginServerListen();
        }
        // Clearing both delegates before adding drops the handlers left by a previous scene
        // instance on the shared static listener.
        m_server_listen.m_connected = null;
        m_server_listen.m_disconnect = null;
        m_server_listen.m_connected += new LoginServerListen.ClientEvent(ConnectedServer);
        m_server_listen.m_disconnect += new LoginServerListen.ClientEvent(DisConnectedServer);

        GameApplicationInformation.getInstance().SendEvent((int)ACTEvent.LOGIN_BEGIN, FTPlayerLocal.areaId, FTPlayerLocal.accountId);
        // A false return is only logged here. The LOGIN_END event is sent either way.
        bool hasconnect = FallenTitan.FTClientManager.GetManager().Connect(FTClientManager.ClientId.Login, UrlKeeper.singleton().accountServerIp, UrlKeeper.singleton().accountServerPort, m_server_listen);
        if (!hasconnect)
        {
            Helper.LogError("Connect to login server DuokuFailed  :" + UrlKeeper.singleton().accountServerIp + " port:" + UrlKeeper.singleton().accountServerPort);
        }
        Helper.Log("end  to login server :" + UrlKeeper.singleton().accountServerIp + " port:" + UrlKeeper.singleton().accountServerPort);
        GameApplicationInformation.getInstance().SendEvent((int)ACTEvent.LOGIN_END, FTPlayerLocal.areaId, FTPlayerLocal.accountId);
 
    }
    /// <summary>
    /// Loads path + ".exr" as a texture. If loading fails it exits early and leaves the current
    /// lightmaps as they are; otherwise it installs that texture as the only far lightmap, in
    /// Single mode with linear baked color space.
    /// </summary>
    public IEnumerator SetLightMap(string path)
    {
        LightmapData[] maps = new LightmapData[1];
        maps[0] = new LightmapData();
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path + ".exr", typeof(Texture2D)));
        if (holder.obj == null)
            yield break;        
        maps[0].lightmapFar = holder.obj as Texture2D;
        LightmapSettings.lightmaps = maps;
        LightmapSettings.lightmapsMode = LightmapsMode.Single;
        LightmapSettings.bakedColorSpace = ColorSpace.Linear;  

    }
    /// <summary>
    /// The button delegate is built before the window opens and attached only when the interface
    /// produced a window. If m_login_interface is null, mUI stays null, and later code checks for
    /// that.
    /// </summary>
    IEnumerator LoadUI()
    {
        RenderSettings.ambientLight = Color.black;
        mImageButtonDelegate = new GTUIImageButton.Delegate();
        mImageButtonDelegate.onPress = new GTUIImageButton.Delegate.OnPress(GTUIImageButtonOnPress);

        mImageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
        GTWindowManager.WindowHolder winHolder = new GTWindowManager.WindowHolder();
        if (m_login_interface != null)
        {
            yield return StartCoroutine(m_login_interface.OpenStartWindow(winHolder, this));
            mUI = winHolder.win;
        }
        else
        {
            Helper.Log("the LoginInterface is not init");
        }
        if (mUI != null)
        {
            mUI.SetImageButtonDelegate(mImageButtonDelegate);
        }

    }

	/// <summary>
	/// Builds the URL only once. For example, with notice server address H, the Android platform
	/// and channel C, the result is "H/notice/5/Android/C/0/2/notice.html".
	/// </summary>
	private string getPackUrl()
	{
		if (string.IsNullOrEmpty(URL))
		{
			URL = UrlKeeper.singleton().noticServerIp;
			string channel =  GameApplicationInformation.getInstance().Channel();
			string phoneOS = GameApplicationInformation.getRunTimePlatform().ToString();
			string width, height;
			width = Screen.width.ToString();
			height= Screen.height.ToString();
            URL += "/notice/" + "5" + "/" + phoneOS + "/" + channel + "/" + "0" + "/2/notice.html";
		}
		Debug.Log("FTSceneNewLogin url=" + URL);    
		return URL;
	}	

    /// <summary>
    /// The notice box is 300×250 scaled by FTAspect and anchored at the bottom-left. With an aspect
    /// of 1.5 it becomes 450×375 at x=0, y=StartHeight−375. When the language is Vietnam, no
    /// request is made.
    /// </summary>
    public void LoginRequestPackUrl()
    {
        string url = getPackUrl();
        Helper.Log("request pack url:" + url);
        float width =   300 * FTScreen.FTAspect;
		float height = 250 * FTScreen.FTAspect;
		Helper.Log("-------------------------login w" + width + " h" + height+"scene_scale"+FTScreen.FTAspect);
        if (GameApplicationInformation.language() != Language.Vietnam)
        {
            StartCoroutine(RequestNotice(url, 0, FTScreen.StartHeight - height, width, height));
        }
	}

    /// <summary>
    /// Downloads the notice page first to decide how to show it. A download error or an empty page
    /// closes the web view and hides the logo. Non-empty text shows the logo and opens the same URL
    /// in a web view at the given rectangle. mUI is checked after the download because the request
    /// can span many frames.
    /// </summary>
    IEnumerator RequestNotice(string url, float x, float y, float width, float height)
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
			GameApplicationInformation.getInstance().CloseWebview();
            if (mUI == null)
                yield break;
            Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice/Sprite (logo)", false);
        }
        else
        {
            if (www.text == null)
                yield break;
            if (www.text.Length == 0)
            {
				GameApplicationInformation.getInstance().CloseWebview();
                if (mUI == null)
                    yield break;
                Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice/Sprite (logo)", false);
            }
            else
            {
                
                if (mUI == null)
                    yield break;
                Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice/Sprite (logo)", true);
                GameApplicationInformation.getInstance().ShowWebView(url, x, y, width, height);
            }
        }

    }
    void ReceiveWWWReturnStr(string str)
    {


        SetNoticeTxt(str, false);
    }

    void SetNoticeTxt(string content, bool is_red)
    {
    }

    /// <summary>
    /// Opens the scene content through the login interface, parented under this scene's transform.
    /// </summary>
    IEnumerator LoadScene()
    {

        GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
        if (m_login_interface != null)
        {
            yield return StartCoroutine(m_login_interface.OpenScene(h, transform));
        }
        else
        {
            Helper.Log("the LoginInterface is not init");
        }
    }
	/// <summary>
	/// Undoes the view registration made in ConnectedServer and clears the model's m_had_send flag.
	/// </summary>
	protected override void OnOnDestroy()
	{
		if (m_login_model != null)
		{
			m_login_model.m_had_send = false;
			m_login_model.UngisterViewObject(this.gameObject);
		}
	}

    
    /// <summary>
    /// Controls are told apart by GameObject name. "Button_Return" plays the close sound and
    /// requests the notice again. "Sprite" hooks the server-list tween and hides the notice.
    /// </summary>
    public void GTUIImageButtonOnClick(GameObject obj)
    {

        if (obj.name == "Button_Return")
        {
            PlayAudio(false);
           SetNoticeEnable(true);
        }
        else if (obj.name == "Sprite")
        {
            if (mUI != null)
            {
                Transform serverListTran = mUI.transform.Find("Camera/PanelServer/Backgrouond/AnchorBottom/Background");
                if (serverListTran != null)
                {
                    TweenPosition serverListPos   = serverListTran.GetComponent<TweenPosition>();
                    if (serverListPos != null)
                    {
                        serverListPos.eventReceiver = this.gameObject;
                        // Assigning with = replaces any earlier handler, so repeated clicks do not
                        // stack SeverListMoveFinish calls.
                        serverListPos.onFinished = new UITweener.OnFinished(SeverListMoveFinish); 
                    }
                }
            }
            SetNoticeEnable(false);
        }

    }
    /// <summary>
    /// Enabling does not show the logo directly: LoginRequestPackUrl's download decides visibility.
    /// Disabling closes the web view and hides the logo at once. It does nothing while mUI is null.
    /// </summary>
    void SetNoticeEnable(bool is_enable)
    {
        if (mUI == null)
            return;
        if (is_enable)
        {
          LoginRequestPackUrl();
        }
        else
        {
			GameApplicationInformation.getInstance().CloseWebview();

            Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice/Sprite (logo)", is_enable);
        }

    }
    public void GTUIImageButtonOnPress(GameObject obj, bool pressed)
    {
        if (pressed)
        {
            mTouchInUI = true;
        }
    }
    /// <summary>
    /// Stops the reconnect timer before building the login model, so no retry fires during the
    /// handshake.
    /// </summary>
    void ConnectedServer(FallenTitan.FTClientManager.ClientId clientID)
    {
        if (this == null) return;

        if (m_timer != null)
        {
            m_timer.ResetTime();
            m_timer.Stop();
        }
        if (m_login_interface != null)
        {
            // Each name registered below matches a method of this class that the model calls back
            // into.
            m_login_model = ModelManager.GetModelManager().AddModel<LoginModel>(Model_Type.Model_Login) as LoginModel;
            if (m_login_model != null)
            {
                m_login_model.RegisterViewObject("ReceiveAccountResult", this.gameObject);
                m_login_model.RegisterViewObject("ReceiveServerListResult", this.gameObject);
                m_login_model.RegisterViewObject("ReceiveAccountCreateResult", this.gameObject);
                m_login_model.RegisterViewObject("ReceiveAreaRoleInfo", this.gameObject);
                m_login_model.RegisterViewObject("ReceiveChooseAreaTimeOut", this.gameObject);
                m_login_model.RegisterViewObject("ResetRefreshTime", this.gameObject);
                m_login_model.RegisterViewObject("ReceiveNoticeResult", this.gameObject);
				// The version check is sent first, and the notice request follows it.
				string version = GameApplicationInformation.Version();
				m_login_model.notifyfunction("SendVerifyVersionMsg",version);
                // 验证版本号后调用
                m_login_model.notifyfunction("RequestVerifyNotice", null);
               
            }
            GameApplicationInformation.getInstance().openLoginWindow();
        }
        else
        {
            Helper.Log("the LoginInterface is not init");
        }

        // A dialog left under this scene from an earlier disconnect is closed once the connection
        // is back.
        Transform tran = transform.FindChild("ui_dialog_dialog");
        if (tran != null)
        {
            m_dialoge = tran.GetComponent<GTDialog>();
            if (m_dialoge != null)
            {
                GTWindow dialogWindow = m_dialoge;
                GTWindowManager.CloseWindow(ref dialogWindow);
            }
        }
    }

    /// <summary>
    /// Handles both real disconnects and model time-outs (see ReceiveChooseAreaTimeOut).
    /// </summary>
    void DisConnectedServer(FTClientManager.ClientId clientID)
    {
        // The listener can still call back after the scene is gone; a destroyed object compares equal to null.
        if (this == null) return;

        Helper.LogError("disconnected server");
        SetNoticeTxt(Localization.Localize("choose area error 1"), true);
        if (mUI != null)
        {
            Helper.SetVisible(mUI.transform, "Effect", false);
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // A dialog is shown only if none is pending or stored, and only while the current scene is
        // this login scene, matched by type name.
        if (!m_disconnect_dialoge && scene != null && scene.name.CompareTo(typeof(FTSceneNewLogin).Name) == 0 && m_dialoge == null)
        {
            GTDialogManager.DialogBox(Localization.Localize("login error 0"), OpenDisconnectedWindow);
            m_disconnect_dialoge = true;
        }

        // Starts the 2-second retry loop driven by TimerFinished.
        if (m_timer != null)
            m_timer.Start();

        if (!disconectRquestNotice)
        {
            disconectRquestNotice = true;
            LoginRequestPackUrl();
        }
    }

    /// <summary>
    /// A choose-area time-out reported by the model takes the same path as a dropped connection.
    /// </summary>
    void ReceiveChooseAreaTimeOut()
    {
        Helper.LogError("disconnected server login model send");
        DisConnectedServer(FTClientManager.ClientId.Login);
    }

    /// <summary>
    /// Dialog callback. It stores the dialog, which blocks new disconnect dialogs while m_dialoge
    /// is non-null, and clears the pending flag.
    /// </summary>
    void OpenDisconnectedWindow(GTDialog dialog, GTDialog.Action action)
    {
        m_dialoge = dialog;
        m_disconnect_dialoge = false;
    }
    /// <summary>
    /// OnUpdate drives the reconnect timer every frame and then runs the server-state poll.
    /// </summary>
    protected override void OnUpdate()
    {
        
        if (m_timer != null)
        {
            m_timer.Update();
        }
        RefreshServerState();
        
    }
    /// <summary>
    /// Turns on periodic server-state polling. Nothing in this class turns it off again.
    /// </summary>
    private void ResetRefreshTime()
    {
        needconnect = true;
    }
    /// <summary>
    /// Sends SendSeverState at most once per reconect_time. For example, with cnt_starttime at 0
    /// and Time.time at 5.2, 5.2 &gt; 5, so it sends and sets cnt_starttime to 5.2; the next poll
    /// comes after 10.2.
    /// </summary>
    private void RefreshServerState()
    {
        if (!needconnect)
        {
            return;
        }
        if (Time.time - cnt_starttime > reconect_time)
        {
            if (m_login_model != null)
            {
                m_login_model.notifyfunction("SendSeverState", null);
            }
            cnt_starttime = Time.time;
        }
    }
    /// <summary>
    /// DrawServerList must run first, because it sets m_current_areaList, which SetFirstAreaInfo
    /// falls back on.
    /// </summary>
    void ReceiveServerListResult(SD_AreaList ServerList)
    {
        Helper.Log("ReceiveServerListResult"+ServerList);
        if (m_login_interface != null)
        {
            DrawServerList(ServerList);
            m_login_interface.CloseLoginWindow();
            SetFirstAreaInfo(m_choose_server);
        }
        else
        {
            Helper.Log("the LoginInterface is not init");
        }
    }

    


    /// <summary>
    /// Copies the reply into two separate objects, so selecting a server later leaves the original
    /// account reply intact.
    /// </summary>
    void ReceiveAccountResult(CAccountReturn account_return)
    {
        if (account_return == null)
            return;
        m_account_return.m_account_id = account_return.m_account_id;
        m_account_return.m_area_name = account_return.m_area_name;
        m_account_return.m_last_login_serverID = account_return.m_last_login_serverID;
        m_account_return.m_last_login_serverID2 = account_return.m_last_login_serverID2;
        m_account_return.m_randstr = account_return.m_randstr;
        m_account_return.m_result = account_return.m_result;

        m_account_return.m_state = account_return.m_state;

        m_choose_server.m_account_id = account_return.m_account_id;
        m_choose_server.m_area_name = account_return.m_area_name;
        m_choose_server.m_last_login_serverID = account_return.m_last_login_serverID;
        m_choose_server.m_last_login_serverID2 = account_return.m_last_login_serverID2;
        m_choose_server.m_randstr = account_return.m_randstr;
        m_choose_server.m_result = account_return.m_result;
        m_choose_server.m_state = account_return.m_state;
        
        // 登录成功
        if (m_account_return.m_result == OPERATE_STATE.SUCCESS)
        {
            if (mUI != null)
            {
                Helper.SetVisible(mUI.transform, "Effect", true);
            }
        }
        else // 登录失败
        {
            GameApplicationInformation.getInstance().openLoginWindow();
        }

        string serverState = "Camera/PanelStart/AnchorBottomRight/Background/Select_Server/label/State";
        SetServerShowState(account_return.m_state, serverState);

    }
    /// <summary>
    /// Fills the top "selected server" block. It looks up the last server id in the model. If that
    /// id is missing, it falls back to the first area in the list and writes that area's id back
    /// into account_return, so the caller's object changes. For example, last id 7 not found with
    /// the first area at id 3 gives the label "3" + server and an id of 3.
    /// </summary>
    private void SetFirstAreaInfo(CAccountReturn account_return)
    {
        if (account_return != null && mUI != null)
        {
            string acountsrv = "Camera/PanelStart/AnchorBottomRight/Background/Select_Server";


            int lastID = account_return.m_last_login_serverID;
            // State used when neither the model lookup nor the list fallback finds an area.
            int state = 2;
            string serverName = lastID.ToString() + Localization.Localize("server");
            Helper.ChangeLabeText(mUI.transform, acountsrv + "/label/Label (num)", serverName);
            SD_Area area = m_login_model.FindArea(lastID);
            if (area != null)
            {
                serverName = area.m_AreaName;
                state = area.state;
            }
            else
            {

                if (m_current_areaList != null && m_current_areaList.m_Area.Count >= 1)
                {
                    area = m_current_areaList.m_Area[0];
                    serverName = area.m_id.ToString() + Localization.Localize("server");
                    Helper.ChangeLabeText(mUI.transform, acountsrv + "/label/Label (num)", serverName);
                    serverName = area.m_AreaName;
                    state = area.state;
                    account_return.m_last_login_serverID = area.m_id;
                }
            }
            // The chosen area is written into the model and into the FTPlayerLocal statics, which
            // other code reads as the current area.
            m_login_model.m_account_return.m_state = state;
            // An empty area name falls back to the localized "default area" text.
            serverName = string.IsNullOrEmpty(serverName) ? Localization.Localize("default area") : serverName;
            Helper.ChangeLabeText(mUI.transform, acountsrv + "/label/Label (name)", ReplaceStrByDots(serverName, 4));
            m_login_model.m_current_area = new SD_Area();
            m_login_model.m_current_area.m_AreaName = serverName;
            m_login_model.m_current_area.m_id = account_return.m_last_login_serverID;

            FallenTitan.FTPlayerLocal.areaId = account_return.m_last_login_serverID;
            FallenTitan.FTPlayerLocal.serverName = serverName;

            SetServerShowState(state, acountsrv + "/label/State");
            Helper.SetVisible(mUI.transform, acountsrv, true);

            string channel = GameApplicationInformation.getInstance().Channel();
            string bbsBtnPath = "Camera/PanelStart/AnchorBottomRight/Background/Btn_bbs";
            // The forum button is shown only for particular channel values on Android or iPhone.
            // Nothing here hides it again.
            if (Application.platform == RuntimePlatform.Android && (channel.Equals("duoku") || channel.Equals("91")))
            {
                Helper.SetVisible(mUI.transform, bbsBtnPath, true);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer && channel.Equals("91"))
            {
                Helper.SetVisible(mUI.transform, bbsBtnPath, true);
            }
        }

    }

    void ReceiveChooseAreaResult(GM_ChooseAreaReturn area_result)
    {
        if (area_result == null)
            return;
    }

    /// <summary>
    /// Builds one checkbox per area by cloning the template "Checkbox_" or reusing an existing
    /// "Checkbox_&lt;index&gt;". The click handler is added only when a clone is created, so reuse
    /// does not double-subscribe. Children are named by list index, which FindIndexByServerID and
    /// ReceiveAreaRoleInfo rely on.
    /// </summary>
    void DrawServerList(SD_AreaList ServerList)
    {
        if (ServerList == null || ServerList.m_Area == null)
            return;
        m_current_areaList = ServerList;
        string acountServer = "Camera/PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone";
        Transform rowTran = mUI.transform.Find(acountServer);
        Transform serverObjTran = mUI.transform.Find(acountServer + "/Checkbox_");
        if (rowTran == null || serverObjTran == null)
            return;
		int nIndex = ServerList.m_Area.Count - 1;
        int quotient = 0;
        float x = 152;
        float y = 79;
        int areaCount = ServerList.m_Area.Count;
		// Walks from the last area to the first, so the last area lands in the top-left slot.
		for (int index = nIndex; index >= 0; index--)
        {
			SD_Area area = ServerList.m_Area[index];
            if (area == null)
                continue;
            GameObject serverObj = null;
			Transform tmp = rowTran.Find("Checkbox_" + index);
            if (tmp != null)
            {
                serverObj = tmp.gameObject;
            }

            if (serverObj == null)
            {
				serverObj = Helper.AddObj(rowTran.gameObject, serverObjTran.gameObject, Vector3.zero, "Checkbox_" + index);
                UIEventListener.Get(serverObj).onClick += new UIEventListener.VoidDelegate(SelectServer);
            }
            
            // Two columns, at x=152 and x=630, and each even count starts a new row 126 lower.
            // With 3 areas, index 2 is at (152,−47), index 1 at (630,−47) and index 0 at
            // (152,−173).
            if (quotient % 2 == 0)
            {
                x = 152;
                y -= 126;
            }
            else
            {
                x = 630;              
            }
            serverObj.transform.localPosition = new Vector3(x, y, 0);
            string areaName = ReplaceStrByDots(area.m_AreaName,4);
            Helper.ChangeLabeText(serverObj.transform, "Label num", area.m_id + Localization.Localize("server"));
            Helper.ChangeLabeText(serverObj.transform, "Label name", areaName);
            // These paths are resolved from the mUI root, not from serverObj.
            SetServerShowFlag(area.flag, acountServer + "/Checkbox_" + index);
            SetServerShowState(area.state, acountServer + "/Checkbox_" + index + "/State");

            quotient++;
        }
       
    }

    /// <summary>
    /// Returns null for a null or empty name. Returns the name unchanged when it fits or when
    /// maxLength ≤ 0. Otherwise it returns the first maxLength characters, so "ABCDEF" with 4 gives
    /// "ABCD".
    /// </summary>
    public string ReplaceStrByDots(string name, int maxLength)
    {
        if (string.IsNullOrEmpty(name))
            return null;

        if (name.Length <= maxLength || maxLength<=0)
            return name;
         string changeSrt = name.Substring(0, maxLength);
         return changeSrt;
    }
    void Repostion(Transform root)
    {
        if (root == null)
            return;
        UITable table = root.GetComponent<UITable>();
        if (table == null)
            return;
        table.Reposition();
    }

    /// <summary>
    /// Destroys every cloned server row but keeps the template child named "Checkbox_".
    /// </summary>
    void ClearArea()
    {
        if (mUI == null)
            return;
        string acountServer = "Camera/PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone";
        Transform rowTran = mUI.transform.Find(acountServer);

        if (rowTran != null)
        {
            for (int index = 0; index < rowTran.childCount; index++)
            {
                Transform child = rowTran.GetChild(index);

                if (child.name != "Checkbox_")
                {
                    GameObject.Destroy(child.gameObject);
                }
            }
        }

    }

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
           FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    /// <summary>
    /// A checkbox id of −1 maps to the list position of the account's last server. A valid position
    /// copies that area into m_choose_server; a position still at −1 reapplies the original account
    /// reply.
    /// </summary>
    void SelectServer(GameObject obj)
    {
        PlayAudio(false);
        if (obj == null || m_current_areaList ==null ||m_login_model ==null)
            return;
        if (m_current_areaList.m_Area == null)
            return;
        int id = Helper.GetCheckBoxId(obj.name);
        int areaid = id == -1 ? FindIndexByServerID(m_account_return.m_last_login_serverID) : id;
        if (areaid < m_current_areaList.m_Area.Count && areaid >= 0)
        {
            SD_Area area = m_current_areaList.m_Area[areaid];
			if(area == null)
				return;
            m_choose_server.m_last_login_serverID = area.m_id;
            m_choose_server.m_area_name = area.m_AreaName;
            m_choose_server.m_state = area.state;
            SetFirstAreaInfo(m_choose_server);
        }
        else if (areaid == -1)
        {
            SetFirstAreaInfo(m_account_return);
        }
        SetNoticeEnable(true);
    }

    /// <summary>
    /// Counts every entry, including null ones, so the result matches the indices used in the
    /// "Checkbox_&lt;index&gt;" names. Returns −1 when the id is absent or there is no list.
    /// </summary>
    int FindIndexByServerID(int serverID)
    {
        if (m_current_areaList != null && m_current_areaList.m_Area != null)
        {
            int index = 0;
            foreach (var area in m_current_areaList.m_Area)
            {
				if (area != null && area.m_id == serverID)
                {
                    return index;
                }
                index++;
            }
        }
        return -1;
    }

    /// <summary>
    /// After an account is created successfully, the new name and password are put into the login
    /// inputs and the login window is closed.
    /// </summary>
    void ReceiveAccountCreateResult(CAccountCreateReturn resoult)
    {
        if (resoult == null)
            return;

        if (resoult.m_result == OPERATE_STATE.SUCCESS)
        {
            Helper.ChangeInputText(mUI.transform, LoginNormal.m_input_account_path, resoult.m_account_name);
            Helper.ChangeInputText(mUI.transform, LoginNormal.m_input_password_path, resoult.m_password);

            if (m_login_interface != null)
            {
                m_login_interface.CloseLoginWindow();
            }
            else
            {
                Helper.Log("the LoginInterface is not init");
            }


        }
    }

    /// <summary>
    /// Finds the row for the reply's area by server id; a reply for an area not in the list is
    /// ignored.
    /// </summary>
    void ReceiveAreaRoleInfo(SM_DBAreaAccount area_role_info)
    {
        if (area_role_info == null || mUI == null)
            return;
        string accountAreaPath = "Camera/PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone/";
        int index = FindIndexByServerID(area_role_info.areaId);

        if (index >= 0)
        {
            string roleGridPath = accountAreaPath + "Checkbox_" + index + "/role_grid";
            SetServerListRoleInfo(area_role_info, roleGridPath);
        }
    }

    /// <summary>
    /// Fills role_0, role_1 and so on in order, one per entry, with the level label and the
    /// profession sprite. Each sprite is scaled to 54×54.
    /// </summary>
    void SetServerListRoleInfo(SM_DBAreaAccount area_info, string path)
    {
        if (mUI == null)
            return;
        if (area_info != null && area_info.m_roleCount > 0)
        {
            int i = 0;
            foreach (var item in area_info.dbAreaInfo)
            {
                if (area_info != null)
                {
                    string rolePath = path + "/role_" + i;
                    Helper.ChangeLabeText(mUI.transform, rolePath + "/Label", item.m_roleLevel.ToString());
                    string proPath = null;
                    if (item.m_roleProfession < proName.Length)
                    {
                        proPath = proName[item.m_roleProfession];
                    }
                    Helper.ChangeSprite(mUI.transform, rolePath + "/Sprite role", proPath);
                    Transform roleTran = mUI.transform.Find(rolePath + "/Sprite role");
                    if (roleTran != null)
                    {
                        roleTran.localScale = new Vector3(54, 54, 1);
                    }

                    i++;
                }               

            }
        }
        
    }

    /// <summary>
    /// Uses the ServerFlag member name as the localization key. Value 2 hides both the flag sprite
    /// and its text. Values not defined in ServerFlag fall back to SERVER_FLAG_TUIJIAN. The path is
    /// resolved from the mUI root.
    /// </summary>
    void SetServerShowFlag(int index, string path)
    {
        if (mUI == null)
            return;

        Transform tran = mUI.transform.Find(path);
        if (tran == null)
            return;
        string flagObjName = "Sprite_flag";
        string txtPath = "Flag";
        if (Enum.IsDefined(typeof(ServerFlag), index))
        {
            if (index == 2)
            {
                Helper.SetVisible(tran, flagObjName, false);
                Helper.SetVisible(tran, txtPath, false);
            }
            else
            {
                Helper.SetVisible(tran, flagObjName, true);
                Helper.SetVisible(tran, txtPath, true);
                string serverFlag = Enum.GetName(typeof(ServerFlag), index);
                Helper.ChangeLabeText(tran, txtPath, Localization.Localize(serverFlag));
            }
        }
        else
        {
            Helper.SetVisible(tran, flagObjName, true);
            Helper.SetVisible(tran, txtPath, true);
            string serverFlag = Enum.GetName(typeof(ServerFlag), ServerFlag.SERVER_FLAG_TUIJIAN);
            Helper.ChangeLabeText(tran, txtPath, Localization.Localize(serverFlag));
        }
    }

    /// <summary>
    /// Uses the ServerState member name as the localization key. Undefined values fall back to
    /// SERVER_STATE_OK.
    /// </summary>
    void SetServerShowState(int index, string path)
    {
        if (mUI == null)
            return;
        if (Enum.IsDefined(typeof(ServerState), index))
        {
            string serverState = Enum.GetName(typeof(ServerState), index);
            Helper.ChangeLabeText(mUI.transform, path, Localization.Localize(serverState));
        }
        else
        {
            string serverState = Enum.GetName(typeof(ServerState), ServerState.SERVER_STATE_OK);
            Helper.ChangeLabeText(mUI.transform, path, Localization.Localize(serverState));
        }
    }
    /// <summary>
    /// Runs when the server panel finishes tweening. The reverse (closing) direction is ignored. It
    /// checks the chosen server's box and scrolls that row into view.
    /// </summary>
    void SeverListMoveFinish(UITweener tweener)
    {
		if (tweener != null && (tweener.direction == AnimationOrTween.Direction.Reverse))
        {
            return;
        }


        if (mUI == null)
        	return;
       	if (m_choose_server == null)
       		return;
       	string acountServer = "Camera/PanelServer/Backgrouond/AnchorBottom/Background/PanelServerList/row_clone";
       
       	Transform tran = mUI.transform.Find(acountServer);
       	if (tran == null)
       		return;


        // One child is the template. The rest are rounded up to an even count to give full rows.
        int entryCount = tran.childCount - 1;        
	  	if (entryCount % 2 != 0)
          	entryCount++;
		float yHeight = 126f;
		float panelHeight = 530;
		UIPanel panel = tran.parent.GetComponent<UIPanel>();
        if (panel != null)
        {
            panelHeight = panel.clipRange.w + 30;
        }
		// The scrollable height is rows × 126 minus the panel height. For example, 9 clones give
		// 10 entries, so 5 rows = 630; with a clip height of 400 the panel height is 430, so
		// maxHeight = 200. A negative result becomes 1.
		float maxHeight = ( entryCount / 2)*yHeight - panelHeight;
		if (maxHeight < 0)
			maxHeight = 1;
		int index = FindIndexByServerID(m_choose_server.m_last_login_serverID);
		float percent = 0;
		float offY = -72;
		if (index == -1)
			return;
		Transform serverTran = tran.Find("Checkbox_" + index);
		if (serverTran != null)
		{
			UICheckbox box = serverTran.GetComponent<UICheckbox>();
			if (box != null)
			{
				box.isChecked = true;
			}

			// Example: with the row at y=−299 and the container at 0, y = −72 + 299 = 227, which
			// gives 1.135; that is clamped to 1, so the target height is 200.
			float y = offY - (serverTran.localPosition.y+ tran.localPosition.y);
			percent = y/maxHeight;
			if (percent < 0)
				percent = 0;
			if (percent > 1)
				percent = 1;
		}

		SpringPanel sp = tran.parent.GetComponent<SpringPanel>();
		if (sp != null)
		{
			sp.target = new Vector3(tran.parent.localPosition.x, percent*maxHeight, tran.parent.localPosition.z);
			sp.enabled = true;
		}
		else
		{
			// A newly added SpringPanel gets the target straight away, while an existing one is
			// enabled explicitly.
			sp = tran.parent.gameObject.AddComponent<SpringPanel>();
			sp.target = new Vector3(tran.parent.localPosition.x, percent*maxHeight, tran.parent.localPosition.z);
		}
    }
    
    public void ShowNoticeParent()
    {
        if (mUI != null)
        {
            Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice", true);
        }
    }

    /// <summary>
    /// True requests the web notice. False shows the logo with a static localized welcome text
    /// instead.
    /// </summary>
    void ReceiveNoticeResult(bool requestNotice)
    {
        if (requestNotice)
        {
            LoginRequestPackUrl();
        }
        else
        {
            if (mUI != null)
            {
                Helper.SetVisible(mUI.transform, "Camera/PanelStart/AnchorBottomLeft/notice/Sprite (logo)", true );
            }
            FTFunctionClass.ChangeLabeText(transform, "Camera/PanelStart/AnchorBottomLeft/notice/Label", Localization.Localize("system welcome"));
        }
    }
    
}
