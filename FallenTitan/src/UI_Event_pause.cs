/*
 * Runs the pause window of a fight scene. On wake it registers this object with the role and death
 * models under the names of its own handler methods. If the player is not in a team of two or more
 * and the battle type is at most BATTLE_PVE_END, it also asks the role model to send a pause
 * request. Pausepay and CanclePausePlay then receive the replies. bPaseGameing records that a
 * pause was granted, and each path that ends it restores Time.timeScale from FightSceneUI's
 * LastTimeScale.
 */
using UnityEngine;

public class UI_Event_pause : MonoBehaviour
{
    private RoleBaseInfoModel rolemodel;
    private BaseModel deathModel;
    /// <summary>
    /// Set by a successful Pausepay reply and cleared by CanclePausePlay, PlayerDieInWar or
    /// onBattleResult; the last two restore the time scale only while it is set.
    /// </summary>
    private bool bPaseGameing;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

	/// <summary>
	/// Real time of the last accepted BackTOCity call; it is static, so the 1.5 second guard is
	/// shared by every instance of this window.
	/// </summary>
	static float mlastReceiveChangeScene = 0;
    void Awake()
    {
        // Paired with the unregister in CloseWindow, so a window that is closed by other means
        // stays subscribed.
        ClientEvent.singleton().registerEvent(EventId.BattleResult, onBattleResult);

        rolemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;
        rolemodel.RegisterViewObject("Pausepay", gameObject);
        rolemodel.RegisterViewObject("CanclePausePlay", gameObject);

        deathModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DeathCh);
        if (deathModel != null)
        {
            deathModel.RegisterViewObject("PlayerDieInWar", gameObject);
            deathModel.RegisterViewObject("UpdataOutFbByError", gameObject);
        }

        //人不多才能暂停
        if (WhetherInTeam())
        {
            var _intent = (FTSceneMain.Intent)FTSceneManager.GetManager().getMainScene().mIntent;
            //没有进入战场才能暂停
            if (BattleBase.singleton() != null && BattleBase.singleton().NowType <= BATTLETYPE.BATTLE_PVE_END)
            {
                // The reply arrives in Pausepay; when no battle object exists yet, no request is
                // sent.
                rolemodel.notifyfunction("SendPausePlay", _intent.id);
            }
        }
    }

    //继续
    void ContinueGame()
    {
        CanclePause();
    }

    public void CloseWindow()
    {
        // Closing plays the open-window sound and closes the enclosing GTWindow, if there is one.
        ClientEvent.singleton().unregisterEvent(EventId.BattleResult, onBattleResult);

        string eff_name = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(eff_name));

        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
            ZalveFen.GTWindowManager.CloseWindow(ref window);
    }

    //返回城镇
    void BackTOCity()
    {
		// Real time is used because the pause may have frozen Time.timeScale. A call at 10.0 s is
		// accepted, and a second call at 11.2 s is dropped because 1.2 < 1.5.
		float t = Time.realtimeSinceStartup;
		if (t - mlastReceiveChangeScene < 1.5f)
		{
			return;
		}
		
		mlastReceiveChangeScene = t;

		//是否场景切换和城镇界面关闭按钮确认框冲突。
		if (FallenTitan.FTCharacterManager.GetManager() == null)
		{
			return;
		}
        // The pause is ended first, through whichever CanclePause branch fits the current battle
        // state, before the city return.
        CanclePause();
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
    }

    void OpenBag()
    {
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Package", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
    }

    void SetUp()
    {
       SystemSet_Model _setmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet) as SystemSet_Model;
        _setmodel.OpenSystemSet();
        // Hides the pause window while the settings screen opened above is shown.
        gameObject.SetActive(false);
    }

    void UpdataOutFbByError()
    {
        CanclePausePlay(0);
    }

    //取消暂停游戏
    void CanclePause()
    {
        // A solo player's branch depends on the battle state; a player in a larger team never sent
        // a pause request, so the window only closes.
        if (WhetherInTeam())
        {
            var _intent = (FTSceneMain.Intent)FTSceneManager.GetManager().getMainScene().mIntent;
            if (BattleBase.singleton() == null)
            {
                //未开始战斗
                CanclePausePlay(0);
                FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
            }
            else if (BattleBase.singleton().NowType <= BATTLETYPE.BATTLE_PVE_END)
            {
                //没有进入战场才能取消暂停
                rolemodel.notifyfunction("CancelPausePlay", _intent.id);
            }
            else //已经开始战斗
            {
                CloseWindow();
            }
        }
        else
        {
            CloseWindow();
        }
    }

    //开始暂停游戏
    void Pausepay(int result)
    {
        // Zero means granted; any other code selects a localized message whose key ends with that
        // code, so 3 gives "pause stable 3".
        if (result == 0)
        {
            bPaseGameing = true;
            //开始暂停游戏

            FightSceneUI.singleton().PausePlay();
        }
        else
        {
            //提示无法暂停
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("pause stable " + result)); 
        }
    }

    //队伍里人数多于一个，不能暂停游戏
    bool WhetherInTeam()
    {
        // Returns true when there is no team list, no team info, or a team of at most one player;
        // only a team of two or more gives false.
        TeamSystem_TeamList teamList = TeamSystem_TeamList.GetInstance();
        if (teamList != null)
        {
            PBMessage.GM_TeamInfo _teaminfo = teamList.MyTeamInfo;
            if ((_teaminfo != null) && _teaminfo.players.Count > 1)
            {
                return false;
            }
        }
        return true;
    }


    void CanclePausePlay(int result)
    {
        if (result == 0)
        {
            bPaseGameing = false;
            // Restores the scale that FightSceneUI saved before pausing, then closes the enclosing
            // window.
            Time.timeScale = FightSceneUI.singleton().LastTimeScale;

            GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
            if (window != null)
                ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("pause stable " + result)); 
        }


    }

    void PlayerDieInWar()
    {
        if (bPaseGameing)
        {
            bPaseGameing = false;
            Time.timeScale = FightSceneUI.singleton().LastTimeScale;
        }
    }

    void onBattleResult(EventId eveId, EventBase data)
    {
        // A battle result ends a granted pause so that time resumes. The window itself is left
        // open.
        if (bPaseGameing)
        {
            bPaseGameing = false;
            Time.timeScale = FightSceneUI.singleton().LastTimeScale;
        }
    }
}
