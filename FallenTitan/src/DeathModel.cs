/*
 * Manages the death and revive flow in battles. It listens on the logic client for a revive-cost
 * notice and a revive reply. A cost notice is stored as reLiveData and, while bInBattle is set,
 * opens a countdown window, a death window, or the boss model's result screen. The opened window
 * is kept in SaveDieingWin and closed on revive or when the battle ends. The revive reply shows a
 * localized error for a non-zero result and is always forwarded to views.
 */
using FallenTitan;
using ZalveFen;

public class DeathModel : BaseModel
{
    /// <summary>
    /// This is cached by GetInstance and cleared in OnDestory so the next lookup finds the new
    /// model.
    /// </summary>
    private static DeathModel instance;

    /// <summary>
    /// Built from the latest cost notice and null until the first one arrives. It is handed to the
    /// death windows.
    /// </summary>
    private reLiveData reliveData;

    /// <summary>
    /// The latest raw cost notice. OpenDieWaitUI does nothing while it is null.
    /// </summary>
    private PBMessage.GM_NotifyReliveCost curData;

    private DeathBattleType curType;

    private BATTLETYPE m_Type;

    /// <summary>
    /// The death window opened by either callback. It is closed and nulled by
    /// BattleStateChange(false) and by ReliveInWar.
    /// </summary>
    private GTWindow SaveDieingWin;
    private bool bInBattle;

    public DeathModel()
        : base(Model_Type.Model_DeathCh)
    {
        InitNetwork();
    }

    /// <summary>
    /// The same array is used to register in InitNetwork and to unregister in OnDestory.
    /// </summary>
    static int[] COMMANDS = new int[] { 
    13028, 
    3009
     };

    /// <summary>
    /// The model is looked up lazily from ModelManager, so this returns null if the manager holds
    /// none yet.
    /// </summary>
    public static DeathModel GetInstance()
    {
        if (instance == null)
        {
            instance = (DeathModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DeathCh);
        }
        return instance;
    }

