/*
 * Drives the account login front end. The start screen is loaded asynchronously and its buttons
 * are wired to one name-based click dispatcher. The login window opens with its panel and input
 * text restored from PlayerPrefs. Input is checked locally before requests are handed to the login
 * model or the platform login layer by string command names. PlayerPrefs is the shared state
 * between runs: the last login channel, the remember flag, the saved account and password, and the
 * trial-account keys decide which panel shows and whether the window is skipped. The file also
 * declares an empty queue window class and a plain result holder for role deletion.
 */
using UnityEngine;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;

using PBMessage;
using System;
using System.Text;


public class LoginNormal : LoginInterface
{
    /// <summary>
    /// Scene-graph path of the remember checkbox. Its state is read back with the "login remember"
    /// pref in OpenWindowCallBack.
    /// </summary>
    private readonly string m_remember_path = "Camera/PanelLogin/AnchorCenter/Background/Checkbox/Login Remember";

    private readonly string m_register_account_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (Account)";
    private readonly string m_register_password_confirm_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (PasswordConfirm)";
    private readonly string m_register_password_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (PasswordFirst)";
    private readonly string m_register_activekey_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (Active)";

    private readonly string m_login_path = "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Login)/Sprite (login_txt_4)";
    private readonly string m_register_path = "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Register)/Sprite (login_txt_5)";

    /// <summary>
    /// Account length limits, inclusive, enforced by VerifyAccountpasswd. For example, "ab" (2)
    /// fails, while "abc" (3) and a 20-character name pass.
    /// </summary>
    public static readonly int ACCOUNT_LENGTH_MIN = 3;
    private static readonly int ACCOUNT_LENGTH_MAX = 20;

    /// <summary>
    /// Password length limits, inclusive, checked in VerifyAccountpasswd after the character check.
    /// </summary>
    public static readonly int PASSWORD_LENGTH_MIN = 3;
    private static readonly int PASSWORD_LENGTH_MAX = 100;

    /// <summary>
    /// The login panel and the trial panel each have their own account and password inputs.
    /// OpenWindowCallBack fills one pair or the other depending on whether a trial account is
    /// stored.
    /// </summary>
    public static readonly string m_input_account_path = "Camera/PanelLogin/AnchorCenter/Background/Input/Input (Account)";
    public static readonly string m_input_Tryaccount_path = "Camera/PanelTryPlay/AnchorCenter/Background/Input/Input (Account)";
    public static readonly string m_input_password_path = "Camera/PanelLogin/AnchorCenter/Background/Input/Input (PasswordFirst)";
    public static readonly string m_input_Trypassword_path = "Camera/PanelTryPlay/AnchorCenter/Background/Input/Input (PasswordFirst)";

    /// <summary>
    /// PlayerPrefs keys for the remembered credentials. SaveAccount and TryAccountBindToLoginUI
    /// write them, and OpenWindowCallBack reads or deletes them.
    /// </summary>
    public static readonly string m_login_account_key = "Login Account";
    public static readonly string m_login_password_key = "Login Password";

    public static readonly string m_login_role_id = "Login Role ID";

    public static readonly string m_login_account_id = "LoginAccountID";
    public static readonly string m_login_area_id = "LoginAreaID";

    /// <summary>
    /// PlayerPrefs key for the login channel. ClickLogin writes it, and OpenLoginWindow reads it to
    /// go straight to a third-party login.
    /// </summary>
    public static readonly string m_login_LastChanel="LoginLastChanel";


    /// <summary>
    /// The open login window. It is null until OpenWindowCallBack runs and again after
    /// CloseLoginWindow, and every Get* accessor dereferences it.
    /// </summary>
    private GTWindow m_win    = null;
    /// <summary>
    /// Start-screen window, set by OpenStartWindow. Its start button collider is toggled while the
    /// login window is open.
    /// </summary>
    private GTWindow m_start_win = null;
    private LoginModel m_login_model = null;
    /// <summary>
    /// Time of the last accepted or rejected start click, used by CliskStart to ignore clicks less
    /// than one second apart.
    /// </summary>
    private float m_click_time = 0.0f;

