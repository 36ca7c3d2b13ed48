/*
 * Maps SecondSystem values to handlers that open the matching screen, in a lazily built singleton.
 * Handlers are stored through RegisterJump, which replaces any earlier handler for the same key,
 * and are run through NotifyJump. If the table is missing or empty, NotifyJump first fills it with
 * RegisterEvent's defaults. Each default handler returns false when its system is still locked,
 * and true otherwise, even if its model is not found.
 */
using UnityEngine;
using System.Collections.Generic;

public class SecondUI  {

	public delegate bool Jump(SecondSystem id);
	
	/// <summary>
	/// Stays null until the first RegisterJump call, so every reader checks for null before use.
	/// </summary>
	Dictionary<SecondSystem, Jump> jumpDic;

	SecondUI() {

	}
	// 实例
	private static SecondUI m_Instance;

	// Returns the instance of this singleton.
	public static SecondUI getInstance() {
		if(m_Instance == null) {
			m_Instance = new SecondUI();
		}
        return m_Instance;
    }

	//注册跳转
	public void RegisterJump( SecondSystem buttontype,Jump click) {
		if( jumpDic == null )
			jumpDic = new Dictionary<SecondSystem, Jump>();

		Jump onclick;
		// TryGetValue leaves onclick null for a missing key, so the null test covers both a new
		// key and a key stored with a null handler.
		jumpDic.TryGetValue(buttontype, out onclick);

		if (onclick == null)
		{
			jumpDic.Add(buttontype, click);
		}
		else
		{
			// Remove then Add replaces the old handler, because Add alone would throw on an
			// existing key.
			jumpDic.Remove(buttontype);
			jumpDic.Add(buttontype, click);
		}
	}
	
	//取消注册跳转
	public void UnregisterJump( SecondSystem buttontype) {
		if (jumpDic == null || jumpDic.Count == 0 )
		return;

		if (jumpDic.ContainsKey(buttontype))
		{
			jumpDic.Remove(buttontype);	
		}

	}
	//运行方法
	public bool NotifyJump(SecondSystem buttontype ) {

		// A table that was emptied by UnregisterJump is refilled here with the defaults. A table
		// holding even one entry is left as it is.
		if (jumpDic == null || jumpDic.Count == 0)
		RegisterEvent();
			
		if (jumpDic.ContainsKey(buttontype)) {
			// The handler receives the same key, so one handler such as GoShopView can serve
			// several entries and branch on it.
			return jumpDic[buttontype](buttontype);
		}
		else
		{
			return false;
		}
	}
	
	public bool DictionaryExist() {
		if (jumpDic == null || jumpDic.Count == 0)
			return false;
		return true;
	}

	/// <summary>
	/// Calling this again replaces any custom handler stored for these keys with the default.
	/// </summary>
	public void RegisterEvent(){

		RegisterJump( SecondSystem.Shop_FashionHead ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_FashionBody ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_FashionBottom ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_FashionSuit ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_Comprehensive ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_HotItem ,new Jump( GoShopView ));
		RegisterJump( SecondSystem.Shop_LimitBuy ,new Jump( GoShopView ));

		RegisterJump( SecondSystem.Union_List ,new Jump( GoUnionView ));
		RegisterJump( SecondSystem.Union_HomePage ,new Jump( GoUnionView ));
		RegisterJump( SecondSystem.Union_Fight ,new Jump( GoUnionView ));
		RegisterJump( SecondSystem.Union_Skill ,new Jump( GoUnionView ));
		RegisterJump( SecondSystem.Union_Log ,new Jump( GoUnionView ));

		RegisterJump( SecondSystem.Arena ,new Jump( GoArenaView ));
		RegisterJump( SecondSystem.Arena_Armory ,new Jump( GoArenaView ));
		RegisterJump( SecondSystem.Arena_PointReward ,new Jump( GoArenaView ));
		RegisterJump( SecondSystem.Arena_HonorShop ,new Jump( GoArenaView ));

		RegisterJump( SecondSystem.Task_Mainline ,new Jump( GoTaskView ));
		RegisterJump( SecondSystem.Task_Branch ,new Jump( GoTaskView ));
		RegisterJump( SecondSystem.Task_Daily ,new Jump( GoTaskView ));
		RegisterJump( SecondSystem.Task_Special ,new Jump( GoTaskView ));

		RegisterJump( SecondSystem.Activity_Organ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_GoldFB ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_Larful ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_Qunpi ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_BossFight ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_3v3 ,new Jump( GoLimitActiveView ));
		RegisterJump( SecondSystem.Activity_FactionBattle ,new Jump( GoLimitActiveView ));
	}

	private bool GoShopView( SecondSystem ss)
	{
		if( !Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_MARKET, true))
			return false;
		
		ShopModle shopmodle = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
		if (shopmodle != null)
		{
			// The requested shop entry is kept in the static ShopModle.type before
			// openShopMallWindow is called.
			ShopModle.type = ss;
			shopmodle.openShopMallWindow();
		}
		return true;
	}

	private bool GoUnionView( SecondSystem ss)
	{
		if( !Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_GUILD, true))
			return false;


		UnionsModel unionsmodel = (UnionsModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if (unionsmodel != null)
		{

			unionsmodel.openWinState = ss;
			unionsmodel.OpenUnionWindow();
		}
		
		return true;
	}

	private bool GoArenaView( SecondSystem ss)
	{
		if( !Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_LADDER, true))
			return false;
		
		Arena_info_model arenaInfoModel = (Arena_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena);
		if (arenaInfoModel != null)
		{
			arenaInfoModel.GotoSecondMenu(ss);
		}
		
		return true;
	}

	private bool GoTaskView( SecondSystem ss)
	{
		// Tasks have no unlock check, so this handler always returns true.
		TaskModel taskmodel = (TaskModel)ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Task);
		if (taskmodel != null) {
			
			taskmodel.secondSystem = ss;
			taskmodel.OpenTaskWindow ();
		}
		return true;
	}
	private bool GoLimitActiveView( SecondSystem ss)
	{
		if( !Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, true))
			return false;

		// The window receives the enum value minus 10000; for example, a value of 10003 would be
		// passed as 3.
		LimitedActivityManager.GetManager().OpenLimitActivityWindow(((int)ss) - 10000);

		return true;
	}

}
