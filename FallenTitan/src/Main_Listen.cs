/*
 * Runs the main in-game HUD. Start looks up models from ModelManager, registers this GameObject
 * with them under names that each match a method of this class (RoleLVUp, ShowConsumable,
 * DisplayRightMenu, updateBattleEndTime and others), hooks NewGuidanceManage delegates and
 * ClientEvent handlers, and sends one-time data requests. ChangeUiState then switches the HUD to a
 * city layout or a fight layout, depending on whether BattleBase.singleton() exists and on its
 * NowType. Flags such as is_City, first_position/second_position, is_showEffce and m_isCountDown
 * carry state between these callbacks. OnDestroy removes the delegate and event hooks that Start
 * added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;
using ProtoBuf;

/// <summary>
/// 界面处理
/// </summary>
public class Main_Listen : MonoBehaviour
{
	/// <summary>
	/// Item type ids that ThroughBagForShortcut looks for in the consumable bag: the HP id is bound
	/// to hotkey slot 0 and the MP id to slot 1.
	/// </summary>
	private const int HP_TYPEID = 1305620011;
	private const int MP_TYPEID = 1305720010;

	/// <summary>
	/// Model_test model; Start returns early when it is missing, which skips the HP and drug-bottle
	/// event hooks and the countdown setup.
	/// </summary>
	private BaseModel localmodel;
	private BaseModel bag_model;
    private shortcuts_info_model shortcutsmodel;                    // 快捷键模块

	/// <summary>
	/// Model_GoodsUse model; OnClick_Use_Bottle sends it the RequestUseItem message.
	/// </summary>
	private BaseModel goods_info;
	/// <summary>
	/// Set once the HP hotkey request has gone out so that ThroughBagForShortcut sends it only
	/// once; Start resets it to false.
	/// </summary>
	private bool first_position;
	/// <summary>
	/// Same as first_position, but for the MP hotkey in slot 1.
	/// </summary>
	private bool second_position;

	/// <summary>
	/// Model_RoleBaseInfo model; it is asked for SendVipCommand in notifyOneMessage and is
	/// registered for RoleLVUp and UpdateShowInformIcon.
	/// </summary>
	private BaseModel role_model;
	private BaseModel vipModel;                                     // VIP模块
    private BaseModel unlockModel;
	/// <summary>
	/// True after ChangeUiState takes the city path. In the fight path only the default battle type
	/// sets it to false; other types keep the previous value. CloneTask, setTaskState and
	/// StarNewGuide read it.
	/// </summary>
	private bool is_City;
	/// <summary>
	/// True while the level-up text effect plays; waitSec then delays the task-complete effect, and
	/// destroyEnd clears it.
	/// </summary>
	private bool is_showEffce;
    private GTUIImageButton player_btn;                             // 点击头像按钮
	/// <summary>
	/// Starts false and is set true by FightState; OnClick_team shows the team panel only when it
	/// is true.
	/// </summary>
	private bool showTeam;                                          // 是否显示组队界面
    private GameObject hall_obj;
    private GameObject hallView_obj;
	private ActiveModel active_model;		                        //活动模块
    public RightMenu_Listen right_menu_listen;
	private GameObject consumable_task_obj;                         //消耗品引导
	/// <summary>
	/// Gates the consumable guide: PlayerHpEvent shows consumable_task_obj only while it is true,
	/// and the first bottle tap clears it.
	/// </summary>
	private bool is_consumable_guide;
	private GameObject welfare_btn;                                 //福利按钮
	private UILabel welfare_label;                                  //福利按钮信息
    /// <summary>
    /// Invoked with a null sender when the exit-dungeon dialog is answered with anything other than
    /// OK.
    /// </summary>
    public EventHandler cancleReturnMainCity;                       //取消返回主城事件
    /// <summary>
    /// One curve shared by every instance, built in the static constructor and used by both the
    /// bottle slide tween and the button pulse tween.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve;
	//副本计时
	GameObject m_count_down;
	/// <summary>
	/// Text shows mm:ss while counting down, then the localized FB_over string once time runs out.
	/// </summary>
	UILabel m_count_down_label;
	/// <summary>
	/// FixedUpdate refreshes the countdown only while this is true; SetFBCountDown sets it.
	/// </summary>
	private bool m_isCountDown = false;
	/// <summary>
	/// Absolute deadline in whole seconds of Time.time, not a duration; the remaining time is this
	/// value minus the current Time.time.
	/// </summary>
	private int m_countdown_tatol;
    /// <summary>
    /// Static flag shared by all instances; Start, ChangeUiState and the normal-battle branch reset
    /// it to true.
    /// </summary>
    public static bool isPopupFBCountDownDialog = true;
	#region 构造函数

    //static:用static声明的变量是存储在系统的静态区，由系统分配并初始化不确定的数据类型：0；float：0.0；布尔：false；sting：null;
    //    　　1.静态成员不能访问实例成员（非静态成员），反过来实例成员倒是可以访问静态成员。2.静态方法不能被重写

    static Main_Listen()
    {
        //Unity 动画curve的功能是决定插值中速度的缓动。它是一个基于时间的关键帧
		//这个Unity动画曲线定义为 :
	    mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
    }

	#endregion

	#region 脚本生命期

	/// <summary>
	/// Order matters here. Each missing model or node ends the method early, so later steps (event
	/// registration, notifyOneMessage, countdown setup) run only when every earlier lookup
	/// succeeded.
	/// </summary>
	private void Start()
	{
		// When the platform has no recharge, the recharge button is hidden; the node is optional,
		// so a missing one is ignored.
		if (!EffectFilter.hasRecharge)
		{
			Transform recharge = transform.Find("Camera/Panel/Anchor TopLeft/recharge");
			if(recharge != null)
			{
				recharge.gameObject.SetActive(false);
			}
		}
		// Chat starts closed each time the HUD is created.
		ChannelManage.GetInterface().is_openChat = false;
		string path = "Camera/Panel/majorCity/top/offset/";
		hall_obj = transform.Find(path + "pullDownMenu (hall)").gameObject;
		if (hall_obj == null)
		{
			Helper.LogError("Main_Listen.cs hall_obj is null..");
			return;
		}
		hallView_obj = hall_obj.transform.Find("hall_view").gameObject;
		// RightMenu_Listen is needed later by HiddenMaxW and MenuChangeMaxEffect, so Start stops
		// here without it.
		right_menu_listen = transform.Find("Camera/Panel/majorCity/top").GetComponent<RightMenu_Listen>();
		if (right_menu_listen == null)
		{
			Helper.LogError("Main_Listen.cs right_menu_listen is null..");
			return;
		}
		//消耗品上方引导
		consumable_task_obj = transform.Find ("Camera/Panel/fight/topLeft/consumable/TaskGuide").gameObject;
		//福利标签
		welfare_btn = transform.Find("Camera/Panel/majorCity/leftAnchor/table/welfare_btn").gameObject;
		welfare_label = welfare_btn.transform.Find("Label").GetComponent<UILabel>();

		// The role model may be missing; in that case the level-up and inform-icon callbacks are
		// simply not registered, and the rest of Start still runs.
		role_model = ModelManager.GetModelManager().GetModelByName (Model_Type.Model_RoleBaseInfo);
		if(role_model != null)
		{
			role_model.RegisterViewObject("RoleLVUp",gameObject);
            role_model.RegisterViewObject("UpdateShowInformIcon", gameObject); 
        }
		shortcutsmodel = (shortcuts_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);
		// Hands the guidance manager delegates into this HUD; OnDestroy sets each one back to null
		// so the manager no longer calls into a destroyed object.
		NewGuidanceManage.GetInterface().hidden_btn = HiddenExitButton;
		NewGuidanceManage.GetInterface().hidden_world_btn = HiddenWorldCupButton;
		NewGuidanceManage.GetInterface().displayDur = EquipDurability;
		NewGuidanceManage.GetInterface().btn_scale = MenuChangeMaxEffect;
		NewGuidanceManage.GetInterface().hidden_guide = HiddenGuidButton;
	    NewGuidanceManage.GetInterface().displayConsumable = setConsumable;

		//快捷键
		vipModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);

		// A second lookup of the shortcut model. If it fails, the bag, test-model, event and
		// countdown setup below all get skipped.
		shortcuts_info_model shortcutModel = (shortcuts_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);
		if(shortcutModel == null)
		{
			return;
		}
		shortcutModel.RegisterViewObject("ShowConsumable",gameObject);
		
		// 背包
		bag_info_model model = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
		if (model == null)
		{
			return;
		}
        model.RegisterViewObject("ShowConsumable",gameObject);

		localmodel = ModelManager.GetModelManager().GetModelByName (Model_Type.Model_test);
		if(localmodel == null)
		{
			return;
		}
		localmodel.RegisterViewObject("ForTestRank",gameObject);
        goods_info = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		// These two handlers are matched by unregisterEvent calls in OnDestroy.
		ClientEvent.singleton().registerEvent(EventId.HpChange, PlayerHpEvent);
		ClientEvent.singleton().registerEvent(EventId.UseDrugBottle,UseItemReturn);
		// Both hotkey flags start false, so the first ThroughBagForShortcut pass during a battle
		// can bind both slots.
		first_position = false;
		second_position = false;
		active_model = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
		if(active_model == null)
		{
			Helper.LogError("Main_listen.cs active_model is null..");
			return;
		}
		// RockonTime hands DisplayWelfare a string each time it fires; OnDestroy unsubscribes it.
		active_model.RockonTime += DisplayWelfare;
		notifyOneMessage();
		//副本倒计时
		m_count_down = transform.Find("Camera/Panel/fight/top/count_down").gameObject;
		m_count_down_label = m_count_down.transform.Find ("count_down").GetComponent<UILabel>();
		// Sets a default 10-minute deadline. Example: Time.time 125.7 truncates to 125, so the
		// deadline becomes 725. A later updateBattleEndTime replaces it.
		m_countdown_tatol = (int)Time.time + 600;
        isPopupFBCountDownDialog = true;
        BaseModel fbmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		if (fbmodel != null)
		{
			// The dungeon-select model may send the real battle end time through
			// updateBattleEndTime.
			fbmodel.RegisterViewObject("updateBattleEndTime",gameObject);
		}
	}

	/// <summary>
	/// Undoes what Start hooked. The null check on active_model covers the case where Start
	/// returned before the lookup, or where the lookup returned null.
	/// </summary>
	private void OnDestroy()
	{
		if (active_model != null)
		{
			active_model.RockonTime -= DisplayWelfare;
		}
		NewGuidanceManage.GetInterface().hidden_btn = null;
		NewGuidanceManage.GetInterface().displayDur = null;
		NewGuidanceManage.GetInterface().btn_scale = null;
		NewGuidanceManage.GetInterface().hidden_guide = null;
	    NewGuidanceManage.GetInterface().displayConsumable = null;
		NewGuidanceManage.GetInterface().hidden_world_btn = null;

		ClientEvent.singleton().unregisterEvent(EventId.UseDrugBottle, UseItemReturn);
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, PlayerHpEvent);
		ClientEvent.singleton().unregisterEvent(EventId.UseDrugBottle, UseItemReturn);
	}

	/// <summary>
	/// 通知
	/// </summary>
	private void notifyOneMessage()
	{
		// ChannelManage's is_loading_model is set true only at the end of this method, so these
		// requests go out once per session rather than once per HUD. If unlockModel is missing,
		// the method returns before setting the flag, and the next call tries again.
		if (ChannelManage.GetInterface().is_loading_model) return;
		active_model.notifyfunction("RequestOnlineData", null);
		BaseModel shopModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
		if (shopModel != null)
		{
			shopModel.notifyfunction("RequestShopKind", null);	// 请求商店类型
		}

		unlockModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
		if (unlockModel == null)
		{
			Helper.LogError("Main_Listen.cs unlockModel is null...");
			return;
		}
		// The right menu is hidden below and shown again only by DisplayRightMenu, which is
		// registered with the guide model here.
		unlockModel.RegisterViewObject("DisplayRightMenu", gameObject);
		
		GameObject rightMenuObj = transform.Find("Camera/Panel/majorCity/top").gameObject;
		rightMenuObj.SetActive(false);
			
		// Asks the guide model for every function id; the right menu stays hidden until that model
		// calls DisplayRightMenu.
		unlockModel.notifyfunction("FindAllFuntionId",null);
        
		if (vipModel != null)
		{
			vipModel.notifyfunction("requestPlayerVip", null); // VIP数据请求
		}

		if (role_model != null)
		{
			role_model.notifyfunction("SendVipCommand", null);
		}
		BaseModel infoModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Information_Source);
		if (infoModel != null)
		{
			infoModel.notifyfunction("RequestAllAddedFriendAndReplyInfor",null);
			infoModel.notifyfunction("RequestAllAddedUnion",null);
		}
		// Loads the UI conflict table in the background; the method continues without waiting for
		// it.
		StartCoroutine(loadUiConflict("UiConflict.txt"));

		ChannelManage.GetInterface().is_loading_model = true;
    }

	/// <summary>
	/// Runs once per physics step; it only refreshes the countdown text while the countdown is
	/// active.
	/// </summary>
	private void FixedUpdate()
	{
		if(m_isCountDown)
			FBCountDownShow();
	}

	//副本倒计时
	private void FBCountDownShow()
	{
		// Remaining whole seconds; Time.time is truncated the same way as when the deadline was
		// stored.
		int remain_time = m_countdown_tatol - (int)Time.time;
		
		// Once time is up, the label gets the localized end text. The inequality check avoids
		// assigning the same text on every step.
		if (remain_time <= 0)
		{
			string txt = Localization.Localize("FB_over");
			if (m_count_down_label != null && m_count_down_label.text != txt)
			{
				m_count_down_label.text = txt;
			}
			return;
		}
		// Splits the time into minutes and seconds and pads single digits with a leading zero.
		// Example: remain_time 125 gives min 2 and sec 5, shown as 02:05.
		int min = remain_time / 60;
		int sec = remain_time % 60;
		string s_min = (min.ToString().Length != 2) ? ("0" + min) : min.ToString();
		string s_sec = (sec.ToString().Length != 2) ? ("0" + sec) : sec.ToString();
		
		if (m_count_down_label != null)
		{
			m_count_down_label.text = s_min + ":" + s_sec;
		}
	}
	
	/// <summary>
	/// The OK answer sends GM_FinishFB for the current dungeon id under GM_BACKTOCITY and stops the
	/// countdown; any other answer does nothing.
	/// </summary>
	private void FBCountDownCallback(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
			GM_FinishFB finish = new GM_FinishFB();
			finish.fbid = (uint)BattleBase.singleton().fbId;
			FTClientManager.GetManager().SendProtoBuf<GM_FinishFB>(GameMessage.GM_BACKTOCITY, finish);
			SetFBCountDown(false);
		}
	}
	
	/// <summary>
	/// Turns the countdown widget on or off and clears its label. In both cases the deadline resets
	/// to the default 600 seconds from now, so a new battle starts from 10:00 until the server time
	/// arrives.
	/// </summary>
	private void SetFBCountDown(bool begin)
	{
		m_isCountDown = begin;
		
		if (m_count_down != null)
		{
			m_count_down.SetActive(begin);
		}
		
		if(m_count_down_label != null)
		{
			m_count_down_label.text = string.Empty;
		}
		m_countdown_tatol = (int)Time.time + 600;
	}

    /// <summary>
    /// 副本结束时间
    /// </summary>
	/// <param name="endTime"></param>
	private void updateBattleEndTime(GM_NotifyBattleEndTime endTime)
	{
		// timelast is the number of seconds left, counted from now. Example: Time.time 300 and
		// timelast 90 give a deadline of 390.
		m_countdown_tatol = (int)Time.time + endTime.timelast;
	}

	#endregion

	/// <summary>
	/// Forwards the unlock-button press to UIMain unchanged.
	/// </summary>
	public void notifyButtonClick(SYSTEM_UNLOCK_LIST m_ButtonType)
	{
		UIMain.getInstance().notifyButtonClick(m_ButtonType);
	}

	/// <summary>
	/// Hotkey binding is tried only during a battle, because ThroughBagForShortcut reads the
	/// consumable bag for the fight bottle bar.
	/// </summary>
	public void ChatCententUpdate()
	{
		if (BattleBase.singleton() != null)
		{
			ThroughBagForShortcut();
		}
	}

	/// <summary>
	/// Rebuilds the HUD for the current scene. It records itself as MainManage's main UI object,
	/// refreshes tasks, the head icon and durability warnings, then takes the city branch when no
	/// BattleBase exists and the fight branch otherwise.
	/// </summary>
	public void ChangeUiState()
	{
        MainManage.GetInstance().MainUiObj = gameObject;

		DisplayReceiveTask();
		setPlayerHeadImage();
        // Passes the list of equipment warning slots as an array; an empty list hides the
        // durability widget.
        EquipDurability(Equip_Warn_Durablity.getinstance().GetWarningPlace.ToArray());

        GameObject autoBattleObj = null;

        // The auto-battle node is optional; later code checks it for null before toggling it.
        Transform autoBattleTrant = transform.Find("Camera/Panel/Anchor Top/autoBattleParent");
        if (autoBattleTrant != null)
        {
            autoBattleObj = autoBattleTrant.gameObject;
        }

		if(BattleBase.singleton() == null)
		{
            if (autoBattleObj != null)
            {
                autoBattleObj.SetActive(false);
            }

			// City setup: the guide-dungeon flag is cleared, and is_City must be true before
			// setTaskState and ShowCorMark run so the task rows get pathfinding.
			GuideManage.GetInterface().is_GuideFb = false;

			CityState();

			is_City = true;
			setTaskState(is_City);
			ShowCorMark();
			RequestNotice();
			// Any dungeon countdown from the previous battle is stopped and its widget hidden.
			SetFBCountDown(false);
			isPopupFBCountDownDialog = true;

            PublicFunc.LoadPvpFriend();

            Arena_info_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
            // When the arena reports open, the ladder button press is simulated through UIMain.
            if(model != null && model.getifopen)
            {
                UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_LADDER);
            }
		    // 地下城解锁
		    ChooseFBModel chooseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
		    // When the dungeon-select model reports an unlock, the UnlockElite window opens in the
		    // dialog layer; CallbackForNotifyUnlock fills in its chapter and name.
		    if (chooseModel != null && chooseModel.Unlock)
		    {
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/UnlockElite",GTWindow.WindowLayer.Dialog,typeof(FTWindowNPCShop), CallbackForNotifyUnlock);
		    }
		}
		else
		{
            // Only the normal battle type gets the dungeon countdown and the auto-battle toggle.
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL)
            {
                SetFBCountDown(true);
                isPopupFBCountDownDialog = true;

                if (autoBattleObj != null)
                {
                    autoBattleObj.SetActive(true);
                }
            }
            else
            {
                if (autoBattleObj != null)
                {
                    autoBattleObj.SetActive(false);
                }
            }

            // These five battle types give the whole UI to BattleBase.onLoadUI and return here, so
            // FightState, the bottle bar and task-state updates are skipped for them.
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT ||
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER ||
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC ||
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI ||
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
            {
				BattleBase.singleton().onLoadUI(gameObject);
				return;
            }

            BattleBase.singleton().onLoadUI(gameObject);

			FightState();
			// The listed types hide the bottle bar, and the QUNPI case also hides the top menu and
			// task border. Only the default case shows the bottle bar and sets is_City to false.
			switch (BattleBase.singleton().NowType)
			{
				case BATTLETYPE.BATTLE_NEWPEOPLE:
					DisplayBottle(false);
					break;
				case BATTLETYPE.BATTLE_FIRST_FEEL:
					DisplayBottle(false);
					break;
				case BATTLETYPE.BATTLE_TOPFIGHT:
					DisplayBottle(false);
					break;
            case BATTLETYPE.BATTLE_SIWANG_TOWER:
                    DisplayBottle(false);
                    break;
				case BATTLETYPE.BATTLE_QUNPI:
					DisplayBottle(false);
					HiddenTopMenu(false);
					HiddenTaskBorder(false);
					break;
				default :
					DisplayBottle(true);
					is_City = false;
					break;
			}
			// is_City is still true here only when a listed type kept the city value from an
			// earlier ChangeUiState.
			setTaskState(is_City);
			if(is_City)
			{
				ShowCorMark();
			}
		}
	}

    /// <summary>
    /// Reads the type_copy config row for the unlocked dungeon id and shows its chapter (default 0)
    /// and name (default "0") in the window; nothing is shown when the row is missing or fails to
    /// read.
    /// </summary>
    private void CallbackForNotifyUnlock(GTWindow wind)
    {
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        UnlockElite widget = wind.GetComponent<UnlockElite>();
        if (widget != null)
        {
            localItem item;
            LocalConifg.getInstance().getLocalItem("type_copy", (uint) model.getUnlockfb, out item);
            if (item != null && item.read())
            {
                int chapter = item.getByColumnName("chapter", 0);
                string tile = item.getByColumnName("name", "0");
                widget.ShowUnlock(chapter, tile);
            }
        }
    }

    /// <summary>
    /// Passes the elite model's open flag and last dungeon id to the elite widget, if the window
    /// has one.
    /// </summary>
    private void OpenEliteCallback(GTWindow wind)
    {
        // 地下城解锁
        Elitefb_info_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
        Ui_Event_Elitefb widget = wind.GetComponent<Ui_Event_Elitefb>();
        if (widget != null)
        {
            widget.setif_openeffect = model.GetIfOpen;
            widget.SaveDefaultFb(model.GetLastId, Special_FB.Elitefb);
        }
    }

    /// <summary>
    /// Maps the profession to one of four head sprites, with three professions per sprite. A
    /// profession outside these groups leaves the sprite name empty.
    /// </summary>
    private void setPlayerHeadImage()
    {
        string image_spriteName = string.Empty;
        int profession = FTPlayerLocal.roleInfo.m_profession;
        if (profession == (int)Profession.P_WARRIOR || profession == (int)Profession.P_FIGHTGOD 
			|| profession == (int)Profession.P_MADWARRIOR)
        {
			image_spriteName = "profession_1";
        }
		else if (profession == (int)Profession.P_MAGE || profession == (int)Profession.P_ICEMAGE 
			|| profession == (int)Profession.P_FIREMAGE)
        {
			image_spriteName = "profession_2";
        }
		else if (profession == (int)Profession.P_ARCHER || profession == (int)Profession.P_MAGICMAN 
			|| profession == (int)Profession.P_RANGER)
        {
			image_spriteName = "profession_3";
        }
		else if (profession == (int)Profession.P_SAINTS || profession == (int)Profession.P_LIGHTKNIGHTS 
			|| profession == (int)Profession.P_DARKKNIGHTS)
        {
			image_spriteName = "profession_4";
        }
		player_btn = transform.Find("Camera/Panel/Anchor TopLeft/hero/Image Button (player)").GetComponent<GTUIImageButton>();
		if(player_btn == null)
		{
			Helper.LogError("main_listen.cs  player_btn is null");
			return;
		}
		if (player_btn != null)
		{
	        // All four button states get the same sprite, so hovering or pressing does not swap
	        // the image.
	        player_btn.target.spriteName = image_spriteName;
            player_btn.normalSprite = image_spriteName;
            player_btn.hoverSprite = image_spriteName;
            player_btn.pressedSprite = image_spriteName;
		}
    }

    /// <summary>
    /// 通过bag模块显示消耗品快捷键
    /// </summary>
	private void ThroughBagForShortcut()
	{
		// Walks the consumable bag in grid order and asks the shortcut model to bind the first HP
		// item to slot 0 and the first MP item to slot 1. The walk stops at the first null grid,
		// or at an HP or MP grid whose slot is already bound. Example: grids HP, MP, HP bind slot
		// 0, then slot 1, then stop at index 2.
		Bag bag = null;
        if (PlayerBagManager.getInstance() == null) { return; }
        bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		if (bag == null) { return; }
		
		for (int index = 0; index < (long)bag.GridCount; index++)
		{
			BagObject grid = bag.getGridByIndex(index);

            if (grid == null) { return; }
			if (grid != null)
			{
				// Keeps an int copy of the grid's type for the slot checks below; grids of other
				// types are passed over.
				int bag_type = (int)grid.ObjetType;
				if (grid.ObjetType == HP_TYPEID || grid.ObjetType == MP_TYPEID)
				{
					if (bag_type == HP_TYPEID && first_position == false)
					{
                        HotKey shortcutHot = new HotKey();
                        shortcutHot.typeid = HP_TYPEID;
                        shortcutHot.keyposition = 0;
						first_position = true;
						shortcutsmodel.notifyfunction("SendHotKeyConsum", shortcutHot);
					}
					else if(second_position == false && bag_type == MP_TYPEID)
					{
				        HotKey shortcutHot = new HotKey();
                        shortcutHot.typeid = MP_TYPEID;
                        shortcutHot.keyposition = 1;
						second_position = true;
						shortcutsmodel.notifyfunction("SendHotKeyConsum", shortcutHot);
					}
					else
					{
						return;
					}
				}
			}
		}
	}

    /// <summary>
    /// 显示右菜单
    /// </summary>
	private void DisplayRightMenu()
	{
		// Called back by the guide model; it undoes the hide from notifyOneMessage.
		GameObject rightMenuObj = transform.Find("Camera/Panel/majorCity/top").gameObject;
		rightMenuObj.SetActive(true);
	}

    /// <summary>
    /// 获取到客户端收到的任务数据后,显示在界面上
    /// </summary>
	private void DisplayReceiveTask()
	{
		// The view names are registered before SendUpdateData is sent, so that ReceiveUpdateData
		// and ReceiveCommitTaskResoult can receive the reply.
		BaseModel taskModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
        if (taskModel != null)
        {
            taskModel.RegisterViewObject("ReceiveUpdateData", gameObject);
            taskModel.RegisterViewObject("ReceiveCommitTaskResoult", gameObject);

            taskModel.notifyfunction("SendUpdateData", null);
        }
    }

    /// <summary>
    /// 开启全景地图
    /// </summary>
	private void OpenPanoramaMap()
	{
		// The open sound plays even when the map is already open. Any existing PanoramaMap_Listen
		// is destroyed and a new one added, so the map starts fresh on each open.
		PlayAudio(true);
		GameObject panoraObj = transform.Find("Camera/Panorama").gameObject;
		if (panoraObj == null || panoraObj.activeSelf)
		{
			return;
		}
		panoraObj.SetActive(true);
		PanoramaMap_Listen lis = panoraObj.GetComponent<PanoramaMap_Listen>();
		if (lis != null)
		{
			Destroy(lis);
		}
		panoraObj.AddComponent<PanoramaMap_Listen>();
	}

    /// <summary>
    /// 开关音效
    /// </summary>
    /// <param name="isOpen"></param>
	private void PlayAudio(bool isOpen)
	{
		// true plays the open-window sound and false the close-window sound, each in its own
		// coroutine.
		if (isOpen)
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		else
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
	}

	/// <summary>
	/// First points the small map's task NPC marker using the negated scene angle. The task list is
	/// then rebuilt only when the majorCity panel is active; otherwise only the small map is
	/// refreshed.
	/// </summary>
	private void ReceiveUpdateData(TaskData task)
	{
		SmallMap_Listen small_map = transform.Find("Camera/Panel/Anchor TopRight").GetComponent<SmallMap_Listen>();
		if(small_map != null)
		{
            float angle = -FTCharacterManager.GetManager().GetScene().smallMap_angle;
            small_map.UpdateTaskNPC(angle);
		}

		Transform majorCityTrs = transform.Find("Camera/Panel/majorCity");
		Transform allTaskTrs = null;
		if (majorCityTrs != null && majorCityTrs.gameObject.activeSelf)
		{
			Transform bottomTrs = majorCityTrs.Find("left/area/bottom");
			allTaskTrs = bottomTrs.Find("taskPanel/allTask");
		}
		// 当allTaskTrs为null时,只更新小地图任务
		if (allTaskTrs == null)
		{
			return;
		}
		if (!allTaskTrs.gameObject.activeSelf)
		{
			allTaskTrs.gameObject.SetActive(true);
		}
		// Only active children are destroyed, so an inactive child such as the task template found
		// below is kept.
		for (int i = 0; i < allTaskTrs.childCount; ++i)
		{
			GameObject obj = allTaskTrs.GetChild(i).gameObject;
			if (obj != null)
			{
				if (obj.activeSelf)
				{
					Destroy(obj);
				}
			}
		}

		// Completed tasks are laid out first, in list order. Accepted tasks (except guild and PVP)
		// and main tasks not yet accepted are collected and laid out after them. Example: accepted
		// A, completed B, unaccepted main C go in rows B, A, C at y 0, -77 and -154.
		List<GMTask> m_all_task = task.m_all_task;
		if (m_all_task == null || m_all_task.Count == 0)
		{
			return;
		}
		// Opens the local game.db config before the rows are built.
		LocalConifg.getInstance().open("game.db");
		int taskCount = 0;  //记录有几条任务
		// Row offset that CloneTask lowers by 77 for each row it adds.
		float y = 0; //记录担心高度
		Transform trasnformTask = allTaskTrs.Find("task");
		List<GMTask> noFinishingTask = null;
		for (int i = 0; i < m_all_task.Count; ++i)
		{
			GMTask gmTask = m_all_task[i];
			switch ((Task_State)gmTask.m_State)
			{
				case Task_State.Accomplished://已完成
					taskCount++;
					CloneTask(trasnformTask.gameObject, task, gmTask, ref y, taskCount);
					break;
				case Task_State.Has_Accepted://未完成
                if (gmTask.m_Category == (uint)Task_Category.GUILD_CATEGORY || gmTask.m_Category == (uint)Task_Category.PVP_CATEGORY) { break; }
					if (noFinishingTask == null)
						noFinishingTask = new List<GMTask>();
					noFinishingTask.Add(gmTask);
					break;
				case Task_State.No_Accept://未接受
                if (gmTask.m_Category != (uint)Task_Category.MAIN_TASK_CATEGORY) { break; }
					if (noFinishingTask == null)
						noFinishingTask = new List<GMTask>();
					noFinishingTask.Add(gmTask);
					break;
			}
		}
		if (noFinishingTask != null && noFinishingTask.Count > 0)
		{
			for (int i = 0; i < noFinishingTask.Count; ++i)
			{
				taskCount++;
				CloneTask(trasnformTask.gameObject, task, noFinishingTask[i], ref y, taskCount);
			}
		}
	}

	/// <summary>
	/// Clones the task template under the name of its row number, places it at y, and colours the
	/// title and condition by state: completed is green, accepted is yellow, and not yet accepted
	/// has a red title and a red condition. Any other state leaves the prefixes null, so the title
	/// is the bare task name.
	/// </summary>
	private void CloneTask(GameObject task, TaskData taskData,GMTask gmTask, ref float y,int taskCount)
	{
		if (task == null || taskData == null || gmTask == null)
		{
			return;
		}
		Transform newTask = MathOperation.Clone(task.transform,taskCount.ToString()).transform;
		newTask.localPosition = y * Vector3.up;
		string category = null;
		string titleStr = null;
		string condition = null;
		switch ((Task_State)gmTask.m_State)
		{
			case Task_State.Accomplished://已完成
				category = "txt_0_11";
				titleStr = "[1EFF00]";
				condition = "[FFFFFF]";
				break;
			case Task_State.Has_Accepted://未完成
				category = taskData.GetMainTaskSpriteName(gmTask.m_State, gmTask.m_Category);
				titleStr = "[FFDF72]";
				condition = "[FFFFFF]";
				break;
			case Task_State.No_Accept://未接受
				category = taskData.GetMainTaskSpriteName(gmTask.m_State, gmTask.m_Category);
				titleStr = "[FF0000]";
				condition = "[FF0000]";
				break;
		}
		titleStr = titleStr+gmTask.m_Name;
		condition = taskData.GetTaskConditionById(gmTask, condition,"[1EFF00]");
		// Multi-line conditions are joined onto one line with ", " separators.
		condition = MathOperation.ReplaceStr(condition, "\n", ", ");
		Main_Task objTask = newTask.gameObject.AddComponent<Main_Task>();
		objTask.SetTaskCategory(category);
		objTask.SetTaskTitle(titleStr);
		objTask.SetTaskTarget(condition);
		// Pathfinding is on only in the city; setTaskState changes it later for rows that already
		// exist.
		objTask.FindPath = is_City;
		objTask.SetGMTask(gmTask);
		// The guide is re-evaluated after each row, so StarNewGuide runs once per task.
		StarNewGuide();
		y = y - 77;
	}

    /// <summary>
    /// 设置 任务状态
    /// </summary>
	/// <param name="is_"></param>
	private void setTaskState(bool is_)
	{
		// Applies the pathfinding flag to every Main_Task under allTask, including inactive ones,
		// then re-evaluates the guide.
		Main_Task[] tasks = transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel/allTask").GetComponentsInChildren<Main_Task>();
		
		foreach(Main_Task t in tasks)
		{
			t.FindPath = is_;
		}
		StarNewGuide();
	}

    /// <summary>
    /// 界面新手引导
    /// </summary>
	public void StarNewGuide()
	{
		// Runs only in the city, only while the guidance manager's is_open_function is false, and
		// only below level 4. Every main task that is unaccepted or accepted overwrites the
		// manager's guide fields, so the last matching task in child order decides the guide type.
		NewGuidanceManage guide_manage = NewGuidanceManage.GetInterface();
		if (!is_City)
		{
			return;
		}
		if(guide_manage.is_open_function == false)
		{
			if(FTPlayerLocal.roleInfo.m_Level < 4)
			{
				Main_Task[] allTask = transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel/allTask").GetComponentsInChildren<Main_Task>();
				foreach (Main_Task t in allTask)
				{
					if (t.task.m_Category == (uint)Task_Category.MAIN_TASK_CATEGORY &&
					    t.task.m_State == (uint)Task_State.No_Accept)
					{
						guide_manage.is_star = true;
						guide_manage.task_step = 0;
                        guide_manage.type = GuideType.TaskNpc;
						DisplayGuide(t, true);
					}
					else if (t.task.m_Category == (uint)Task_Category.MAIN_TASK_CATEGORY &&
					         t.task.m_State == (uint)Task_State.Has_Accepted)
					{
						guide_manage.is_star = true;
						guide_manage.task_step = 0;
                        // The guide type for an accepted main task comes from its task kind
                        // through GetGuideType.
                        guide_manage.type = GetGuideType((int)t.task.m_Kind);
						DisplayGuide(t, true);
					}
				}
				if (FTPlayerLocal.roleInfo.m_Level < 10)
				{
					GameObject bg_effect = transform.Find("Camera/Panel/majorCity/left/area/effect_texture").gameObject;
					bg_effect.SetActive(true);
				}
			}
		}
	}

    /// <summary>
    /// 根据任务的种类，显示或关闭引导
    /// </summary>
    /// <param name="t"></param>
    /// <param name="is_"></param>
	public void DisplayGuide(Main_Task t, bool is_)
	{
		// When a real task is given, the arrow inside the guide is hidden; the guide itself is
		// then shown or hidden by is_.
		GameObject taskGuide = transform.Find("Camera/Panel/majorCity/left/area/TaskGuide").gameObject;
		if(t != null && t.task != null)
		{
			Transform arrow = taskGuide.transform.Find("arrow");
			arrow.gameObject.SetActive(false);
		}
		taskGuide.SetActive(is_);
	}
	
	/// <summary>
	/// Sets the pivot to Top and then to Bottom, reading the transform's local y after each change,
	/// then restores the original pivot. The result is the top reading minus the bottom reading, or
	/// 0 for a null label.
	/// </summary>
	float GetLabelHigh(UILabel label)
	{
		if (label == null) return 0;
		UIWidget.Pivot lastpivot = label.pivot;
		label.pivot = UIWidget.Pivot.Top;
		float toppos = label.transform.localPosition.y;
		label.pivot = UIWidget.Pivot.Bottom;
		float bottompos = label.transform.localPosition.y;
		label.pivot = lastpivot;
		return (toppos - bottompos);
	}

    /// <summary>
    /// 聊天框箭头
    /// </summary>
	void Clickarrows()
	{
		// Closes the chat channel panel.
		GameObject panel = transform.Find("Camera/Panel/Anchor Bottom/other/chat_com/channel_panel").gameObject;
		panel.SetActive(false);
	}

	/// <summary>
	/// The inform icon is changed only outside battle.
	/// </summary>
	void UpdateShowInformIcon(bool show)
	{
        if (BattleBase.singleton() != null) { return; }
		Transform trs = transform.Find("Camera/Panel/majorCity/topRight/Image Button (inform)");
		trs.gameObject.SetActive(show);
	}

    /// <summary>
    /// 调用信息源
    /// </summary>
	void ClickInforSource()
	{
		// Plays the open sound before opening the information-source window.
		PlayAudio(true);
		Information_Source_Manager.GetInstance().OpenInfoSourceWindow();
	}

	public void SetShield(bool enable)
	{
		// Turns the first UICamera under the HUD on or off, which switches UI input on or off;
		// nothing happens when there is none.
		UICamera cam = transform.GetComponentInChildren<UICamera>();
		if (cam != null)
			cam.enabled = enable;
	}

	//点击任务按钮
	private void OnClick_task()
	{
		// Shows the task panel and its collider, hides the team panel, and switches the title
		// sprite to the task tab.
		UISprite title = transform.Find("Camera/Panel/majorCity/left/area/top/title").GetComponent<UISprite>();
		transform.Find("Camera/Panel/majorCity/left/area/bottom/teamPanel").gameObject.SetActive(false);
		transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel").gameObject.SetActive(true);
		transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanelBoxCollider").gameObject.SetActive(true);
		title.spriteName = "task_table";
	}

	/// <summary>
	/// Plays the open sound and asks the equipment model for a repair.
	/// </summary>
	void ClickOpenDurable()
	{
		PlayAudio(true);
		BaseModel equipModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		equipModel.notifyfunction("SendRequestRepaire",null);
	}
	
	//点击组队按钮
	private void OnClick_team()
	{
		// Hides the task panel and collider and switches the title to the team tab; the team panel
		// is shown only if showTeam is true.
		Transform area = transform.Find("Camera/Panel/majorCity/left/area");
		Transform bottom = area.Find("bottom");
		Transform task = bottom.Find("taskPanel");
		Transform task_col = bottom.Find("taskPanelBoxCollider");
		task.gameObject.SetActive(false);
		task_col.gameObject.SetActive(false);
		UISprite title = area.Find("top/title").GetComponent<UISprite>();
		title.spriteName = "task_team";
		task = bottom.Find("teamPanel");
		task.gameObject.SetActive(showTeam);
	}

    /// <summary>
    /// 使用药物栏里面的药水
    /// </summary>
    /// <param name="obj"></param>
	private void OnClick_Use_Bottle(GameObject obj)
	{
		// The first bottle tap while the consumable guide is visible hides it for good.
		if (is_consumable_guide == true && consumable_task_obj.activeSelf == true)
		{
			is_consumable_guide = false;
			consumable_task_obj.SetActive(false);
		}

		StartCoroutine(AudioManager.singleton().playEff("uieffect/10083.mp3"));
		// After the click sound, a dead player or a bottle still cooling down makes the tap do
		// nothing.
		if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
		{
			return;
		}
		CoolingTime cool = obj.GetComponent<CoolingTime>();
		if (cool.Is_Star == true)
		{
			return;
		}
		// The slot comes from the button name: removing the first 7 characters of a name like
		// bottle_3 leaves 3, which becomes index 2 in the consumable list.
		int pos = int.Parse(obj.name.Remove(0, 7)) - 1;

		GM_UseRequest msg = new GM_UseRequest();
		List<ShortCutGoods> mconsumable = Consumable.getinstance().consumable;
		if (mconsumable.Count == 0)
		{
			return;
		}

        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		if (mconsumable[pos] == null || mconsumable[pos].typeid == 0 || mconsumable[pos].GoodsCount <= 0)
		{
			return;
		}

		// The request uses the last bag entry and grid holding this type id.
		uint typeid = (uint)mconsumable[pos].typeid;
		long gmid = bag.GetLastGmidByTypeid(typeid);
		int grid = bag.GetLastGridByTypeid(typeid);

		msg.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
		msg.m_GMID = gmid;
		msg.m_Grid = grid;
		msg.m_PackID = 13;
		goods_info.notifyfunction("RequestUseItem", msg);
	}

    /// <summary>
    /// 获取药水
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
	private ShortCutGoods getConsumable(int position)
	{
		// Linear search by slot Id rather than list index; it returns null when the Consumable
		// singleton is missing or no entry matches.
		if (Consumable.getinstance() == null) { return null; }
        List<ShortCutGoods> _consumable = Consumable.getinstance().consumable;
        for (int i = 0; i < _consumable.Count; i++)
        {
            ShortCutGoods good = _consumable[i];
			if (good != null && good.Id == position)
			{
				return good;
			}
		}
		return null;
	}

    /// <summary>
    /// 收到使用药水返回消息
    /// </summary>
    /// <param name="eve"></param>
    /// <param name="eveData"></param>
	void UseItemReturn(EventId eve,EventBase eveData)
	{
		// Finds the slot Id of the consumable whose type matches the used item and starts that
		// bottle's cooldown for the returned number of seconds. A result of 0 or below, including
		// no match, does nothing.
		UseDrugBottleEvent recv = (UseDrugBottleEvent)eveData;
        int pos = -1;
        List<ShortCutGoods> consumable = Consumable.getinstance().consumable;
        for (int i = 0; i < consumable.Count; i++)
        {
            ShortCutGoods good = consumable[i];
            if (good == null) { continue; }
			if (good.typeid == recv.m_typeid)
			{
                pos = good.Id;
				break;
			}
		}
		if (pos <= 0)
		{
			return;
		}
		string name = "Camera/Panel/fight/topLeft/consumable/table/bottle_" + pos.ToString();
		GameObject obj = transform.Find(name).gameObject;
		CoolingTime cool = obj.GetComponent<CoolingTime>();
		cool.StarCooling(recv.m_cd);
	}

    /// <summary>
    /// 通知显示药水
    /// </summary>
	private void ShowConsumable()
	{
		// The bottle bar is refreshed only in a battle, and never in the two gang-fight types or
		// the tower type.
		if (BattleBase.singleton() == null
		    || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT
		    || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
		{
			return;
		}
		DisplayBottle(true);
	}

    //装备耐久度报警
	private void EquipDurability(int[] nums)
	{
		// An empty or null list hides the whole durability widget. Otherwise all nine place_
		// markers are hidden first, and then place_(n+1) is shown for each entry. Example: {0, 4}
		// shows place_1 and place_5.
		GameObject conditionObj = transform.Find("Camera/Panel/majorCity/topRight/durable").gameObject;
		if (nums == null || nums.Length <= 0)
		{
			conditionObj.SetActive(false);
			return;
		}
		conditionObj.SetActive(true);
		for (int i = 0; i < 9; i++)
		{
			GameObject place = transform.Find("Camera/Panel/majorCity/topRight/durable/place_" + (i + 1).ToString()).gameObject;
			if (place != null)
			{
				place.SetActive(false);
			}
		}
		for (int i = 0; i < nums.Length; i++)
		{
			GameObject place = transform.Find("Camera/Panel/majorCity/topRight/durable/place_" + (nums[i] + 1).ToString()).gameObject;
			if (place != null)
			{
				place.SetActive(true);
			}
		}
	}

    /// <summary>
    /// 战斗状态
    /// </summary>
	private void FightState()
	{
		// Swaps the city layout for the fight layout: the hall, the task area, the top-menu
		// buttons and the left button table are hidden, and the bottom-right controls, battle
		// timer and exit button are shown. Some battle types then adjust this further.
		hall_obj.SetActive(false);

		transform.Find("Camera/Panel/majorCity/left/area").gameObject.SetActive(false);
		transform.Find("Camera/Panel/Anchor BottomRight").gameObject.SetActive(true);
		GameObject battleTime = transform.Find("Camera/Panel/fight/top/offset").gameObject;
		battleTime.SetActive(true);
		GameObject return_city_btn = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
		return_city_btn.SetActive(true);
		transform.Find("Camera/Panel/majorCity/leftAnchor/table").gameObject.SetActive(false);
		// FIRST_FEEL hides the exit button and the chat area. 3V3 hides menu button 4, the exit
		// button and the minimap, shows the PK3V3 widgets and disables the head button. BOSSFIGHT
		// shows its timer and registers setBossFBLabel. JJC only hides the exit button.
		if (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
		{
			return_city_btn.SetActive(false);
			transform.Find("Camera/Anchor Bottom/other").gameObject.SetActive(false);
		}
		else if (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
		{
			GameObject evenmenu = transform.Find("Camera/Panel/majorCity/top/offset/table/right_menu_4").gameObject;
			if (evenmenu != null)
			{
				evenmenu.SetActive(false);
			}
			HiddenExitButton(false);
			HiddenMiniMap(false);
			Transform pk3v3Right = transform.Find("Camera/Panel/Anchor TopRight/PK3V3 TopRight");
			if(pk3v3Right != null)
			{
				pk3v3Right.gameObject.SetActive(true);
			}
			Transform pk3v3Top = transform.Find("Camera/Panel/Anchor Top/PK3V3 Top");
			if(pk3v3Top != null)
			{
				pk3v3Top.gameObject.SetActive(true);
			}
			HiddelHeadEvent(false);
		}
		else if (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_BOSSFIGHT)
		{
			Transform bottom = transform.Find("Camera/Panel/Anchor Top/BossFB_Time");
			if(bottom != null)
			{
				bottom.gameObject.SetActive(true);
				BOSS_FB_Model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
				if(model!=null)
				{
					model.RegisterViewObject("setBossFBLabel",gameObject);
				}
			}
		}

		else if (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC)
		{
			HiddenExitButton(false);
		}
		
		GTUIImageButton[] m_Button = transform.Find("Camera/Panel/majorCity/top/offset/table").GetComponentsInChildren<GTUIImageButton>();
		foreach (GTUIImageButton img in m_Button)
		{
			img.gameObject.SetActive(false);
		}
        // The tower type additionally hides every major-city control.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
        {
            HiddenMajorCity(false);
        }
		showTeam = true;
	}

	/// <summary>
	/// Hiding moves right_menu_4 to the exit button's world position. Showing shifts it 92 units
	/// left in local space and shows the exit button again.
	/// </summary>
	private void HiddenExitButton(bool is_show)
	{
		GameObject return_city_btn = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
		GameObject evenmenu = transform.Find("Camera/Panel/majorCity/top/offset/table/right_menu_4").gameObject;
		if(is_show == false)
		{
            evenmenu.transform.position = return_city_btn.transform.position;
			return_city_btn.SetActive(false);
		}
		else
		{
            evenmenu.transform.localPosition += Vector3.left * 92f;
            return_city_btn.SetActive(true);
		}
	}

    /// <summary>
    /// 药瓶箭头点击
    /// </summary>
    /// <param name="obj_btn"></param>
	private void ClickDisplayBottle(GameObject obj_btn)
	{
		// localEulerAngles.z is reported in the 0 to 360 range, so the test below is true only
		// when the arrow is at 0. At 0 the bar slides out from x 0 to 155 with the open sound;
		// otherwise it slides back with the close sound. Any running position tween is replaced
		// first.
		float angle = obj_btn.transform.localEulerAngles.z;
		GameObject obj = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
		TweenPosition tp = obj.GetComponent<TweenPosition>();
		if(tp != null)
		{
			Destroy(tp);
		}
		
		tp = obj.AddComponent<TweenPosition>();
		if(angle <= 0.0f)
		{
			PlayAudio(true);
			tp.animationCurve = mTweenCurve;
			tp.style = UITweener.Style.Once;
			tp.method = UITweener.Method.EaseIn;
			tp.from = new Vector3(0f,0f,0f);
			tp.to = new Vector3(155f,0f,0f);
			tp.duration = 0.3f;
			tp.onFinished = BottlemoveEnd;
		}
		else
		{
			PlayAudio(false);
			tp.animationCurve = mTweenCurve;
			tp.style = UITweener.Style.Once;
			tp.method = UITweener.Method.EaseIn;
			tp.from = new Vector3(155f,0f,0f);
			tp.to = new Vector3(0f,0f,0f);
			tp.duration = 0.3f;
			tp.onFinished = BottlemoveEnd;
		}
	}

	/// <summary>
	/// Flips the arrow after each slide: 175 degrees or more becomes 0 and anything lower becomes
	/// 180. The 175 threshold allows for float drift near 180.
	/// </summary>
	private void BottlemoveEnd(UITweener tween)
	{
		GameObject arrow = transform.Find("Camera/Panel/fight/topLeft/consumable/cons_btn").gameObject;
		float angle = arrow.transform.localEulerAngles.z;
		angle = angle >= 175 ? 0 : 180;
		arrow.transform.localEulerAngles = new Vector3(0.0f,0.0f,angle);
	}

    /// <summary>
    /// 战斗时显示药水及数量
    /// </summary>
    /// <param name="is_"></param>
	public void DisplayBottle(bool is_)
	{
		// Hidden when asked, or always in 3V3. Otherwise fills slots 1 to 6: a slot with a known
		// consumable gets its icon and an xN total from the bag, with a grey shader when the count
		// is 0. An empty slot has its label, texture and material cleared.
		GameObject fightBottleObj = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
		if(!is_ || (BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3) )
		{
            fightBottleObj.SetActive(false);
			return;
		}
		int bottleCount = 0;
		for (int i = 0; i < 6; i++)
		{
			int pos = i + 1;
			ShortCutGoods mconsumable = getConsumable(pos);
			Transform bottleParent = transform.Find("Camera/Panel/fight/topLeft/consumable/table/bottle_" + pos.ToString());
			if (bottleParent == null)
			{
				continue;
			}
			GameObject objBottle = bottleParent.gameObject;
			UILabel limit = objBottle.transform.Find("limit").GetComponent<UILabel>();
			UITexture icon = objBottle.transform.Find("icon").GetComponent<UITexture>();
			if (mconsumable != null)
			{
				uint typeid = (uint)mconsumable.typeid;
				Type_Object object_Type = Local_Type_Object.getInstance().GetObj(typeid);
				if (object_Type == null)
				{
					// A type id with no local type record leaves that slot's previous icon and
					// label unchanged.
					continue;
				}
				bottleCount++;
                Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
				int allCount = bag.getAllcountBytypeid(typeid);

				if (icon == null)
				{
					continue;
				}

				string strIconname = "icon/" + object_Type.m_objecticon;
				StartCoroutine(setTexture(strIconname, icon, allCount));
				limit.text = "x" + allCount.ToString();
			}
			else
			{
				limit.text = string.Empty;
				icon.material = null;
				icon.mainTexture = null;
				icon.shader = Shader.Find("Unlit/Transparent Colored (SoftClip)");
			}
		}
		fightBottleObj.SetActive(is_);
	}
	
	/// <summary>
	/// City layout: the task and team checkboxes, the bottom-right controls and the bottle bar are
	/// hidden, and the top-menu buttons and left table are shown. The activity, yuebao and
	/// first-charge buttons appear only when their unlock entries are open.
	/// </summary>
	void CityState()
	{
		Information_Source_Manager.GetInstance().IsExistInfomation();
		transform.Find("Camera/Panel/majorCity/left/area/top/Checkbox_task").gameObject.SetActive(false);
		transform.Find("Camera/Panel/majorCity/left/area/top/Checkbox_team").gameObject.SetActive(false);
		transform.Find("Camera/Panel/Anchor BottomRight").gameObject.SetActive(false);
		
		GTUIImageButton[] m_Button = transform.Find("Camera/Panel/majorCity/top/offset/table").GetComponentsInChildren<GTUIImageButton>();
		foreach (GTUIImageButton img in m_Button)
		{
			img.gameObject.SetActive(true);
			img.target.MakePixelPerfect();
		}
		GameObject obj = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
		obj.SetActive(false);
		transform.Find("Camera/Panel/majorCity/leftAnchor/table").gameObject.SetActive(true);
		if (Guide_Model.m_unLock!=null)
		{
			UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
			if(sys != null && sys.is_open == true)
			{
				GameObject activeBtn = transform.Find("Camera/Panel/majorCity/leftAnchor/table/active_btn").gameObject;
				activeBtn.SetActive(true);
			}
			UnLockSystem yueBaoSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_YuXBao);
			if(yueBaoSys != null && yueBaoSys.is_open == true)
			{
				GameObject yueBaoBtn = transform.Find("Camera/Panel/majorCity/leftAnchor/table/yuebao_btn").gameObject;
				yueBaoBtn.SetActive(true);
			}
			UnLockSystem firstChargeSys = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
			if(firstChargeSys != null && firstChargeSys.is_open == true)
			{
				GameObject firstBtn = transform.Find("Camera/Panel/majorCity/leftAnchor/table/zfirst_charge_btn").gameObject;
				firstBtn.SetActive(true);
			}
		}
		if(active_model!=null)
		{
			// Refreshes the welfare button from the online-time string the active model already
			// has.
			DisplayWelfare(active_model.OnlineTimeStr);
		}
		UIGrid gird = transform.Find("Camera/Panel/majorCity/leftAnchor/table").GetComponent<UIGrid>();
		if (gird != null)
		{
			// The left table's grid is repositioned, because the buttons switched on above change
			// its layout.
			gird.repositionNow = true;
		}
	}
	
    /// <summary>
    /// PVP测试用
    /// </summary>
    /// <param name="rankinfo"></param>
	void ForTestRank(Dictionary<string,GM_PvpRank> rankinfo)
	{
		// Fills the fight_state label with one line per rank entry, name and rank separated by
		// five spaces. Each line is prefixed with a newline, so the text starts with an empty
		// line.
		Transform top = base.gameObject.transform.Find("Camera/Panel/Anchor Top");
		Transform tx = top.transform.Find("fight_state");
		UILabel temp = tx.GetComponent<UILabel>();
		temp.text = string.Empty;
		foreach(KeyValuePair<string,GM_PvpRank> pair in rankinfo)
		{
			string info = pair.Value.name.ToString() + "     "
				+ pair.Value.rank.ToString();
			temp.text = temp.text + '\n' + info;
		}
	}

	/// <summary>
	/// 隐藏主界面top
	/// </summary>
	public void HiddenMaxW()
	{
		// Fades the hall and its view from alpha 1 to 0 through RightMenu_Listen, only when the
		// hall is active and fully opaque.
		if (hall_obj.activeSelf)
		{
			UIPanel panel = hall_obj.GetComponent<UIPanel>();
			float panel_alpha = panel.alpha;
			
			if (panel_alpha >= 1.0f)
			{
				right_menu_listen.HiddenDisplay(1.0f, 0.0f, hall_obj, true);
				right_menu_listen.HiddenDisplay(1.0f, 0.0f, hallView_obj, false);
			}
		}
	}

    /// <summary>
    /// 等级提升特效
    /// </summary>
	private void RoleLVUp()
	{
		// The flag is set before the effect loads, so a task-complete effect that arrives during
		// the level-up waits in waitSec.
		is_showEffce = true;
		StartCoroutine(loadEffect("levelup_wenzi/levelup_wenzi"));
	}

    /// <summary>
    /// 播放任务完成特效
    /// </summary>
	private void ReceiveCommitTaskResoult(uint result)
	{
		// Only result 0 plays the task-complete effect.
		if (result == 0)
		{
			StartCoroutine(waitSec());
		}
	}

    /// <summary>
    /// 固定延迟时间
    /// </summary>
    /// <returns></returns>
	IEnumerator waitSec()
	{
		// When a level-up effect is still flagged, the task-complete text waits 3 seconds before
		// loading.
		if (is_showEffce)
		{
			yield return new WaitForSeconds(3.0f);
		}
		StartCoroutine(loadEffect("renwu_wenzi/renwu_wenzi"));
	}

    /// <summary>
    /// 播放特效(此方式加载所需特效)
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
	IEnumerator loadEffect(string name)
	{
		// Loads the effect prefab under effectAnchor using FTSceneManager's coroutine runner. If
		// loading fails, it stops quietly. On success the effect is placed 180 units up, named
		// after the effect, given a destroyEffect whose end callback is destroyEnd, and put on the
		// UI_EFFECT layer.
		GameObject parent_obj = transform.Find("effectCamera/effectAnchor").gameObject;
		string path = "effect/SceneEff/effect/3d/" + name + ".prefab";
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(path, holder, parent_obj));

		if(holder.obj == null)
		{
			yield break;
		}
		
		holder.obj.SetActive(true);
		holder.obj.transform.localPosition = new Vector3(0f, 180.0f, 0f);
  		holder.obj.name = name;

		destroyEffect des = holder.obj.GetComponent<destroyEffect>();
		if (des == null)
		{
			des = holder.obj.AddComponent<destroyEffect>();
		}
		des.destroyEnd = destroyEnd;
		
		LoopChild(holder.obj);
	}
    /// <summary>
    /// 销毁特效
    /// </summary>
	private void destroyEnd()
	{
		// Called when the effect ends; this lets waitSec stop delaying later task-complete
		// effects.
		is_showEffce = false;
	}

    /// <summary>
    /// 遍历子节点特效的图层
    /// </summary>
    /// <param name="obj"></param>
	private void LoopChild(GameObject obj)
	{
		// GetComponentsInChildren includes the root and inactive children are skipped, so every
		// active node of the effect gets the UI_EFFECT layer.
		Transform[] trans = obj.transform.GetComponentsInChildren<Transform>();
		foreach (Transform t in trans)
		{
			t.gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
		}
	}
	
	/// <summary>
	/// 退出副本
	/// </summary>
	void ClickExitFb()
	{
		// UIMain gets first say over the return press; the exit dialog opens only when it returns
		// false.
		PlayAudio(true);
        UIMain instance = UIMain.getInstance();
        bool result = instance.NotifyReturnBtnClick();
        if (result == false)
		{
			OpenExitFbDialog();
		}
	}
	
    /// <summary>
    /// 是否退出副本对话框
    /// </summary>
	void OpenExitFbDialog()
	{
		// The title text is chosen by the current scene's first room id: one id uses the main 1
		// string, and every other id uses main 0.
		string title = Localization.Localize("main 0");

		// 正式环境中没有第一张地图
		// 但是客户端依然不能去掉YA-PT的配置
		// 如果配置在客户端删除,那么isFirstLoadCity的时候,这张地图还会存在
		// 如果配置不删除,默认固定时,还会记录这张的地图
		// 切换时,无法验证是否存在,但是可以通过id获取,但是正式环境中
		// 没有这个地图表数据,会导致无限循环徘徊.这段代码里面减少循环
		if (FTGameScene.m_current_instance.attribute.firstRoomId == "TK-JB")
		{
			title = Localization.Localize("main 1");
		}
        GTDialogManager.DialogBox(title, IsExitFb);
	}

    /// <summary>
    /// 是否退出副本
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="action"></param>
	void IsExitFb(GTDialog dialog, GTDialog.Action action)
	{
		// OK returns to the city at once; for one first room id the dialog object is hidden first.
		// Any other answer notifies cancleReturnMainCity subscribers, if any.
		if (action == GTDialog.Action.OK)
		{
			if (FTGameScene.m_current_instance.attribute.firstRoomId == "YA-PT")
			{
				dialog.gameObject.SetActive(false);
			}
            // 立刻返回主城，并没有释放相关窗口
            FTCharacterManager.GetManager().ReturnCity(true);
		}
        else
        {
            // 在返回主城过程中，可能需要取消返回主城
            if (cancleReturnMainCity != null)
            {
                cancleReturnMainCity(null);
            }
        }
	}
	
    /// <summary>
    /// 隐藏或显示人物头像
    /// </summary>
    /// <param name="is_"></param>
	public void HiddelHeadEvent(bool is_)
	{
		// Enables or disables the head button; the object stays visible either way.
		GameObject hero = transform.Find("Camera/Panel/Anchor TopLeft/hero/Image Button (player)").gameObject;
		GTUIImageButton button = hero.GetComponent<GTUIImageButton>();
        button.isEnabled = is_;
	}

	//隐藏任务组队
	public void HiddenTaskBorder(bool is_)
	{
		GameObject taskObj = transform.Find("Camera/Panel/majorCity/left").gameObject;
		taskObj.SetActive(is_);
	}

	//隐藏聊天窗口
	public void HiddenChat(bool is_)
	{
		GameObject chatObj = transform.Find("Camera/Anchor Bottom/other").gameObject;
		chatObj.SetActive(is_);
	}

	//隐藏主界面功能菜单
	public void HiddenTopMenu(bool is_)
	{
		// The exit button is shown whatever value is_ has.
		GameObject obj_top = transform.Find("Camera/Panel/majorCity/top").gameObject;
		obj_top.SetActive(is_);
		GameObject return_city_btn = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
		return_city_btn.SetActive(true);
	}

	//隐藏小地图
	public void HiddenMiniMap(bool is_)
	{
		GameObject map = transform.Find("Camera/Panel/Anchor TopRight/map").gameObject;
		map.SetActive(is_);
	}

	//隐藏充值按钮
	public void HiddenRecharge(bool is_)
	{
		GameObject map = transform.Find("Camera/Panel/Anchor TopLeft/recharge").gameObject;
		map.SetActive(is_);
	}

	//隐藏主城的所有控件
	public void HiddenMajorCity(bool is_)
	{
		GameObject left = transform.Find("Camera/Panel/majorCity/left").gameObject;
		left.SetActive(is_);
	    GameObject leftAnchor = transform.Find("Camera/Panel/majorCity/leftAnchor").gameObject;
        leftAnchor.SetActive(is_);
		GameObject top = transform.Find("Camera/Panel/majorCity/top").gameObject;
		top.SetActive(is_);
	}

	//隐藏泰坦币显示
	public void HiddenTitanGold(bool is_)
	{
		GameObject titanGold = transform.Find("Camera/Panel/Anchor TopLeft/hero/titanGold").gameObject;
		titanGold.SetActive(is_);
	}

	//隐藏金币显示
	public void HiddenGold(bool is_)
	{
		GameObject gold = transform.Find("Camera/Panel/Anchor TopLeft/hero/gold").gameObject;
		gold.SetActive(is_);
	}
	
	/// <summary>
	/// 显示或隐藏引导手势
	/// </summary>
	/// <param name="point"></param>
	public void HiddenGuidePointer(int point)
	{
		// All three pointers are hidden first, then 0, 1 or 2 shows the left, middle or right
		// pointer. Any other value leaves all three hidden.
		GameObject left = transform.Find("Camera/Panel/Anchor BottomLeft/pointer_1").gameObject;
		GameObject middle = transform.Find("Camera/Panel/Anchor BottomRight/pointer_2").gameObject;
		GameObject right = transform.Find("Camera/Panel/Anchor BottomRight/pointer_3").gameObject;
		left.SetActive(false);
		middle.SetActive(false);
		right.SetActive(false);
		if (point == 0)
		{
			left.SetActive(true);
		}
		else if (point == 1)
		{
			middle.SetActive(true);
		}
		else if (point == 2)
		{
			right.SetActive(true);
		}
	}

	/// <summary>
	/// Maps a task kind to the guide type: dialogue and item kinds go to the NPC, combat kinds go
	/// to the fight guide, and Buy goes to the shop. Any kind not listed falls back to the NPC
	/// guide.
	/// </summary>
	private GuideType GetGuideType(int type)
	{
		if(type == (int)Task_Kind.Drama || type == (int)Task_Kind.Get_Good || type == (int)Task_Kind.Bring_Good)
		{
			return GuideType.TaskNpc;
		}
		else if(type == (int)Task_Kind.Get_Survival_Score || type == (int)Task_Kind.Season_Mission
		        || type == (int)Task_Kind.Daily_Guild || type == (int)Task_Kind.Battle_In_Fb 
				|| type == (int)Task_Kind.Beat_Monster)
		{
			return GuideType.TaskFight;
		}
		else if(type == (int)Task_Kind.Buy)
		{
			return GuideType.TaskShop;
		}
		return GuideType.TaskNpc;
	}
	
	/// <summary>
	/// 获取当前经验条右端的位置
	/// </summary>
	/// <returns></returns>
	public Vector3 GetNowExpPostion()
	{
		// Offsets the sprite's local position along x by 961 times its fill amount. Example: fill
		// 0.5 adds 480.5.
		UISprite sprite = transform.Find("Camera/Panel/Anchor Bottom/exp/SlicedSprite (exp center)").GetComponent<UISprite>();
		float x = 961 * sprite.fillAmount;
		Vector3 vect = sprite.transform.localPosition;
		vect += Vector3.right * x;
		return vect;
	}

    /// <summary>
    /// 获取药水图片
    /// </summary>
    /// <param name="texturename"></param>
    /// <param name="texture"></param>
    /// <param name="num"></param>
    /// <returns></returns>
	public IEnumerator setTexture(string texturename, UITexture texture, int num)
	{
        // Loads the icon texture from the pak files into a holder and assigns it. A count of 0 or
        // below switches to the grey icon shader; any other count uses the normal transparent
        // shader.
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null) yield return 0;
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));        
        texture.mainTexture = holder.m_Texture;                                             // 设置icon
        if (num <= 0) texture.shader = Shader.Find("ZalveFen/__GTIcon_Gray");                // 启动灰色shader 
        else texture.shader = Shader.Find("Unlit/Transparent Colored");
	}

    /// <summary>
    /// 展开挂机放开界面
    /// </summary>
    /// <param name="is_show"></param>
	private void HiddenGuidButton(bool is_show)
	{
		// Shows or hides the TaskGuide node under the hero panel.
		GameObject btn = transform.Find("Camera/Panel/Anchor TopLeft/hero/TaskGuide").gameObject;
		if (btn != null)
		{
            btn.SetActive(is_show);
		}
	}

    /// <summary>
    /// 缩放
    /// </summary>
    /// <param name="is_show"></param>
    /// <param name="type"></param>
	private void MenuChangeMaxEffect(SYSTEM_UNLOCK_LIST type ,bool is_show)
	{
		// Plays a pulse on the right-menu button for the given system; is_show is not used here,
		// and a missing button is ignored.
		GameObject btn = right_menu_listen.getOneButton(type);
		if ( btn == null)
		{
			return;
		}
		BagTweenScale(new Vector3(1,1,1),new Vector3(1.3f, 1.3f, 1),btn,true);
	}

    /// <summary>
    /// 设置动画值
    /// </summary>
	/// <param name="m_from"></param>
	/// <param name="m_to"></param>
	/// <param name="obj"></param>
	/// <param name="is_show"></param>
	private void BagTweenScale(Vector3 m_from,Vector3 m_to,GameObject obj,bool is_show)
	{
 		// Replaces any existing TweenScale and plays from m_from to m_to over 0.2 seconds. When
 		// is_show is true the finish handler plays the reverse tween; otherwise the finish handler
 		// removes the component. The full pulse, 1 to 1.3 and back, takes 0.4 seconds.
 		obj.transform.localScale = m_from;
		TweenScale tween = obj.GetComponent<TweenScale>();
		if(tween != null)
		{
			Destroy(tween);
		}
		tween = obj.AddComponent<TweenScale>();
		tween.method = UITweener.Method.BounceIn;
		tween.style = UITweener.Style.Once;
		tween.animationCurve = mTweenCurve;
		tween.from = m_from;
		tween.to = m_to;
		tween.duration = 0.2f;
		tween.eventReceiver = obj;
		if(is_show)
			tween.onFinished = BagTweenFinish_2;
		else
			tween.onFinished = BagTweeenFinish_1;
	}

    /// <summary>
    /// 动画结束
    /// </summary>
	/// <param name="tween"></param>
	private void BagTweeenFinish_1(UITweener tween)
	{
        // Final step of the pulse: removes the finished TweenScale from the button.
        if (tween.eventReceiver == null) { Helper.LogError("Main_Listen.cs tween.eventReceiver is null..."); return; }
		TweenScale tweenscale = tween.eventReceiver.GetComponent<TweenScale>();
		if(tweenscale != null)
		{
			Destroy(tweenscale);
		}
	}
	
    /// <summary>
    /// 动画结束
    /// </summary>
	/// <param name="tween"></param>
	private void BagTweenFinish_2(UITweener tween)
	{
        // Middle of the pulse: scales the button back from 1.3 to 1, this time with is_show false
        // so the next finish ends the pulse.
        if (tween.eventReceiver == null) { Helper.LogError("Main_Listen.cs tween.eventReceiver is null..."); return; }
        BagTweenScale(new Vector3(1.3f, 1.3f, 1), new Vector3(1f, 1f, 1), tween.eventReceiver, false);
	}

    /// <summary>
    /// 加载UiConflict
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
	private IEnumerator loadUiConflict(string name)
	{
		// Loads text/<name> as a TextAsset through the resource manager. Each child of the XML
		// root is a UI whose name attribute is the key, and the name attributes of its children
		// form that UI's conflict list, which is stored in UiConflictManage.
		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "text/" + name, typeof(TextAsset)));
		if (holder.obj == null)
		{
			Helper.LogError("failed load text/" + name);
			yield break;
		}
		
		TextAsset asset = holder.obj as TextAsset;
		XmlDocument doc = new XmlDocument();
		// A null resolver stops the XML parser from fetching external resources.
		doc.XmlResolver = null;
		doc.LoadXml(asset.text);
		
		foreach (XmlNode ui in doc.DocumentElement.ChildNodes)
		{
            XmlElement ui_ele = ui as XmlElement;
            string key = ui_ele.GetAttribute("name");
			List<string> str_list = new List<string>();
			foreach (XmlNode conflict in ui_ele.ChildNodes)
			{
                XmlElement conflict_ele = conflict as XmlElement;
                string str = conflict_ele.GetAttribute("name");
				str_list.Add(str);
			}
            UiConflictManage.getInitialize().setUiConflictList(key, str_list);
		}
	}

    /// <summary>
    /// 显示角标
    /// </summary>
	private void ShowCorMark()
	{
		//邮件系统、部件如果有邮件，则显示角标
		EmailModel model_email = (EmailModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
		if (model_email!=null)
		{
			model_email.RequestShowNewEmail();
		}
		// Asks the active model for reward counts for the first-charge, LINGBAG, day-card and
		// welfare-activity systems, so their badges can update.
		ActiveModel model_active = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
		if (model_active!=null)
		{
			model_active.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
			model_active.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_LINGBAG);
			model_active.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_DAYCARD);
			model_active.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
		}
		// Also refreshes the skill and achievement badge counts on the main UI.
		PlayerSkillManager.GetManager().NotifyMainSkillIconCount();
		AchievementManager.GetInstance().NotifyUpdateMainUiIconNum();
	}

    /// <summary>
    /// 世界杯按钮
    /// </summary>
    /// <param name="is_show"></param>
    private void HiddenWorldCupButton(bool is_show)
    {
        // The world-cup entry is changed only outside battle, and only if the node exists.
        if (BattleBase.singleton() != null) { return; }
        Transform trs = transform.Find("Camera/Panel/worldcup");
        if (trs == null) { return; }
        trs.gameObject.SetActive(is_show);
    }

    /// <summary>
    /// 注册任务箭头
    /// </summary>
    private void RegisterTaskArrow()
    {
        // Links the task-area arrow to the chat arrow through RegisterArrow, when both nodes and
        // the chat arrow's component exist.
        Transform panel = transform.Find("Camera/Panel");
        if (panel == null) { return; }
        Transform left_arrow = panel.Find("majorCity/left/area/arrows");
        Transform right_arrow = panel.Find("Anchor Bottom/other/chat_com/arrows");
        if (left_arrow != null && right_arrow != null)
        {
            Arrow right = right_arrow.GetComponent<Arrow>();
            Arrow left = left_arrow.GetComponent<Arrow>();
            if (right != null)
            {
                right.RegisterArrow(left);
            }
        }
    }

	/// <summary>
	/// 获得主界面上的图标
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public static GameObject GetMainViewIcon(GTScene scene, int id)
	{
		if (scene == null)
		{
			return null;
		}
		// Puts the menu path in front of the id. Example: id 4 gives
		// ui/Camera/Panel/majorCity/top/offset/table/right_menu_4.
		string path = id.ToString().Insert(0, "ui/Camera/Panel/majorCity/top/offset/table/right_menu_");
		Transform trs = scene.transform.Find(path);
		if (trs == null)
		{
			return null;
		}
		return trs.gameObject;
	}

    /// <summary>
    /// 外部接口
    /// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public static GameObject GetMainViewIcon(int id)
	{
		// Uses the current scene from GTSceneManager; a null scene returns null.
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		return GetMainViewIcon(scene, id);
	}

    /// <summary>
    /// 角色hp
    /// </summary>
	/// <param name="eve"></param>
	/// <param name="eveData"></param>
	void PlayerHpEvent(EventId eve, EventBase eveData)
	{
		// Reacts only to HpChange for the local player. An HP of 0 or below returns early, which
		// also avoids dividing by zero.
		if (eveData.ch != FTPlayerLocal.Instance() || eve != EventId.HpChange)
		{
			return;
		}
		int hp_now = FTPlayerLocal.roleInfo.m_hpnow;
		if (hp_now <= 0)
		{
			return;
		}
		int hp_full = FTPlayerLocal.roleInfo.m_hpfull;
		// Full HP divided by current HP. Example: 1000 / 400 = 2.5, so both thresholds below are
		// crossed. Above 2 (under half HP) the low-HP effect event is sent; above 1.6 the
		// consumable guide is shown if it is enabled.
		float hp_proportion = (float)hp_full / hp_now;
		if (hp_proportion > 2.0f)
		{
            Transform trans = gameObject.transform.Find("Camera/Panel/fight/topLeft/consumable/Effect_LowHp");
            if (trans != null)
            {
                EntranceEffectEvent effectData = new EntranceEffectEvent(eveData, trans, new Vector3(94, -258f, 16));
                ClientEvent.singleton().sendEvent(EventId.HpHintEffect, effectData);
            }
		}
		if (hp_proportion > 1.6f && is_consumable_guide == true)
		{
			consumable_task_obj.SetActive(true);
		}
	}

    /// <summary>
    /// 在大厅界面显示在线时间
    /// </summary>
	/// <param name="str"></param>
	private void DisplayWelfare(string str)
	{
        // Runs only outside battle. A one-character string shows the can-receive label and the
        // LINGBAG effect. A two-character string hides the button and repositions the table. Any
        // other string, including empty, is shown as the label.
        if (BattleBase.singleton() != null) { return; }
		if( welfare_btn == null)
		{
			return;
		}
		if (str != null && str.Length == 1)
		{
			welfare_btn.SetActive(true);
			NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_LINGBAG,true);
			welfare_label.text = Localization.Localize("can receive");
		}
		else if (str != null && str.Length == 2)
		{
            welfare_btn.SetActive(false);
            UIGrid grid = transform.Find("Camera/Panel/majorCity/leftAnchor/table").GetComponent<UIGrid>();
            grid.repositionNow = true;
		}
		else
		{
			welfare_btn.SetActive(true);
			welfare_label.text = str;
		}
	}

    /// <summary>
    /// 自动放药界面
    /// </summary>
	/// <param name="is_show"></param>
	void setConsumable(bool is_show)
	{
		// Shows or hides the bottle bar only in a battle, and never in the two gang-fight types or
		// the tower type.
		if (BattleBase.singleton() == null || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT
			    || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
		{
			return;
		}
		if (BattleBase.singleton() != null)
		{
			GameObject fightBottleObj = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
            fightBottleObj.SetActive(is_show);
		}
	}

    /// <summary>
    /// 显示副本倒计时间界面
    /// </summary>
	/// <param name="data"></param>
	private void setBossFBLabel(GM_NotifyBattleEndTime data)
	{
		// Shows the remaining boss time in red when 59 seconds or less are left, and in green
		// otherwise; nothing happens if the label is missing.
		Transform trs = transform.Find("Camera/Panel/Anchor Top/BossFB_Time/TimeLabel");
		if(trs != null)
		{
			string str = string.Empty;
			if(data.timelast <= 59)
			{
				str = "[FF0000]" + MathOperation.SecondToTime(data.timelast).ToString();
			}
			else
			{
				str = "[00FF00]" + MathOperation.SecondToTime(data.timelast).ToString();
			}
			trs.GetComponent<UILabel>().text = str;
		}
	}

	/// <summary>
	/// 请求发送公告
	/// </summary>
	private void RequestNotice()
	{
		// A brand-new role (level 1 with at most 1 exp) marks the notice as opened once and does
		// not open it. Otherwise the notice opens only while OpenNoticeNum is 0 or below.
		if(FTPlayerLocal.roleInfo.m_Level == 1 && FTPlayerLocal.roleInfo.m_exp <= 1)
		{
			SystemSetting.GetInstance().OpenNoticeNum = 1;
			return;
		}
		if (SystemSetting.GetInstance().OpenNoticeNum <= 0)
		{
			SystemSet_Model systemModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
			if (systemModel!=null)
			{
				systemModel.OpenNotice();
			}
		}
	}
}