    /// <summary>
    /// When true, the Login button starts trial play instead of a normal login. It is set when a
    /// stored trial account is restored and cleared as soon as the user types in the login inputs.
    /// </summary>
    private bool bStartInTry = false;

    
    //start function
    public IEnumerator OpenStartWindow(GTWindowManager.WindowHolder win, GTScene scene)
    {
        if (win == null || scene == null)
            yield break;


        yield return FTSceneManager.GetManager().StartCoroutine(
        GTWindowManager.LoadWindowAsync(win, scene, "ui/scene_login/ui_start", GTWindow.WindowLayer.Base));

        // Stored before the null check below, so m_start_win can be null if loading failed.
        // setBtnStartVisiable and CloseLoginWindow check for that.
        m_start_win = win.win;

        if (win != null && win.win != null)
		{
            win.win.name = "ui/scene_login/ui_start";

            Transform btn_transform = win.win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
            if (btn_transform != null)
            {
                UIEventListener.Get(btn_transform.gameObject).onClick += OnButtonClick;
            }

            btn_transform = win.win.transform.FindChild("Camera");
            if (btn_transform != null)
            {
                btn_transform.camera.enabled = true;    
            }

            // The server-select sprite is named "Sprite". OnButtonClick maps that name to the
            // area-info request, and the current login scene's own image handler is added to the
            // same click.
            btn_transform = win.win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Select_Server/Sprite");
            if (btn_transform != null)
            {
                UIEventListener.Get(btn_transform.gameObject).onClick += OnButtonClick;
                if (GTSceneManager.GetManager().GetCurrentScene() != null)
                {
                    FTSceneNewLogin login_scene = GTSceneManager.GetManager().GetCurrentScene() as FTSceneNewLogin;
                    if (login_scene != null)
                    {
                        UIEventListener.Get(btn_transform.gameObject).onClick += login_scene.GTUIImageButtonOnClick;
                    }
                }
            }


            btn_transform = win.win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_bbs");

            if (btn_transform != null)
            {
                UIEventListener.Get(btn_transform.gameObject).onClick += OnButtonClick;

            }
            // The "examine" element shows or hides with EffectFilter.IsDefanse.
            Helper.SetVisible(win.win.transform, "Camera/PanelStart/AnchorTopLeft/examine", EffectFilter.IsDefanse);
        }   
    }

    /// <summary>
    /// Records the creation time, so a start click within one second of construction is swallowed
    /// by the CliskStart guard.
    /// </summary>
    public LoginNormal()
    {
        m_click_time = Time.time;
    }

    private static Dictionary<string,int> ue;

    /// <summary>
    /// Disables the start button, then either goes straight to a third-party login or opens the
    /// login window. The window setup continues in OpenWindowCallBack once it is created.
    /// </summary>
    public void OpenLoginWindow(GTScene scene)
    {
        if (scene == null)
        {
            Helper.LogError("open login window failed  scene==null");
            return;
        }

        setBtnStartVisiable(false);
            

        LoginModel.bAllowTryPlayVesion = true;

        // Unless the user has just logged out, the channel used last time is reused. The method
        // returns before the window opens, so no login window appears in that case.
        if (!GameApplicationInformation.getInstance().bLogout())
        {
            string chanel = PlayerPrefs.GetString(m_login_LastChanel, string.Empty);
            if (chanel == "twgoogle")
            {
                this.ClickLoginInGoogle();
                return;
            }
            else if (chanel == "twfacebook")
            {
                this.ClickLoginInFaceBook();
                return;
            }
        }

        GTWindowManager.OpenWindow(
            scene, //scene the form in
            "ui/scene_login/ui_login",//the windows prefab path
            GTWindow.WindowLayer.Window,
            typeof(LoginWindow),//the windows script type 
            OpenWindowCallBack,
            true, true);
    }

