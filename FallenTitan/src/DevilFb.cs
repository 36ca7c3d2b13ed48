/*
 * Runs a devils-type battle. Unless the player is a spectator, it records the current exp with
 * AccountManager and opens the local game.db. While the UI is loaded, it tracks the local player's
 * highest combo. When the battle result arrives it stores the outcome, sends the max combo and fb
 * id through the NormalFb model's SendLimitedDutyInfoMsg, and opens battle_result_ui, whose load
 * callback shows win or loss. Finally it calls the static close delegate set through
 * OnCloseWindow.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;
public class DevilFb : BattleBase {
	
	bool m_result = false;
	int M_Max_combo;
	public delegate void CloseWindow();
	/// <summary>
	/// Static, so a delegate set through OnCloseWindow stays for later DevilFb instances until it
	/// is replaced.
	/// </summary>
	public static CloseWindow m_close;// 用来关闭任务界面
	private AccountManager accountmanager;
	public DevilFb(int fBId) :
		base(fBId,BATTLETYPE.BATTLE_DEVILS)	// DEVILS
	{
		// Spectators return here, which leaves accountmanager null and game.db unopened.
		if(FTSceneManager.GetManager().isRoleSee()){
			// 如果是观战者，不记录战斗数据
			return;
		}
		accountmanager = AccountManager.getintance();
		accountmanager.SetExpValue((uint)System.Convert.ToUInt32(FTPlayerLocal.roleInfo.m_exp));
		LoadDataFromDB();
	}
	
	void Start () {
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
	public override void onLoadUI(GameObject obj)
	{
		base.onLoadUI(obj);
		
		//鬼蜮迷宫记录连击数
		ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, this.UpdateCombo);
	}
	
	protected override void destory()
	{
		// Mirrors the registration in onLoadUI with the same handler, so UpdateCombo is no longer
		// called after this battle is destroyed.
		ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, this.UpdateCombo);
		base.destory();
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
	//关闭activetask界面回调
	public static void OnCloseWindow(CloseWindow close)
	{
		m_close = close;
	}
	public override void onLocalPlayerDie()
	{
		base.onLocalPlayerDie();
	}
	
	private void BattleResult(GTWindow wind)
	{
		if(wind == null)
		{
			return;
		}
		FTTRiggerGroup.GetInstance().AddWindow(wind);
		Battle_result result = wind.GetComponent<Battle_result>();
		if(result!= null)
		{
			result.Show(m_result);
		}
	}
	public override void onRecieveBattleResult(GM_BattleResult result)
	{
		base.onRecieveBattleResult (result);
        // Set before OpenWindow is called, because the BattleResult callback reads m_result to
        // show win or loss.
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
		result_id.comborank  = (uint)M_Max_combo;
		result_id.fbid = (uint)BattleBase.singleton().fbId;
		modle.notifyfunction ("SendLimitedDutyInfoMsg", result_id);
		//打开结算框
        if (BattleBase.singleton() != null
            && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS
            && m_result)
        {
			// A won battle whose current type is BATTLE_DEVILS opens on the Base layer with an
			// extra true flag. A loss or any other battle type uses GrandsonWindow.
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
	//记录鬼蜮迷宫连击
	private void UpdateCombo(EventId eve, EventBase eveData)
	{
		if (eveData.ch.id != FTPlayerLocal.roleInfo.m_RoleID)
			return;
		// The event must be a CharacterIntEvent, or this cast throws InvalidCastException. Only
		// the maximum is kept, so combos 5, 12 and 7 leave 12.
		CharacterIntEvent data = (CharacterIntEvent)eveData;
		int cnt = data.i;
		if (cnt > M_Max_combo)
			M_Max_combo = cnt;
	}
	
	void sloyDelegate()
	{
		GTScene scene  = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow,
		                           typeof(FTWindowSmithy),BattleResult);
	}
	
	public override void onPickupItem(int id, int count)
	{
		base.onPickupItem(id, count);
	}

	private void CloseTaskWindow()
	{
		if(m_close != null)
		{
			m_close();
		}
		else
		{
			return;
		}
	}
	public override void onRoleDie(Character ch)
	{
		base.onRoleDie(ch);
	}
}
