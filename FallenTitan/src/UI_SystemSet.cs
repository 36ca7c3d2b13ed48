/*
 * Edits sound and gameplay settings in a window and saves them when the window closes. Start loads
 * music and sound from the LocalConfig file, and the toggles for enum values 3 to 5 plus the
 * on-screen player count from SystemSetting, into fields and widgets. The click handlers change
 * only those fields and widgets. OnDestroy compares each field with its stored value: it writes
 * changed audio to the config file, and sends each changed server setting through SystemSet_Model
 * as a RequestOneSet call. The window also offers account binding for a try account and a logout
 * behind a confirm dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
 

public class UI_SystemSet : MonoBehaviour {

	/// <summary>
	/// Values edited in the window; OnDestroy compares them with the stored settings.
	/// </summary>
	bool musicState;    //如果这些值跟原有已经保存起来的值不相等，则需要保存起来
	bool soundState;
	int showPlayerNum;   //显示人数的变化也要跟原来的相比
	/// <summary>
	/// Holds the edited state of enum values 3 to 5, keyed by type.
	/// </summary>
	Dictionary<SystemSetType, bool> otherSetDic;    //辨别改变的键值是否发生变化
	
	Transform center;
	
	Transform increasePlayerBtn;
	Transform reducePlayerBtn;
	UILabel playerLabel;
	
	/// <summary>
	/// The count runs from minPlayer (0 unless set) up to 50 in steps of 5. From 0, ten increase
	/// clicks reach 50.
	/// </summary>
	int maxPlayer = 50;   //上限为50人
	int minPlayer;
	int interval = 5;     //每次的增减量应为5人
	
	SystemSetting ss;
	LocalConfig cfg;
	
	SetChange setChange;  //事件集合
	
	SystemSet_Model localModel;
	
	Transform bindAccountBtn;//绑定账号的按钮
	Transform logoutBtn;//切换账号的按钮
	
	Vector3 oldBtn;//切换账号按钮原来位置
	// Use this for initialization
	void Start () {		
		center = transform.Find("Camera/Panel/center");
		// Must follow the center lookup, since the labels are found under center.
		ChineseParse();  //中文解析，解析Camera底下总的标题和center所有中文
		
		increasePlayerBtn = center.Find("player/Button (increase)");
		reducePlayerBtn = center.Find("player/Button (reduce)");
		playerLabel = center.Find("player/Label").GetComponent<UILabel>();
		
		ss = SystemSetting.GetInstance();
		cfg = LocalConfig.singleton();
		
		SystemSetType sst = SystemSetType.SET_MUSIC;
		SetToggleState(sst,cfg.GetConfig().Music);
		sst = SystemSetType.SET_SOUND;
		SetToggleState(sst,cfg.GetConfig().Sound);
		
		//团队语音和公会语音做过修改
		//团队背景音乐因为服务器没有发送数据所以不显示
		otherSetDic = new Dictionary<SystemSetType, bool>();
		// Casts 3, 4 and 5 to SystemSetType. SetToggleState finds each row by the enum member's
		// name, so center needs children with those names.
		for(int i = 3; i <= 5; i++)
		{
			sst = (SystemSetType)i;
			SetToggleState(sst,ss.GetOneSet(sst));
		}
		
		SetScreenPlayer(ss.PlayerNum);
		
		localModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
		
		logoutBtn = center.Find("Button (logout)");
		bindAccountBtn = center.Find("Button (bindAccount)");
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login);
		if(model != null)
		{
			// Registered under the same name as the BindAcountSuccess method below.
			model.RegisterViewObject("BindAcountSuccess",gameObject);
		}
		// Saved before the move below, so BindAcountSuccess can put the button back.
		oldBtn = logoutBtn.transform.localPosition;
		if(BindAccountIsEnable())
		{
			FTFunctionClass.ChangeLabeText(bindAccountBtn, "Label", Localization.Localize("BindTryAccount SureBind"));
			bindAccountBtn.gameObject.SetActive(true);
			// Moves the logout button to x 219 while the bind button is shown.
			logoutBtn.localPosition = new Vector3(219,logoutBtn.localPosition.y,logoutBtn.localPosition.z);
		}
		
		TweenAlpha ta = NGUITools.FindInParents<TweenAlpha>(center.gameObject);
		ta.enabled = true;
	}
	
	void BindAcountSuccess()
	{
		bindAccountBtn.gameObject.SetActive(false);
		logoutBtn.transform.localPosition = oldBtn;
	}
	
	void ChineseParse()
	{
		FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/bk/title", Localization.Localize("set title"));
		FTFunctionClass.ChangeLabeText(center,"music/Label",Localization.Localize("music open"));
		FTFunctionClass.ChangeLabeText(center,"sound/Label",Localization.Localize("sound open"));
		FTFunctionClass.ChangeLabeText(center,"SET_SHOWPET/Label",Localization.Localize("show other pet"));
		FTFunctionClass.ChangeLabeText(center,"player/Label (people)",Localization.Localize("show peoples on screen"));
		FTFunctionClass.ChangeLabeText(center, "Button (logout)/Label", Localization.Localize("logout"));
	}
	
	void OnDestroy()
	{
		//当且仅当值发生变化时发送事件
		bool toSaveVal = false;
		// The config file is written only when music or sound differs from its saved value.
		if(musicState != cfg.GetConfig().Music || soundState != cfg.GetConfig().Sound){
			cfg.GetConfig().Music = musicState;
			cfg.GetConfig().Sound = soundState;
			cfg.writeFile();
			toSaveVal = true;
		}
		
		// SET_MAXSIZE marks that no server setting changed. Otherwise change ends as the last
		// changed toggle, and a changed count overrides it. If toggles 3 and 5 change and the
		// count does not, flyWordEnum gets type 5.
		SystemSetType change = SystemSetType.SET_MAXSIZE;
		SystemSetType sst = SystemSetType.SET_MAXSIZE;
		for(int i = 3; i <= 5; i++)
		{
			sst = (SystemSetType)i;
			if(otherSetDic[sst] != ss.GetOneSet(sst))
				change = sst;
		}
		
		if(showPlayerNum != ss.PlayerNum)
			change = SystemSetType.SET_PEOPLES;
		
		if(change != SystemSetType.SET_MAXSIZE)
		{
			localModel.flyWordEnum = change;
			for(int i = 3; i <= 5; i++)
			{
				sst = (SystemSetType)i;
				if(otherSetDic[sst] != ss.GetOneSet(sst))
				{
					// Sends the toggle's enum value with its new state.
					object[] param = {i, otherSetDic[sst]};
					localModel.notifyfunction("RequestOneSet",param);
				}
			}
			if(showPlayerNum != ss.PlayerNum)
			{
				// isShake is cleared before the player count request is sent.
				localModel.isShake = false;
				localModel.notifyfunction("RequestOneSet",showPlayerNum);
			}
		}
		else
		{
			// The success prompt is shown here only when audio alone changed.
			if(toSaveVal)
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("setting success"));
		}
	}
	
	void LogOut(GameObject go)
	{
		GTDialogManager.DialogBox(string.Empty, Localization.Localize("are you sure logout"), GTDialog.DialogStyle.OKCancel, new GTDialog.Callback(SureLogout));
	}
	
	void SureLogout(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
			// Fades the panel out over 0.1s; Logout is called right after the fade starts.
			TweenAlpha ta = transform.Find("Camera/Panel").GetComponent<TweenAlpha>();
			ta.method = UITweener.Method.EaseOut;
			ta.delay = 0.0f;
			ta.duration = 0.1f;
			ta.from = 1;
			ta.to = 0f;
			ta.enabled = true;
			
			GameApplicationInformation.getInstance().Logout();
		}
	}
	
	/// <summary>
	/// Music and sound store into their fields; every other type stores into otherSetDic. Each
	/// toggle shows its open or close child. ChangeSpriteColor gets true when the setting is off
	/// and false when it is on.
	/// </summary>
	void SetToggleState(SystemSetType sst, bool state)     //因为2.2和3.1现在分为两个系统设置所以，需要两种处理方式
	{
		Transform temTrans = null;
		switch(sst){
			case SystemSetType.SET_MUSIC:
				musicState = state;
				temTrans = center.Find("music/Button");
				break;
			case SystemSetType.SET_SOUND:
				soundState = state;
				temTrans = center.Find("sound/Button");
				break;
			default:
				if(otherSetDic.ContainsKey(sst))
					otherSetDic[sst] = state;
				else
					otherSetDic.Add(sst,state);
				// The row's transform is named after the enum member, for example SET_SHOWPET.
				Transform tempC = center.Find(sst.ToString());
				temTrans = tempC.Find("Button");
				break;
		}
		
		if(temTrans == null) return;
		
		Transform openTrans = temTrans.Find("open");
		Transform closeTrans = temTrans.Find("close");
		if(state == true)
		{
			closeTrans.gameObject.SetActive(false);
			FTFunctionClass.ChangeSpriteColor(temTrans.Find("Background"),false);
			openTrans.gameObject.SetActive(true);
		}
		else
		{
			openTrans.gameObject.SetActive(false);
			FTFunctionClass.ChangeSpriteColor(temTrans.Find("Background"),true);
			closeTrans.gameObject.SetActive(true);
		}
	}
	
	void SetScreenPlayer(int playerCount)
	{
		showPlayerNum = playerCount;
		playerLabel.text = showPlayerNum.ToString();
		// At either bound, the matching button loses its collider and its background dims to 0.3
		// alpha; otherwise both return to full.
		if(showPlayerNum == minPlayer)
		{
			reducePlayerBtn.collider.enabled = false;
			UISprite tempSp = reducePlayerBtn.Find("Background").GetComponent<UISprite>();
			tempSp.alpha = 0.3f;
		}
		else
		{
			reducePlayerBtn.collider.enabled = true;
			UISprite tempSp = reducePlayerBtn.Find("Background").GetComponent<UISprite>();
			tempSp.alpha = 1f;
		}
		
		if(showPlayerNum == maxPlayer)
		{
			increasePlayerBtn.collider.enabled = false;
			UISprite tempSp = increasePlayerBtn.Find("Background").GetComponent<UISprite>();
			tempSp.alpha = 0.3f;
		}
		else
		{
			increasePlayerBtn.collider.enabled = true;
			UISprite tempSp = increasePlayerBtn.Find("Background").GetComponent<UISprite>();
			tempSp.alpha = 1.0f;
		}
	}
	
	void SwitchMusicState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_MUSIC,!musicState);
		// Music and sound send the new state through the model right away. The other toggles are
		// reported only in OnDestroy.
		localModel.SendEvent(SystemSetType.SET_MUSIC, musicState);
	}
	
	void SwitchSoundState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_SOUND,!soundState);
		localModel.SendEvent(SystemSetType.SET_SOUND, soundState);
	}
	
	void SwitchTeamSoundState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_TEAM_YUYI,!otherSetDic[SystemSetType.SET_TEAM_YUYI]);
	}
	
	void SwitchUnionSoundState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_GANG_YUYIN,!otherSetDic[SystemSetType.SET_GANG_YUYIN]);
	}
	
	void SwitchPetState(GameObject go)
	{
		SystemSetType sst = SystemSetType.SET_SHOWPET;
		SetToggleState(sst,!otherSetDic[sst]);
	}
	
	void ChangeShowPlayer(GameObject go)
	{
		// The clicked button is identified by name. The result is clamped, so 48 plus 5 gives 53,
		// which becomes 50.
		if(go.name == "Button (increase)")
		{
			showPlayerNum = showPlayerNum + interval;
			if(showPlayerNum > maxPlayer)
				showPlayerNum = maxPlayer;
			SetScreenPlayer(showPlayerNum);
		}
		else
		{
			showPlayerNum = showPlayerNum - interval;
			if(showPlayerNum < minPlayer)
				showPlayerNum = minPlayer;
			SetScreenPlayer(showPlayerNum);
		}
	}
	
	#region  绑定账值
	/// <summary>
	/// 当前账号是否是试用账号
	/// </summary>
	/// <returns></returns>
	bool BindAccountIsEnable()
	{
		// Returns true only when the saved try account equals the login model's current account.
		// It returns false when the login model is absent.
		string account = PlayerPrefs.GetString(LoginModel.m_login_TryAccount_key, string.Empty);
		LoginModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
		if (model != null)
		{
			string curAccount = model.GetCurAccount();
			if (account == curAccount)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// 点击绑定账号
	/// </summary>
	/// <param name="go"></param>
	void ClickBindAccount(GameObject go)
	{
		GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();
		// Opens the registration window on the dialog layer of the current scene.
		GTWindowManager.OpenWindow(curScene,"ui/scene_login/ui_Regist",GTWindow.WindowLayer.Dialog,typeof(RegistUIWindow));
	}
	#endregion
	
	void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(gameObject);
	}
	
}