    //invoked after the form is opened
    private void OpenWindowCallBack(GTWindow win)
    {
        Helper.Log("open login window finsh");
        m_win = win;

        if (m_win == null)
        {
            Helper.Log("open login window m_win==null");
            return;
        }
        // The model is fetched here because the click handlers below send commands through it by
        // name.
        m_login_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
       
        LoginWindow my_click_win = (m_win as LoginWindow);
        if (my_click_win != null)
        {
            my_click_win.m_click_event += OnButtonClick;
        }

        //init remember login
        if (!PlayerPrefs.HasKey("login remember"))
        {
            PlayerPrefs.SetInt("login remember",1);
        }
        int rember = PlayerPrefs.GetInt("login remember", -1);

        bool rember_state = (rember == 0) ? (false) : (true);
        Helper.SetCheckBoxState(m_win.transform, m_remember_path, rember_state);    
        string tryaccount = PlayerPrefs.GetString(LoginModel.m_login_TryAccount_key, string.Empty);
        string trypassword = PlayerPrefs.GetString(LoginModel.m_login_TryPassword_key, string.Empty);
        string login_account = PlayerPrefs.GetString(m_login_account_key, string.Empty);
        string login_password = PlayerPrefs.GetString(m_login_password_key, string.Empty);
        // A stored trial account takes precedence over remembered credentials and arms
        // bStartInTry. Its password input is masked like the normal one.
        if (tryaccount != string.Empty)//上一次是试玩
        {
            bStartInTry = true;
            Helper.ChangeInputText(m_win.transform, m_input_Tryaccount_path, tryaccount);
            UIInput trypassword_text = Helper.ChangeInputText(m_win.transform, m_input_Trypassword_path, trypassword);
            if (trypassword_text != null)
            {
                trypassword_text.label.password = true;    
            }
        }
        else if (rember_state)
        {
            Helper.ChangeInputText(m_win.transform, m_input_account_path, PlayerPrefs.GetString(m_login_account_key, string.Empty));

            UIInput password_text = Helper.ChangeInputText(m_win.transform, m_input_password_path, PlayerPrefs.GetString(m_login_password_key, string.Empty));
            if (password_text != null)
            {
                password_text.label.password = true;    
            }
            
        }
        else
        {
            PlayerPrefs.DeleteKey(m_login_account_key);
            PlayerPrefs.DeleteKey(m_login_password_key);

            Helper.ChangeInputText(m_win.transform, m_input_account_path, string.Empty);
            Helper.ChangeInputText(m_win.transform, m_input_password_path, string.Empty);
        }


        string sprite_name = EffectFilter.IsDuoKuLogin ? "012" : "login_txt_4";
        Helper.ChangeSprite(m_win.transform, m_login_path, sprite_name);

        sprite_name = EffectFilter.IsDuoKuLogin ? "013" : "login_txt_5";
        Helper.ChangeSprite(m_win.transform, m_register_path, sprite_name);

        // Panel choice follows the same precedence as the input filling above: a trial account
        // first, then a saved account, otherwise the register type.
        LoginWindowType showtype = LoginWindowType.NoneType;
        if (PlayerPrefs.HasKey(LoginModel.m_login_TryAccount_key) && !string.IsNullOrEmpty(PlayerPrefs.GetString(LoginModel.m_login_TryAccount_key)))
        {
            showtype = LoginWindowType.TryPlayType;
        }
        else if (PlayerPrefs.HasKey(m_login_account_key) && !string.IsNullOrEmpty(PlayerPrefs.GetString(m_login_account_key)))
        {
            showtype = LoginWindowType.LoginType;
        }
        else
        {
            showtype = LoginWindowType.RegisterType;
        }
        Helper.LogError("login_type:"+showtype+"LoginModel.m_login_TryAccount_key:"+LoginModel.m_login_TryAccount_key+"m_login_account_key:"+m_login_account_key);
        ChangeWindowByType(showtype);

        Transform inputAccount =  win.transform.Find(m_register_account_path);
        if (inputAccount != null)
        {
            UIEventListener.Get(inputAccount.gameObject).onSelect += ClickInput;    
        }
        Transform inputPassfirst =  win.transform.Find(m_register_password_path);
        if (inputPassfirst != null)
        {
            UIEventListener.Get(inputPassfirst.gameObject).onSelect += ClickInput;
        }
        Transform inputPasssenond =  win.transform.Find(m_register_password_confirm_path);
        if (inputPasssenond != null)
        {
            UIEventListener.Get(inputPasssenond.gameObject).onSelect += ClickInput;
        }

        // Typing in either login input clears bStartInTry, so the Login button switches from trial
        // play to a normal login with what was typed.
        Transform loginputAccount = win.transform.Find(m_input_account_path);
        if (loginputAccount != null)
        {
            UIEventListener.Get(loginputAccount.gameObject).onInput += LoingInputChange;
        }
        Transform loginPassfirst = win.transform.Find(m_input_password_path);
        if (loginPassfirst != null)
        {
            UIEventListener.Get(loginPassfirst.gameObject).onInput += LoingInputChange;
        }

        Transform registerBtn = win.transform.Find("Camera/PanelRegister/AnchorCenter/Background/Btn/Button (Register)");
        if (registerBtn != null)
        {
            UIEventListener.Get(registerBtn.gameObject).onClick += OnButtonClick;
        }
        
    }
    private void LoingInputChange(GameObject obj, string text)
    {
        this.bStartInTry = false;
    }
    /// <summary>
    /// Shows one panel by toggling the visibility of all four known panels. It does nothing if the
    /// window is not open.
    /// </summary>
    public void ChangeWindowByType(LoginWindowType type)
    {
        Helper.Log("change window by type:" + type.ToString());
        if(m_win == null)
            return;

        switch (type)
        {
            case LoginWindowType.LoginType:
                Helper.Log("set panel login");
                {
                    Helper.SetVisible(m_win.transform, "Camera/PanelLogin", true);
                    Helper.SetVisible(m_win.transform, "Camera/PanelChooseUI", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelRegister", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelTryPlay", false);
                }
                break;
            case LoginWindowType.RegisterType:
                {
                    Helper.SetVisible(m_win.transform, "Camera/PanelLogin", true);
                    Helper.SetVisible(m_win.transform, "Camera/PanelChooseUI", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelRegister", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelTryPlay", false);    
                }
                break;
            case LoginWindowType.TryPlayType:
                {
                    Helper.SetVisible(m_win.transform, "Camera/PanelLogin",    false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelChooseUI", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelRegister", false);
                    Helper.SetVisible(m_win.transform, "Camera/PanelTryPlay",  true);    
                }
                break;
        }
    }
    /// <summary>
    /// Moves the credentials saved for binding a trial account into the normal remembered keys. It
    /// deletes every trial key, so the next OpenWindowCallBack picks the login panel instead of the
    /// trial panel. Requires m_win to be open.
    /// </summary>
    public void TryAccountBindToLoginUI()
    {
        string account = PlayerPrefs.GetString(LoginModel.m_login_TryAccountForBind_key, string.Empty);
        string password = PlayerPrefs.GetString(LoginModel.m_login_TryPasswordForBind_key, string.Empty);
        
        Helper.ChangeInputText(m_win.transform, m_input_account_path, account);
        UIInput passwordInput = Helper.ChangeInputText(m_win.transform, m_input_password_path, password);

        PlayerPrefs.SetString(m_login_account_key, account);
        PlayerPrefs.SetString(m_login_password_key, password);

        PlayerPrefs.DeleteKey(LoginModel.m_login_TryAccount_key);
        PlayerPrefs.DeleteKey(LoginModel.m_login_TryPassword_key);
        PlayerPrefs.DeleteKey(LoginModel.m_login_TryAccountForBind_key);
        PlayerPrefs.DeleteKey(LoginModel.m_login_TryPasswordForBind_key);
        PlayerPrefs.DeleteKey(LoginModel.m_login_RegistUID_key);

        if (passwordInput != null)
        {
            passwordInput.label.password = true;    
        }
        
        ChangeWindowByType(LoginWindowType.LoginType); 
    }
    //close the form
    public void CloseLoginWindow()
    {
        if (m_win != null)
        {
            GTWindowManager.CloseWindow(ref m_win);

            if (m_start_win != null)
            {
                Transform start_btn = m_start_win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
                if (start_btn != null && start_btn.collider != null)
                {
                    start_btn.collider.enabled = true;
                }
            }
        }
    }


