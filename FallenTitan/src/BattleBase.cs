/*
 * Holds the single active battle and routes game events and server wave messages into overridable
 * hooks that each battle type specializes. create first deletes any existing battle, then builds
 * the subclass for the requested type. The constructor registers client-event and server-message
 * handlers, and delete calls destory to unregister them and clear the singleton, so a battle has
 * to end through delete or a new create. Wave start and end packets toggle obstacle groups and the
 * fight arrow before they reach the notify hooks. Battle results clear bInBattle, record the
 * static win flag and broadcast a BattleResult event, while myTeamList follows role create and
 * leave events and DeathModel is refreshed after team or life changes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class BattleBase {

    /// <summary>
    /// Static, so it survives battle changes; it starts at 1 and is only read or written through
    /// fbServerId.
    /// </summary>
    private static int p_FbServerId = 1;
    /// <summary>
    /// Static outcome of the last result handled by onRecieveBattleResult; it starts true and keeps
    /// its value after the battle is deleted.
    /// </summary>
    public static bool bBattleWin = true;

    /// <summary>
    /// Reports a client-side battle when the scene manager is in role-see mode or the current
    /// battle says it is local; with no battle and role-see off it returns false.
    /// </summary>
    public static bool localBattle()
    {
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return true;
        }
        if (BattleBase.singleton() != null && BattleBase.singleton().isLocalBattle())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The role-see check repeats the static one, so what this adds is that a BATTLE_FIRST_FEEL
    /// battle counts as local.
    /// </summary>
    public bool isLocalBattle()
    {
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return true;
        }
        if (m_Type == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Built in the constructor from the battle type and here only handed the loaded UI object.
    /// </summary>
    private MonsterKillModel modelKill;

	private static BattleBase p_Singleton = null;
	
	/// <summary>
	/// Backing field for bInBattle; write through the property so DeathModel hears every change.
	/// </summary>
	private bool _bInBattle = false;
	private BATTLETYPE m_Type = BATTLETYPE.BATTLE_NULL;
	private int m_FbSceneId = 0;
	private int m_FBId = 0;
    /// <summary>
    /// Remote players on the local player's stand point, added in onRoleCreate and removed in
    /// onRoleLeave.
    /// </summary>
    private List<RemotePlayer> myTeamList = new List<RemotePlayer>();
    public static int fbServerId
    {
        get { return p_FbServerId; }
        set { p_FbServerId = value; }
    }

	/// <summary>
	/// Returns null between delete and the next create, and also after create for types that build
	/// no battle.
	/// </summary>
	public static BattleBase singleton()
	{
		return p_Singleton;
	}

    /// <summary>
    /// Protected, so battles are made only through subclasses, which create picks from the type.
    /// Every registration here has a matching unregistration in destory.
    /// </summary>
    protected BattleBase(int fBId, BATTLETYPE type)
    {
		// Set through the property, so DeathModel is told the battle has started.
		bInBattle = true;
        modelKill = new MonsterKillModel(type);
        m_Type = type;
		m_FBId = fBId;
		// registerServerMessage is virtual, so a subclass override runs here before the subclass
		// constructor body has set its own fields.
		registerServerMessage();
        myTeamList.Clear();

        // Pickup state is reset so items counted in an earlier battle are not carried over.
        PickUpGoods.GetInterface().ResetPickUpData();

        // Subclasses may register more handlers for the same events; these still fire alongside
        // them.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(roleCreateEvent));
        ClientEvent.singleton().registerEvent(EventId.AddBuff, new ClientEvent.EventDelegate(buffChangeDelegate));
        ClientEvent.singleton().registerEvent(EventId.RemoveBuff, new ClientEvent.EventDelegate(buffChangeDelegate));
        ClientEvent.singleton().registerEvent(EventId.RechargeClose, new ClientEvent.EventDelegate(CloseRecharge));
    }

    private void roleCreateEvent(EventId eveId, EventBase eveData)
    {
        onRoleCreate(eveData.ch);
    }

    /// <summary>
    /// Runs when the recharge window closes. It restores the time scale saved by the fight UI, and
    /// if the local player is dead while a battle exists, it resumes the paused passive playback
    /// and reopens the death flow for this battle type.
    /// </summary>
    private void CloseRecharge(EventId eveId, EventBase eveData)
    {
        Time.timeScale = FightSceneUI.singleton().LastTimeScale;
        if (BattleBase.singleton() != null && FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
        {
            RoleBaseInfoModel m_NpcTalkMd = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;
            m_NpcTalkMd.notifyfunction("CancelPausePlayPassive", null);
            DeathModel.GetInstance().OpenDieWaitUI();
            DeathModel.GetInstance().DealDieInWar(m_Type);
        }
    }

    /// <summary>
    /// Both buff events share this handler; the event id picks the hook, and any other id is
    /// ignored.
    /// </summary>
    private void buffChangeDelegate(EventId eveId, EventBase eveData)
    {
        BuffEvent buffEvent = eveData as BuffEvent;
        if (eveId == EventId.AddBuff)
        {
            onAddBuff(buffEvent.ch, buffEvent.buffId,buffEvent.time);
        }
        else if (eveId == EventId.RemoveBuff)
        {
            onRemoveBuff(buffEvent.ch, buffEvent.buffId);
        }
    }
    
    public virtual void onLoadUI(GameObject obj)
    {
        modelKill.onLoadUI(obj);
    }

	public virtual void onSceneStartLoad(int fbSceneId)
	{
		m_FbSceneId = fbSceneId;
	}

	public virtual void onSceneLoadEnd()
	{
	}

	/// <summary>
	/// Setting forwards the new value to DeathModel when one exists; getting just returns the
	/// stored flag.
	/// </summary>
	public bool bInBattle
	{
		set { 
			_bInBattle = value;
			if(DeathModel.GetInstance() != null){
				DeathModel.GetInstance().BattleStateChange(_bInBattle);
			}}
		get { return _bInBattle; }
	}

    /// <summary>
    /// Returns the live list, not a copy, so changes made by callers alter this battle's team.
    /// </summary>
    public List<RemotePlayer> GetMyTeamList()
    {
        return myTeamList;
    }

    /// <summary>
    /// This and the following hooks refresh DeathModel's team view and do nothing when no
    /// DeathModel instance exists.
    /// </summary>
    public virtual void onLocalPlayerDie()
    {
        if (DeathModel.GetInstance() != null)
        {
            DeathModel.GetInstance().DealDieInWar(m_Type);
            DeathModel.GetInstance().UpdataTeamMemberInfo();
        }
    }

    public virtual void onLocalPlayerRelive()
    {
        if (DeathModel.GetInstance() != null)
        {
            DeathModel.GetInstance().ReliveInWar();
            DeathModel.GetInstance().UpdataTeamMemberInfo();
        }
    }

    public virtual void onRoleDie(Character ch)
    {
        if (DeathModel.GetInstance() != null)
        {
            DeathModel.GetInstance().UpdataTeamMemberInfo();
        }
    }

    public virtual void onRoleRelive(Character ch)
    {
        if (DeathModel.GetInstance() != null)
        {
            DeathModel.GetInstance().UpdataTeamMemberInfo();
        }
    }

    public virtual void onObstacleDestory(Obstacles obstacles)
    {

    }

    public virtual void onLocalPlayerLeave()
    {
        if (DeathModel.GetInstance() != null)
        {
            DeathModel.GetInstance().UpdataTeamMemberInfo();
        }
    }

    public virtual void onObstacleLeave(Obstacles obstacles)
    {

    }

    /// <summary>
    /// The match is on the exact runtime type, so subclasses of RemotePlayer are not treated as
    /// team members here or in onRoleCreate.
    /// </summary>
    public virtual void onRoleLeave(Character ch)
    {
        if (ch.GetType() == typeof(RemotePlayer))
        {
            foreach (RemotePlayer item in myTeamList)
            {
                if (item.id == ch.id)
                {
                    // Only the first player with the same id is removed; the break is needed
                    // because continuing a foreach after changing the list would throw.
                    myTeamList.Remove(item);
                    break;
                }
            }
            if (DeathModel.GetInstance() != null)
            {
                DeathModel.GetInstance().UpdataTeamMemberInfo();
            }
        }
        
    }

    public virtual void onHitRole(Character attacker,Character beAttacker)
    {
    }

    /// <summary>
    /// Big wave numbers index obstacle groups: the start of wave 2 enables group 2, and
    /// onBigWaveEnd for wave 2 disables it again.
    /// </summary>
    public virtual void onBigWaveStart(int big_wave_num)
    {
        FTObstacleGroup.GetInstance().SetObstacleEnable(big_wave_num, true);
    }

    public virtual void onBigWaveEnd(int big_wave_num)
    {
        FTObstacleGroup.GetInstance().SetObstacleEnable(big_wave_num, false);
        FTPlayerLocal.Instance().onBigWaveEnd(big_wave_num);
    }

    public virtual void onSmallWaveEnd(int small_wave_num)
    {

    }

    /// <summary>
    /// Marks the battle as over and stores the outcome in the static flag first. On a win it plays
    /// the win music and revives a dead local player; if the player is alive it adds the
    /// BS_NaturalUnmatched body state tagged "win" and plays the win motion. A loss changes nothing
    /// more here. Listeners always get a BattleResult event carrying the outcome.
    /// </summary>
    public virtual void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        bInBattle = false;

        BattleBase.bBattleWin = result.battleResult;

         if (result.battleResult == false)
         {

         }
         else
         {
             FTSceneManager sms = FTSceneManager.GetManager();
             sms.StartCoroutine(AudioManager.singleton().playBg("win.mp3", false));
             if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
             {
                 FTPlayerLocal.Instance().relive();
             }
             else
             {
                 FTPlayerLocal.Instance().addBodyState(BodyState.BS_NaturalUnmatched, "win");
                 FTPlayerLocal.Instance().getAnim().gotoMotion(RoleMotionType.RMT_Win);
             }
         }

         ClientEvent.singleton().sendEvent(EventId.BattleResult, new BoolEvent(result.battleResult));
    }

    /// <summary>
    /// An override of this should be kept in step with unregisterServerMessage, since destory only
    /// calls that one.
    /// </summary>
    protected virtual void registerServerMessage()
	{
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, OnRecMessage);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_END, OnRecMessage);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ILLEAGAL_ACTION, OnRecMessage);
	}
    /// <summary>
    /// The packet is parsed as wave info before the switch, whatever its command; the
    /// illegal-action case ignores that and parses its own message.
    /// </summary>
    void OnRecMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage cmdType = (GameMessage)pack.command;
        GM_NotifyWaveInfo proto = FTGameClient.DeserializeProtoBuf<GM_NotifyWaveInfo>(pack);
        switch (cmdType)
        {
            case GameMessage.GM_NOTIFY_NEWWAVE_START:
                {
                    // Big-wave work runs before the notify hook, so a subclass sees the obstacle
                    // group already enabled.
                    if (proto.isbigwavestartorend == true)
                    {
                        onBigWaveStart(proto.bigwaveid);
                    }
                    notifyNewWaveStar(proto);
                    if (FightSceneUI.singleton().getFightGoArrow() != null)
                    {
                        FightSceneUI.singleton().getFightGoArrow().setEnable(true);
                    }
                }
                break;
            case GameMessage.GM_NOTIFY_NEWWAVE_END:
                {
                    // On end the order reverses: arrow off, small wave, big wave, then the hook,
                    // so obstacles are disabled before notifyNewWaveEnd runs.
                    if (FightSceneUI.singleton().getFightGoArrow()!=null)
                    {
                        FightSceneUI.singleton().getFightGoArrow().setEnable(false);
                    }                   
                    onSmallWaveEnd(proto.smallwaveid);
                    if (proto.isbigwavestartorend == true)
                    {
                        onBigWaveEnd(proto.bigwaveid);
                    }
                    notifyNewWaveEnd(proto);
                }
                break;
            case GameMessage.GM_NOTIFY_ILLEAGAL_ACTION:
                ProcessNotifyIllegalAction(pack);
                break;
            default:
                break;
        }
    }


	/// <summary>
	/// The default scene-load coroutine finishes at once; subclasses override it to yield their own
	/// loading steps.
	/// </summary>
	public virtual IEnumerator onLoadScene()
	{
        yield break;
	}

    public virtual void notifyNewWaveStar(GM_NotifyWaveInfo waveInfo)
    {
    }
    public virtual void notifyNewWaveEnd(GM_NotifyWaveInfo waveInfo)
    {
    }

    /// <summary>
    /// A packet that yields no message is ignored. Otherwise a dialog shows the localized result,
    /// and its callback leaves the dungeon and returns to the city.
    /// </summary>
    public void ProcessNotifyIllegalAction(GTNetPacket packet)
    {
        GM_NotifyIllegalMsg msg = FTGameClient.DeserializeProtoBuf<GM_NotifyIllegalMsg>(packet);
        if (msg == null)
        {
            return;
        }
        GTDialogManager.DialogBox(Localization.Localize("illegal action " + msg.result), new GTDialog.Callback(DungeonVictoryCallback));
    }

    protected virtual void unregisterServerMessage()
	{
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, OnRecMessage);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_END, OnRecMessage);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_ILLEAGAL_ACTION, OnRecMessage);
	}

	public virtual void onTriggerJumpPoint(int pointId, Character ch)
	{
	}

    public virtual void onAddBuff(Character ch,int buffId, float time)
    {
    }

    public virtual void onRemoveBuff(Character ch, int buffId)
    {
    }

    /// <summary>
    /// Runs for any dialog action: it exits through DeathModel's error path and then returns to the
    /// city with argument false.
    /// </summary>
    protected virtual void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
    {
        DeathModel.GetInstance().OutFBInWarByError();
        FTCharacterManager.GetManager().ReturnCity(false);
    }

	/// <summary>
	/// Teardown counterpart of the constructor. The new delegates match the registered ones because
	/// delegates built from the same method and target compare equal. The BuffParent child under
	/// the local player's object is destroyed too, when both exist.
	/// </summary>
	protected virtual void destory()
	{
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(roleCreateEvent));
        ClientEvent.singleton().unregisterEvent(EventId.AddBuff, new ClientEvent.EventDelegate(buffChangeDelegate));
        ClientEvent.singleton().unregisterEvent(EventId.RemoveBuff, new ClientEvent.EventDelegate(buffChangeDelegate));
        ClientEvent.singleton().unregisterEvent(EventId.RechargeClose, new ClientEvent.EventDelegate(CloseRecharge));
		unregisterServerMessage();
        if (FTPlayerLocal.Instance().obj != null)
        {
            Transform parent = FTPlayerLocal.Instance().obj.transform.Find("BuffParent");
            if (parent != null)
            {
                GameObject.Destroy(parent.gameObject);
            }
        }

	}

    public virtual void onReturnCity()
    {

    }

    /// <summary>
    /// Only remote players on the local player's stand point join the team. IndexOf keeps a player
    /// from being added twice, and roles that do not match are ignored.
    /// </summary>
    public virtual void onRoleCreate(Character ch)
    {
        if (ch != null && ch.GetType() == typeof(RemotePlayer) && FTPlayerLocal.Instance().standPoint == ch.standPoint)
        {
            if (myTeamList.IndexOf(ch as RemotePlayer) < 0)
            {
                myTeamList.Add(ch as RemotePlayer);
            }
            Debug.LogError("dev ^^^^ onRoleCreate " + ch.roleName + " \t\tch.standPoint + " + ch.standPoint+ "  ch. battleId "+ ch.battleId);
            if (DeathModel.GetInstance() != null)
            {
                DeathModel.GetInstance().UpdataTeamMemberInfo();
            }
        }
    }

    public virtual void onPickupItem(int id, int count)
    {
        PickUpGoods.GetInterface().PickUpOneThing(id, count);
    }

	public int fbSceneId
	{
		get { return m_FbSceneId; }
	}

	public int fbId
	{
		get { return m_FBId; }
	}

	/// <summary>
	/// A second call does nothing because the singleton is already null.
	/// </summary>
	public static void delete()
	{
		if(p_Singleton != null)
		{
			p_Singleton.destory();
			p_Singleton = null;
		}
	}

    /// <summary>
    /// Default UI plugs for a battle; subclasses return their own set.
    /// </summary>
    public virtual BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[]{
            BattleUiPlugType.BUP_AutoBattle,
            BattleUiPlugType.BUP_BloodBottle,
            BattleUiPlugType.BUP_SelfHp,
            BattleUiPlugType.BUP_MonsterHp,
            BattleUiPlugType.BUP_CountDown,
            BattleUiPlugType.BUP_Pause,
        };
    }


	/// <summary>
	/// The old battle is torn down before the new constructor registers its handlers, even when the
	/// type is unknown and false is returned. BATTLE_NEWPEOPLE and BATTLE_GANGFIGHT return true but
	/// leave no singleton, so callers should check singleton() for null. BATTLE_TRAINBASE builds
	/// the same NormalFb as BATTLE_NORNAL, BATTLE_TRAP reuses choosefb_battle with an extra
	/// argument 2, and BATTLE_FIRST_FEEL ignores fBId.
	/// </summary>
	public static bool create(int fBId, BATTLETYPE type)
	{
		delete();
        switch (type)
        {
            case BATTLETYPE.BATTLE_NORNAL://副本
                p_Singleton = new NormalFb( fBId);
                return true;
            case BATTLETYPE.BATTLE_QUNPI://竞技场
                p_Singleton = new ArenasBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_TOPFIGHT:
                p_Singleton = new TopBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_NEWPEOPLE:
                return true;
            case BATTLETYPE.BATTLE_FIRST_FEEL://首次播放动画
                p_Singleton = new FirstFeelBattle();
                return true;
            case BATTLETYPE.BATTLE_JJC://竞技场1v1
                p_Singleton = new Arena_battle(fBId);
                return true;
			case BATTLETYPE.BATTLE_LOVEKEEPER://情深似海战斗
					p_Singleton = new Larfull_battle(fBId);
				return true;
            case BATTLETYPE.BATTLE_BOSSFIGHT://bossFB
                p_Singleton = new BossFB(fBId);
                return true;
			case BATTLETYPE.BATTLE_3V3://竞技场3v3
					p_Singleton = new PK3V3_Battle(fBId);
				return true;
            case BATTLETYPE.BATTLE_ELITE_FIGHT://精英boss副本
                p_Singleton = new EliteFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_GANGFIGHT:
                p_Singleton = null;
                return true;
            case BATTLETYPE.BATTLE_GANGFIGHT_CENTER:
                p_Singleton = new UnionCenterFightBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_TREASURE://宝箱副本
                p_Singleton = new BoxFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_DEVILS://恶魔岛
                p_Singleton = new DevilFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_TRAINBASE:
                p_Singleton = new NormalFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_GOBIN:
                p_Singleton = new choosefb_battle(fBId);
                return true;
            case BATTLETYPE.BATTLE_TRAP:
                p_Singleton = new choosefb_battle(fBId, 2);
                return true;
            case BATTLETYPE.BATTLE_FACTION:
                p_Singleton = new Faction_Battle(fBId);
                return true;
            case BATTLETYPE.BATTLE_RELICS:
                p_Singleton = new RelicsBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_GANGFB:
                p_Singleton = new UnionFB_Battle(fBId);
                return true;
            default:
                return false;
        }
	}

    public BATTLETYPE NowType
    {
        get { return m_Type; }
    }
}
