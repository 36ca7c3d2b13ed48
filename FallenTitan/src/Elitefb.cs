/*
 * Runs an elite battle in the same pattern as DevilFb. Non-spectators record exp and open game.db,
 * and the local player's best combo is tracked between onLoadUI and destory. On the battle result,
 * the combo and fb id go through the NormalFb model and battle_result_ui is opened. The window
 * callback also passes the main scene intent's id and the win flag to Elitefb_info_model through
 * SendIfOpen, so that model keeps the last finished fb and its outcome.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;
/// <summary>
/// 精英副本,要把数据传到节点界面
/// </summary>
internal class EliteFb : BattleBase {
	private AccountManager accountmanager;
	int M_Max_combo;
	bool m_result = false;
	public delegate void CloseWindow();
	/// <summary>
	/// Static and shared by all instances. CloseTaskWindow invokes it after each battle result when
	/// it is set.
	/// </summary>
	public static CloseWindow m_close;
	
	/// <summary>
	/// Left null for spectators because the constructor returns early; BattleResult then
	/// skips it.
	/// </summary>
	private Elitefb_info_model elitemodel= null;
	private int TimeCount = 0;
	
	private Transform m_JoyLead = null;
	public EliteFb(int fBId) :
		base(fBId,BATTLETYPE.BATTLE_ELITE_FIGHT)	// elite
	{
		// For spectators, accountmanager also stays null and game.db is not opened.
		if(FTSceneManager.GetManager().isRoleSee()){
			// 如果是观战者，不记录战斗数据
			return;
		}
		accountmanager = AccountManager.getintance();
		accountmanager.SetExpValue((uint)System.Convert.ToUInt32(FTPlayerLocal.roleInfo.m_exp));
		elitemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
		LoadDataFromDB();
	}

	public static void OnCloseWindow(CloseWindow close)
	{
		m_close = close;
	}

	public override BattleUiPlugType[]  allUiPlugs(){
		return new BattleUiPlugType[]{
			BattleUiPlugType.BUP_AutoBattle,
			BattleUiPlugType.BUP_BloodBottle,
			BattleUiPlugType.BUP_SelfHp,
			BattleUiPlugType.BUP_MonsterHp,
			BattleUiPlugType.BUP_CountDown,
			BattleUiPlugType.BUP_Pause,
			BattleUiPlugType.BUP_petshow
		};
	}
	public override void onLoadUI(GameObject obj) {
		base.onLoadUI (obj);
		// Paired with the unregister in destory. M_Max_combo is never reset, so it covers the
		// whole life of this instance.
		ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, this.UpdateCombo);//鬼蜮迷宫记录连击数
 	}
	protected override void destory() {
		ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, this.UpdateCombo);
		base.destory();
	
	}
	//记录鬼蜮迷宫连击
	private void UpdateCombo(EventId eve, EventBase eveData)
	{
		if (eveData.ch.id != FTPlayerLocal.roleInfo.m_RoleID)
			return;
		CharacterIntEvent data = (CharacterIntEvent)eveData;
		int cnt = data.i;
		if (cnt > M_Max_combo)
			M_Max_combo = cnt;
	}

	private void Forcallback(GTWindow window)
	{
	}

	public override void onRecieveBattleResult(GM_BattleResult result)
	{
		base.onRecieveBattleResult (result);
        m_result = result.battleResult;
		NewGuidanceManage.GetInterface().notifyHiddenExit(false);//退出进度条的隐藏
		//商店数量回滚
		if (NewGuidanceManage.GetInterface().displayConsumable != null)
		{
			NewGuidanceManage.GetInterface().displayConsumable(false);
		}
		GTScene scene = FTCharacterManager.GetManager().GetScene();

		NormalFb_info_model modle = (NormalFb_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb);
		PBMessage.GM_FBFinishResult result_id = new PBMessage.GM_FBFinishResult ();
		Helper.Log (M_Max_combo + "maxcombo");
		// comborank stays 0 if no LocalPlayerCombo event for the local player arrived.
		result_id.comborank  = (uint)M_Max_combo;
		result_id.fbid = (uint)BattleBase.singleton().fbId;
		modle.notifyfunction ("SendLimitedDutyInfoMsg", result_id);
		//判断是否打开结算框
        if (BattleBase.singleton() != null
            && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT
            && m_result)
        {
			// Only a won battle of type BATTLE_ELITE_FIGHT gets the Base layer with the extra true
			// flag. Everything else gets GrandsonWindow.
			GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui",GTWindow.WindowLayer.Base,
			                           typeof(FTWindowSmithy),BattleResult,true);
        }
		else
		{
			GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui",GTWindow.WindowLayer.GrandsonWindow,
			                           typeof(FTWindowSmithy),BattleResult);
		}
		CloseTaskWindow();
	}
	private void CloseTaskWindow()
	{
		if (m_close != null)
			m_close();
		else
		{
			return;
		}
	}
	private bool LoadDataFromDB()
	{
		bool ret = LocalConifg.getInstance().open("game.db");
		if (!ret)
		{
			Helper.LogError("open database failed");
			return ret;
		}

		return ret;
	}
	public override void onPickupItem(int id, int count)
	{
		base.onPickupItem(id, count);
	}
	
	
	void sloyDelegate()
	{
		GTScene scene  = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow,
		                           typeof(FTWindowSmithy),BattleResult);
	}
	public override void onLocalPlayerDie()
	{
		base.onLocalPlayerDie();
	}
	
	private void ForDeadCallback(GTWindow window)
	{
	}
	private void BattleResult(GTWindow wind)
	{
		if (wind == null)
			return;
		FTTRiggerGroup.GetInstance().AddWindow(wind);

		// info for elitefb
		EliteId m_id = new EliteId();
		// The cast requires the main scene's mIntent to be an FTSceneMain.Intent. Its id is
		// reported as the elite fb type id.
		FTSceneMain.Intent temp = (FTSceneMain.Intent)FTSceneManager.GetManager().getMainScene().mIntent;
		m_id.m_fbtypeid = temp.id;//精英副本id传给精英
		m_id.if_open = m_result;
		if (elitemodel != null)
			elitemodel.notifyfunction("SendIfOpen",m_id);
		// The result panel is shown whether or not the elite model was notified.
		Battle_result result = wind.GetComponent<Battle_result>();
		if(result!= null)
		{
			result.Show(m_result);
		}
	}

	public override void onRoleDie(Character ch)
	{
		base.onRoleDie(ch);
	}
}

/// <summary>
/// Carries the finished elite fb id and its win flag from EliteFb.BattleResult to
/// Elitefb_info_model.SendIfOpen.
/// </summary>
internal class EliteId
{
	public int m_fbtypeid;
	public bool if_open;
}

internal class Special_Fbinfo
{
}
