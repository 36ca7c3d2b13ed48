/*
 * Arena battle mode: a BattleBase of type BATTLE_QUNPI that shows PvP health, countdown, pause and
 * pet UI plugs. The constructor has the duel model report the remaining time through lasttime,
 * which stores it in m_surtime. When the battle UI loads, the duel window opens, and its callback
 * copies that value into UiEvenT_Juedou.maxcount.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;
class ArenasBattle : BattleBase
{
	public delegate void OnEnemyChange(Character ch);
	
	/// <summary>
	/// Static, so one handler is shared by every instance; ReigisterEnemyChange replaces any
	/// earlier handler instead of adding to it.
	/// </summary>
	public static OnEnemyChange enemy_change;
	
	private BaseModel juedoumodel;
	
	private uint m_surtime;
	
	public ArenasBattle(int fBId)
		:base(fBId, BATTLETYPE.BATTLE_QUNPI)
	{
		// If the duel model is missing, m_surtime stays 0 and the duel window gets a maxcount of
		// 0.
		juedoumodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
		if (null != juedoumodel)
		{
			((Juedou_model)juedoumodel).registerLastTimeDelegate(lasttime);
		}
		m_surtime = 0;
	}

	static public void ReigisterEnemyChange(OnEnemyChange del)
	{
		enemy_change = del;
	}

	protected override void destory()
	{
		base.destory();
	}
	public override BattleUiPlugType[] allUiPlugs()
	{
		return new BattleUiPlugType[] {
			BattleUiPlugType.BUP_PvpHp,
			BattleUiPlugType.BUP_CountDown,
			BattleUiPlugType.BUP_Pause,
			BattleUiPlugType.BUP_petshow};
	}
	
	public override void onLocalPlayerDie()
	{
		base.onLocalPlayerDie();
	}
	
	public override void onLocalPlayerRelive()
	{
		base.onLocalPlayerRelive();
	}
	
	private void SureReactive(GTWindow wind)
	{
	}
	private void lasttime(uint sur_time)
	{
		m_surtime = sur_time;
	}
	
	public override void onLoadUI(GameObject obj)
	{
		base.onLoadUI(obj);
		
		GTScene kScene = FTCharacterManager.GetManager().GetScene();
		// The duel UI is opened here with Callbackforjuedou as its callback.
		GTWindowManager.OpenWindow(kScene, "ui/scene_fb_battle/juedou_ui", GTWindow.WindowLayer.Base, typeof(FTwindowforopen), Callbackforjuedou, true, false);
	}
	public override void onRoleRelive(Character ch)
	{
		base.onRoleRelive(ch);
	}

	private void Callbackforjuedou(GTWindow wind)
	{
		// A null window is ignored.
		if (null != wind)
		{
			UiEvenT_Juedou juedou = wind.GetComponent<UiEvenT_Juedou>();
			juedou.maxcount = this.m_surtime;
		}
	}
}