    /// <summary>
    /// Central dispatcher keyed on the clicked GameObject's name. Both the login window's click
    /// event and the start-screen listeners end up here, so renaming a button in a prefab silently
    /// unhooks it.
    /// </summary>
    public void OnButtonClick(string btn_name)
    {
        switch (btn_name)
        {
            case "Button (Google)":
                    ClickLoginInGoogle();
                break;
            case "Button (FaceBook)":
                {
                    ClickLoginInFaceBook();
                }
                break;
            case "ButtonRegist":
                ClickToRegistUI();
                break;
            case "ButtonLogon":
                ClickToLogonUI();
                break;
            case "ButtonTry":
                ClickToTryPlay();
                break;
            case "Button (Login)":
                // "Button (Login)" means trial play while a restored trial account is untouched.
                // Otherwise it means a normal login with the typed credentials.
                if (this.bStartInTry)
                {
                    this.ClickToTryPlay();    
                }
                else
                {
                    SaveAccount();
                }
                break;
            case "Btn_Start":
                {
					// The start button plays the close sound, while the server-select sprite below
					// plays the open sound.
					PlayAudio(false);
                    CliskStart();
                    
                    break;
                }
            case "Btn_bbs":
                {
                    this.OpenBBS();
                    break;
                }
            case "Button (Register)":
                SendCreateCountMsg();
                break;
            case "Button (Bind)":
                LoginTryAccountAndBind();
                break;
                //send msg
            case "Sprite":
                if (m_login_model != null)
                {
                    m_login_model.notifyfunction("SendAreaAccountInfoMsg", null);
					PlayAudio(true);

                }
                break;
                //open browser
            case "LabelActive":
                Application.OpenURL("http://203.0.113.10/loginkey/getkey.php");
                break;
        }

    }