    void InitNetwork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            //register handler
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void OnDestory()
    {
        // A login makes the models anew (the log out clears them): GetInstance looks up the new one.
        instance = null;
        // This mirrors InitNetwork with the same COMMANDS array and handler.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != client)
        {
            //unregister handler
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        // Commands outside these two cases are ignored.
        switch (command)
        {
            case GameMessage.GM_NOTIFY_BATTLE_RELIVEFEE:
                ProccessReliveCount(packet);
                break;
            case GameMessage.GM_RETURN_RELIVE:
                DealReturnReqReLive(packet);
                break;
        }
    }

    private void ProccessReliveCount(GTNetPacket packet)
    {
        PBMessage.GM_NotifyReliveCost pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyReliveCost>(packet);

        // If deserialization fails, the previous relive data is kept and no window opens.
        if (pdata == null)
            return;

        SetReliveData(pdata);
        OpenDieWaitUI();
     
    }

    /// <summary>
    /// 死亡数据设置
    /// </summary>
    private void SetReliveData(PBMessage.GM_NotifyReliveCost pdata)
    {
        reliveData = new reLiveData();
        reliveData.costMoney = pdata.cost;
        reliveData.costTime = pdata.time;
        // For example, maxTime 3 and currentTime 1 give remainLive 2.
        reliveData.remainLive = pdata.maxTime - pdata.currentTime;
        reliveData.MaxLive = pdata.maxTime;
        reliveData.m_Type = (BATTLETYPE)pdata.battletype;
        curData = pdata;
    }

    /// <summary>
    /// 获取复活数据
    /// </summary>
    public reLiveData GetReliveCostData()
    {
        return reliveData;
    }

    /// <summary>
    /// 死亡时请求复活
    /// </summary>
    private void SendReliveWhenDie(BATTLETYPE type)
    {
        int reqCmd = 3008;
        FTGameClient logicClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logicClient.SendMessageEmpty(reqCmd);
    }
   

    /// <summary>
    /// 战斗结束或是开始
    /// </summary>
    public void BattleStateChange(bool _bInBattle)
    {
        // Entering battle only records the flag, which gates OpenDieWaitUI and the grey screen.
        // Leaving battle also closes any open death window.
        bInBattle = _bInBattle;
        if (!bInBattle && SaveDieingWin != null)
        { 
            GTWindowManager.CloseWindow(ref SaveDieingWin);
            SaveDieingWin = null;
        }
    }
    
    /// <summary>
    /// 处理死亡
    /// </summary>
    public void DealDieInWar(BATTLETYPE _Type)
    {
        // m_Type is read later by openDeadWaitCallBack. It is separate from reliveData.m_Type,
        // which comes from the server notice.
        m_Type = _Type;
        updateView("PlayerDieInWar" , null);

        if (bInBattle)
        {
            FightSceneUI.singleton().setScreenGray(true);
        }
    }

    /// <summary>
    /// 战斗中复活
    /// </summary>
    public void ReliveInWar()
    {
        if (SaveDieingWin != null)
        {
            GTWindowManager.CloseWindow(ref SaveDieingWin);
            SaveDieingWin = null;
        }

        updateView("PlayerRelive", null);
        // The grey screen is cleared even when not in battle.
        FightSceneUI.singleton().setScreenGray(false);
    }
    /// <summary>
    /// 打开死亡窗口
    /// </summary>
    public void OpenDieWaitUI()
    {
        if (!bInBattle)
            return;

        if (curData != null)
        {
            // A boss fight goes to the boss model instead. Otherwise a positive time, for example
            // 5, opens the countdown window, and a time of 0 or less opens the death window.
            if (reliveData.m_Type != BATTLETYPE.BATTLE_BOSSFIGHT)
            {
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                if (curData.time > 0)
                {
                    GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/deathCountdownUI",
                        GTWindow.WindowLayer.SubWindow, typeof(FTWindow3V3), openDeadWinCallBack);
                }
                else
                {
                    GTWindowManager.OpenWindow(scene, "ui/scene_team_info/dead",
                        GTWindow.WindowLayer.SubWindow, typeof(openLarful), openDeadWaitCallBack);
                }
            }
            else
            {
				BOSS_FB_Model boss = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
				boss.OpenBossCompute (0);
          }
        }
    }
	
    
    private void openDeadWinCallBack(GTWindow win)
    {
        // The window is stored even when null, which replaces any earlier reference.
        SaveDieingWin = win;
        if (win != null)
        {
            Ui_Event_deathCountdownUI ui = win.GetComponent<Ui_Event_deathCountdownUI>();
            if (ui != null)
            {
                ui.SetDeadData(reliveData);
            }
        }
    }

    private void openDeadWaitCallBack(GTWindow win)
    {
        SaveDieingWin = win;
        if (win != null)
        {
            Normal_Fb_dead ui = win.GetComponent<Normal_Fb_dead>();
            if (ui != null)
            {
                ui.SetDeadData(reliveData);
                // This uses the type from DealDieInWar, not the one in the notice.
                if(m_Type == BATTLETYPE.BATTLE_SIWANG_TOWER)
                {
                   ui.SetBackBtnText(Localization.Localize("tower fqtz"));
                }
            }
        }
    }

    private void DealReturnReqReLive(GTNetPacket packet)
    {
        PBMessage.GM_ReliveReturn pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReliveReturn>(packet);
        if (pdata.result != 0)
        {
            // The error key is built by appending the number, so result 2 gives "ReliveError Tip
            // 2". Views receive pdata whatever the result.
            string str = Localization.Localize("ReliveError Tip " + pdata.result);
            PromptMessage.GetInterface().notifyOneEvent(str);
        }
        updateView("processRelive", pdata);
    }

    /// <summary>
    /// 更新队伍数据
    /// </summary>
    public void UpdataTeamMemberInfo()
    {
        updateView("UpdataTeamMemberInfo", null);
    }

    /// <summary>
    /// 斗技场死亡离开战斗刷新队伍
    /// </summary>
    public void OutFBInWarByError()
    {
        // This only notifies views. No window or flag state changes here.
        updateView("UpdataOutFbByError",null);
    }
   

}
