/*
 * Runs the normal instance battle. It picks the battle UI plug set, tracks the local player's
 * highest combo, forwards finish data to NormalFb_info_model when the server's battle result
 * arrives, and then opens the result window. The constructor also drives a one-time movement hint:
 * while the saved firstEnterFB flag is false, it starts a server-timer callback and a RoleMove
 * listener. Whichever of them gets there first saves the flag, so later entries skip that setup.
 * Combo tracking lasts from onLoadUI, which registers UpdateCombo, until destory, which
 * unregisters it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;

internal class NormalFb : BattleBase {
    private AccountManager accountmanager;

    public NormalFb(int fBId):base(fBId,BATTLETYPE .BATTLE_NORNAL )
    {
        // In role-see mode the constructor stops here, so no exp, database, timer or move listener
        // is set up and accountmanager stays null.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return;
        }
        accountmanager = AccountManager.getintance();
        // Seeds the account manager with the local role's experience; Convert.ToUInt32 throws if
        // m_exp converts to a negative or out-of-range value.
        accountmanager.SetExpValue(Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_exp));
        LoadDataFromDB();
        if (!LocalConfig.singleton().GetConfig().firstEnterFB)
        {
            TimeCount = 0; 
            FallenTitan.FTServerTimer.Instance().registerClockFun(1, TimerDateTime);
            ClientEvent.singleton().registerEvent(EventId.RoleMove, OnRoleMove);
        }

    }

    public delegate void CloseWindow();
    /// <summary>
    /// Static, so one callback is shared by every NormalFb; OnCloseWindow replaces any earlier one
    /// and CloseTaskWindow invokes it after a battle result.
    /// </summary>
    public static CloseWindow m_close;
    public static void OnCloseWindow(NormalFb .CloseWindow close)
    {
        m_close = close;
        
    
    }
    Limited_dutyForNormalFb m_limitedduty;
    public  Limited_dutyForNormalFb limitedduty
    {
        get
        {
            return m_limitedduty;
        }

    }

    private int M_Max_combo;
    private bool m_result;
    /// <summary>
    /// Returns one of three plug sets. Role-see mode drops BUP_petshow, and a current section whose
    /// starNum is below zero drops BUP_AutoBattle. Every other case, including a missing main
    /// scene, gets all seven plugs.
    /// </summary>
    public override BattleUiPlugType[] allUiPlugs()
    {
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return new BattleUiPlugType[]{
                BattleUiPlugType.BUP_AutoBattle,
                BattleUiPlugType.BUP_BloodBottle, 
                BattleUiPlugType.BUP_SelfHp    ,
                BattleUiPlugType.BUP_MonsterHp  ,
                BattleUiPlugType.BUP_CountDown ,
                BattleUiPlugType.BUP_Pause, };
        }

        FTSceneMain s = FTSceneManager.GetManager().getMainScene();
        if (s != null)
        {
            FBDetail d = FBManage.getInitialize().getNowChooseFBDetail(10, 1, s.id);
            if (d != null && d.fbSection !=null && d.fbSection.starNum < 0)
            {
                Debug.LogError("set active to false");
                return new BattleUiPlugType[]{
                BattleUiPlugType.BUP_BloodBottle,
                BattleUiPlugType.BUP_SelfHp,
                BattleUiPlugType.BUP_MonsterHp,
                BattleUiPlugType.BUP_CountDown,
                BattleUiPlugType.BUP_Pause,
                BattleUiPlugType.BUP_petshow};


            }

        }

        
        return new BattleUiPlugType[]{
                BattleUiPlugType.BUP_AutoBattle,
                BattleUiPlugType.BUP_BloodBottle, 
                BattleUiPlugType.BUP_SelfHp    ,
                BattleUiPlugType.BUP_MonsterHp  ,
                BattleUiPlugType.BUP_CountDown ,
                BattleUiPlugType.BUP_Pause ,
                BattleUiPlugType.BUP_petshow};
    }

    protected override void destory()
    {
        // Pairs with the registration in onLoadUI so the event bus stops calling UpdateCombo once
        // the battle is torn down.
        ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, this.UpdateCombo);

        base.destory();
    }

    public override void onLoadUI(GameObject obj)
    {
        
        base.onLoadUI(obj);

        ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, this.UpdateCombo);

        TaskModel model = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);

        if (model != null)
        {
            UInt32 sceneId = (UInt32)FTCharacterManager.GetManager().GetScene().id; // 当前场景ID
            List<PBMessage.GMTask> sceneTask = null;
            TaskModel.m_task_data.m_scene_task.TryGetValue(sceneId, out sceneTask);
            if (sceneTask != null)
            {
                for (int i = 0; i < sceneTask.Count; i++)
                {
                    if (sceneTask[i].m_ComboTimeLimit <= 0 && sceneTask[i].m_HurtLimit <= 0 && sceneTask[i].m_BeAttackLimit <= 0 && sceneTask[i].m_TimeLimitStart > 0)
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps M_Max_combo as a running maximum; for example, combo events 3, 7, 5 leave it at 7.
    /// Events for other characters are ignored, and the event data is cast to CharacterIntEvent.
    /// </summary>
    void UpdateCombo(EventId eve, EventBase eveData)
    {
        if (eveData.ch.id == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            CharacterIntEvent i = (CharacterIntEvent)eveData;
            int combo = i.i;
            if (combo > M_Max_combo)
            {
                M_Max_combo = combo;
            }
        }
    }

    void Forcallback(GTWindow window)
    {



    }

    /// <summary>
    /// Stores the win flag for BattleResult, sends finish data through NormalFb_info_model's
    /// SendLimitedDutyInfoMsg, opens the result window and finally invokes the shared close
    /// callback.
    /// </summary>
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);


        this.m_result = result.battleResult;


        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();

        NormalFb_info_model infomodel = (NormalFb_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb);


        
        if (m_limitedduty != null)
        {
            m_limitedduty.testtime.setstart = false;
            infomodel.notifyfunction("SendLimitedDutyInfoMsg", m_limitedduty.m_result);
        }
        else
        {
            PBMessage.GM_FBFinishResult f = new PBMessage.GM_FBFinishResult();
            Helper.Log(M_Max_combo + "maxcombo");
            // M_Max_combo starts at 0 and only grows, so this cast never receives a negative
            // value.
            f.comborank = (UInt32)M_Max_combo;
            f.fbid = (UInt32)BattleBase.singleton().fbId;
            infomodel.notifyfunction("SendLimitedDutyInfoMsg", f);
        }
        // A won normal battle opens the result window on the Base layer with the extra true
        // argument and clears Main_Listen.isPopupFBCountDownDialog; a loss or any other battle
        // type uses the GrandsonWindow layer.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL && m_result)
        {
            GTWindowManager.OpenWindow(s, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.Base,
            typeof(FTWindowSmithy), BattleResult, true);
            Main_Listen.isPopupFBCountDownDialog = false;


        }
        else
        {
            GTWindowManager.OpenWindow(s, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow,
         typeof(FTWindowSmithy), BattleResult);

        }
        CloseTaskWindow();
    }
    void CloseTaskWindow()
    {
        if (m_close != null)
        {
            m_close();

        }
        else
        {
            return;

        }
    }

    
    /// <summary>
    /// Opens game.db through LocalConifg and logs on failure; the constructor continues either way.
    /// </summary>
    bool LoadDataFromDB()
    {
        bool iResult = LocalConifg.getInstance().open("game.db");


        if (!iResult)
        {
            Helper.LogError("open database failed");
        }

        return iResult;
    }
    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);
       
    }
    void sloyDelegate()
    {
        GTScene s = FallenTitan.FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(s, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow,
        typeof(FTWindowSmithy), BattleResult);

    }


    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();
      
    }

    /// <summary>
    /// Load callback for the result window. A null window is ignored; otherwise the window is added
    /// to FTTRiggerGroup and, if it carries Battle_result, shown with the stored m_result.
    /// </summary>
    private void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        FTTRiggerGroup.GetInstance().AddWindow(wind);
        Battle_result bs = wind.GetComponent<Battle_result>();
       
        if (bs != null)
        {
            bs.Show(m_result);
        }
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }

    private int TimeCount;
    Transform m_JoyLead;
    /// <summary>
    /// Called by the server timer. TimeCount is reset to 0 in the constructor, so the tenth call
    /// reaches 10, shifts Panel/JoyLead to x = -71, unregisters itself and saves firstEnterFB as
    /// true. The flag is saved even when no main scene or hint is found.
    /// </summary>
    public void TimerDateTime()
    {
        TimeCount++;
        if (TimeCount >= 10)
        {
            FTSceneMain sceneMain = FTSceneManager.GetManager().getMainScene();
            if (sceneMain != null)
            {
                Transform uiTransform = sceneMain.getUICamera().transform;
                m_JoyLead = uiTransform.Find("Panel/JoyLead");
                if (m_JoyLead != null)
                {
                    Vector3 _pos = m_JoyLead.localPosition;
                    _pos.x = -71;
                    m_JoyLead.localPosition = _pos;
                }
            }

            FallenTitan.FTServerTimer.Instance().unregisterClockFun(TimerDateTime);

            LocalConfig.singleton().GetConfig().firstEnterFB = true;
            LocalConfig.singleton().writeFile();

        }
    }

    int Count = 0;
    /// <summary>
    /// Count starts at 0 and is incremented after each event, so the first RoleMove does nothing
    /// and action begins on the second.
    /// </summary>
    void OnRoleMove(EventId eve, EventBase eveData)
    {
        if (eve != EventId.RoleMove)
        {
            return;
        }
        if (!LocalConfig.singleton().GetConfig().firstEnterFB )
        {
            // Moving before the timer finishes cancels it and saves firstEnterFB, so the hint is
            // never repositioned and m_JoyLead stays null.
            if (Count > 0)
            {
                FallenTitan.FTServerTimer.Instance().unregisterClockFun(TimerDateTime);

                LocalConfig.singleton().GetConfig().firstEnterFB = true;
                LocalConfig.singleton().writeFile();
            }
        }
        else
        {
            // Once the flag is set, the hint is hidden and this listener removed only if
            // TimerDateTime found an active JoyLead.
            if (Count > 0 && m_JoyLead != null && m_JoyLead.gameObject.activeSelf)
            {
                m_JoyLead.gameObject.SetActive(false);

                ClientEvent.singleton().unregisterEvent(EventId.RoleMove, OnRoleMove);

            }
        }

        Count++;
    }

}