    private void ClickLoginInFaceBook(){
        Wait.startWait("ClickLogin");
        GameApplicationInformation.getInstance().LoginFacebook();
    }

    private void ClickLoginInGoogle() {
        Wait.startWait("ClickLogin");
        GameApplicationInformation.getInstance().LoginGoogle();
    }

    /// <summary>
    /// The bool argument tells the model whether the trial account fetched from the server is meant
    /// for binding; ClickToTryPlay passes false and LoginTryAccountAndBind passes true.
    /// </summary>
    private void ClickToTryPlay()
    {
        if(m_login_model != null)
            m_login_model.notifyfunction("GetTryAccountFromServe",false);
    }

    private void LoginTryAccountAndBind()
    {
        if (m_login_model != null)
            m_login_model.notifyfunction("GetTryAccountFromServe",true);
    }
    private void ClickToLogonUI()
    {
        ChangeWindowByType(LoginWindowType.LoginType);
    }
    /// <summary>
    /// Opens the registration dialog in the current scene, with no callback.
    /// </summary>
    private void ClickToRegistUI()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_login/ui_Regist", GTWindow.WindowLayer.Dialog, typeof(RegistUIWindow));
    }
	private void PlayAudio(bool isOpen){
		if(isOpen){
			FTSceneManager.GetManager().StartCoroutine (AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
		else{
			FTSceneManager.GetManager().StartCoroutine (AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));		
		}
	}
    //for start scene button and e;c
    public void OnButtonClick(GameObject obj)
    {
        if (obj != null)
        {
            OnButtonClick(obj.name);
        }
    }





    /// <summary>
    /// Normal login. The typed credentials are written to prefs before validation, so they are
    /// saved even when the check rejects them. The password is passed as its own confirmation, so
    /// the match check always succeeds here.
    /// </summary>
    void SaveAccount()
    {
        if (m_win != null)
        {
            PlayerPrefs.SetString(m_login_account_key, this.GetLoginAccount());
            PlayerPrefs.SetString(m_login_password_key, this.GetLoginPassword());

            if (!this.VerifyAccountpasswd(this.GetLoginAccount(), this.GetLoginPassword(), this.GetLoginPassword()))
                return;

            m_login_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
            if (m_login_model != null)
            {
                CAccountPassword cAccount = new CAccountPassword();
                cAccount.m_account = this.GetLoginAccount();
                cAccount.m_password = this.GetLoginPassword();
                m_login_model.notifyfunction("LoginUIUserLogon", cAccount);
            }

            // In the Southeast language build the credentials go to the token controller's login.
            // Otherwise the application layer is told the login window is finished, with platform
            // 0.
            if (GameApplicationInformation.language() == Language.Southeast)
            {
                GToken.GTokenController _GTokenMgr = GToken.GTokenController.GetInstance();

                string account = this.GetLoginAccount();
                string password = this.GetLoginPassword();

                _GTokenMgr.GoPlaySDK_SendLogin(account, password);
            }
            else
            {
                GameApplicationInformation.getInstance().finshLoginWindow(this.GetLoginAccount(), this.GetLoginPassword(),0);
            }            
        }
    }

    /// <summary>
    /// This and the following accessors read the live input text and require m_win to be non-null.
    /// </summary>
    public string GetLoginAccount()
    {
        return Helper.GetInputTxt(m_win.transform, m_input_account_path);
    }
    public string GetLoginPassword()
    {
        return Helper.GetInputTxt(m_win.transform, m_input_password_path);
    }

    public string GetRegisterAccount()
    {
        return Helper.GetInputTxt(m_win.transform, m_register_account_path);
    }
    public string GetRegisterPassword()
    {
        return Helper.GetInputTxt(m_win.transform, m_register_password_path);
    }

    public string GetRegisterEmail()
    {
        string path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (Email)";
        return Helper.GetInputTxt(m_win.transform, path);
    }

    public string GetRegisterReferral()
    {
        string path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (referral)";
        return Helper.GetInputTxt(m_win.transform, path);
    }

    public string GetRegisterPasswordConfirm()
    {
        return Helper.GetInputTxt(m_win.transform, m_register_password_confirm_path);
    }
    public string GetRegisterActiveKey()
    {
        return Helper.GetInputTxt(m_win.transform, m_register_activekey_path);
    }




    /*--------------------------------------------------------------------------------------------------------------------------------------------*/

    public IEnumerator OpenScene(GTResourceManager.GameObjectHolder obj_holder, Transform parent)
    {
        if (obj_holder == null || parent == null)
            yield break;

        GTResourceManager.GameObjectHolder holder = obj_holder;

        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(
         holder, "model/Loginsence/DENGLU/denglu.prefab", false));

        GameObject obj = holder.obj;

        if (obj == null)//工程文件不存时，会加载失败
            yield break;

        // Because assigning a Transform's parent keeps its world position, the (100,100,100) set
        // first is kept in world space rather than applied as a local offset under the parent.
        obj.transform.localPosition = new Vector3(100, 100, 100);
        obj.transform.parent = parent;
        obj.transform.localScale = Vector3.one;
    }

	public void SendAccoountExitMsg(string account)
	{
		if (m_login_model != null)
			m_login_model.notifyfunction("SendAccoountExitMsg",account);
	}

	//第一步请求登陆
	public void ClickLogin(string account,string password,int platform)
	{
        string chanel = GameApplicationInformation.getInstance().GetLoginChannel();
        PlayerPrefs.SetString(m_login_LastChanel, chanel);

        m_login_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
        if (m_login_model != null)
        {
            CAccountPassword cAccount = new CAccountPassword();
            cAccount.m_account = account;
            cAccount.m_password = password;
            cAccount.m_platform = platform;
            m_login_model.notifyfunction("SendAccountVerifyMsg", cAccount);
        }
    }

    //第二步点击开始游戏，发送请求区信息
    public void CliskStart()
    {
        m_login_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
        if (m_login_model == null)
            return;

        if (m_login_model.m_account_return.m_state == LoginAccountVerityReturnState.kPassowrdError)
        {
            GTDialogManager.DialogBox(Localization.Localize("login chooseAear"));
            return;
        }

        // Each rejected click also resets the timer. With clicks at 10.0, 10.5 and 11.2, the last
        // two are ignored, because each is compared with the click just before it (0.5 and 0.7
        // seconds).
        if (Time.time - m_click_time < 1.0f)
        {
            m_click_time = Time.time;
            return;
        }

        m_click_time = Time.time;
        if (m_login_model != null)
        {
            // If the version check has not passed, the login flow is reopened through the
            // application layer. Otherwise the model is asked to send the area choice.
            if (!m_login_model.m_is_verify_version)
            {
                GameApplicationInformation.getInstance().openLoginWindow();
            }
            else
            {
                if (m_login_model != null)
                    m_login_model.notifyfunction("SendChooseAreaMsg", null);
            }
        }
    }


    void ClickInput(GameObject obj, bool state)
    {
        if (obj.name == "Input (Account)" && !state)
        {
        }
    }

    /// <summary>
    /// Validates the three register inputs, then hands registration to the application layer. The
    /// email, referral and active-key inputs are not read here.
    /// </summary>
    void SendCreateCountMsg()
    {
        if (!this.VerifyAccountpasswd(this.GetRegisterAccount(), this.GetRegisterPassword(), this.GetRegisterPasswordConfirm()))
            return;

        GameApplicationInformation.getInstance().RegisterUser();
    }

    /// <summary>
    /// Toggles only the start button's collider and its effect object, so the button stays drawn
    /// but stops taking clicks. It does nothing before the start window exists.
    /// </summary>
    public void setBtnStartVisiable(bool visiable)
    {
        if (m_start_win != null)
        {
            Transform start_btn = m_start_win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
            if (start_btn != null && start_btn.collider != null)
            {
                start_btn.collider.enabled = visiable;
            }

            Transform tf = m_start_win.transform.Find("Effect/EffectAnchor/offset/ui_effect01");
            if (tf != null)
            {
                tf.gameObject.SetActive(visiable);    
            }
        }
    }

    /// <summary>
    /// Shows a localized dialog for the first rule that fails and returns false. Account checks
    /// come first (characters, length, leading-zero digits, 11-digit numbers starting with 1), then
    /// password checks.
    /// </summary>
    public bool VerifyAccountpasswd(string account, string passwd, string passwdverify)
    {
        Helper.Log("account = " + account);
        if (!Helper.isIntergerOrLetter(account))
        {
            GTDialogManager.DialogBox(Localization.Localize("account create error 15"));
            return false;
        }

        //account
        if (account.Length < ACCOUNT_LENGTH_MIN || account.Length > ACCOUNT_LENGTH_MAX)
        {
            GTDialogManager.DialogBox(Localization.Localize("account create error 5"));
            return false;
        }

        // All-digit accounts get extra rules. "0123" fails, "13812345678" (11 digits starting with
        // 1) fails, and "1234" passes.
        if (Helper.isInterger(account))
        {
            if (account[0] == '0')
            {
                GTDialogManager.DialogBox(Localization.Localize("account create error 6"));
                return false;
            }
            if (account[0] == '1')
            {
                if (account.Length == 11)
                {
                    GTDialogManager.DialogBox(Localization.Localize("account create error 7"));
                    return false;
                }
            }
        }
        //password
        if (!Helper.isIntergerOrLetter(passwd) || !Helper.isIntergerOrLetter(passwdverify))
        {
            if (GameApplicationInformation.language() == Language.Southeast)
            {
                return true;
            }
        }
        //check lenght
        if (passwd.Length < PASSWORD_LENGTH_MIN || passwd.Length > PASSWORD_LENGTH_MAX)
        {
            GTDialogManager.DialogBox(Localization.Localize("account create error 3"));
            return false;
        }

        // Both a non-zero CompareTo and differing lengths count as a mismatch.
        if (passwd.CompareTo(passwdverify) != 0 || passwd.Length != passwdverify.Length)
        {
            GTDialogManager.DialogBox(Localization.Localize("password inconsistent"));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Opens the forum page inside the application's web dialog.
    /// </summary>
    private void OpenBBS()
    {
		string url = "http://m.18183.com/dltt/?=18183" ;
		GameApplicationInformation.getInstance ().ShowWebDialog (url);
    }
}


/// <summary>
/// Window type with an empty Start, adding nothing to GTWindow.
/// </summary>
public class LoginQueueWindow: GTWindow 
{
	public LoginQueueWindow()
		: base() 
	{
	}	
	void Start() 
	{
	}

}



/// <summary>
/// Holder pairing a role id with a result code.
/// </summary>
public class LoginDeleteRoleResult
{
    public int role_id;
    public int result;
}
