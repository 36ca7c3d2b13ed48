/*
 * Drives the achievement window: on start it registers two server-driven refresh callbacks with
 * the achievement model, fills the type-to-template table, and starts a coroutine that builds a
 * grid of items for the open tab by cloning a hidden template item inside its table. Tab checkbox
 * handlers switch m_currentlayer and rerun that coroutine, ignoring clicks while IsLoading is set.
 * Each item's labels, progress bar and claim controls are set by UpdateSuccessTextInfo, which the
 * build and both callbacks share, while UpdateRewardCount refreshes the per-tab badges and the
 * diamond progress bar. Claiming sends the id, parsed back from the item's name, to the model, and
 * UpdateDisplaySuccessInfo plays a chained tween effect on a copy of the item's gold icon.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalveFen;

public class Achievement_ViewUpdate : MonoBehaviour
{
	/// <summary>
	/// Achievement model fetched in Start; callbacks are registered on it by name, removed in
	/// OnDestroy, and claim requests are sent through it.
	/// </summary>
	private BaseModel model = null;
	/// <summary>
	/// List that ClearItems destroys and empties before each tab rebuild; InitialData creates it
	/// empty.
	/// </summary>
	private List<GameObject> m_manager_item = null;
	//追加一个客户端成就类型索引到克隆路径的字典
	private Dictionary<int, string> m_clone_path = null;

	/// <summary>
	/// Sprite name that UpdateSuccessBackground applies, set in InitialData.
	/// </summary>
	string m_icon_normal_background;

	/// <summary>
	/// All achievements by id, taken from AchievementManager once in InitialData;
	/// UpdateDisplaySuccessInfo and FindIsCompleteAchievement read it and return early when it is
	/// null.
	/// </summary>
	public Dictionary<int, Achievement_Detail> m_achievement_all_data = null;
	private UILabel m_rewardcount;
	private int RewardCount;
	/// <summary>
	/// Open tab's achievement type, 1 to 4, used as the key into m_clone_path and
	/// SetCheckboxStateByType; starts at 1 and can be replaced by a pending AchievementID when a
	/// build starts.
	/// </summary>
	private int m_currentlayer = 1;
	/// <summary>
	/// Child paths inside an item whose sprites UpdateSuccessRewardIcon greys or restores.
	/// </summary>
	string temppath = "info/button_reward/backicon";
	string rewardpath = "info/button_reward/reward";
	/// <summary>
	/// True while DisplayAllAchievementInfo is building the grid; the tab handlers do nothing while
	/// it is set, so a tab click cannot start a second build over a running one.
	/// </summary>
	private bool IsLoading;
	public Achievement_ViewUpdate ()
	{
	}
	
	void Start ()
	{
		// The registered names match the two public callbacks UpdateAchievementCurrentPointInfo
		// and UpdateAchievementInfoAfterReward below, each taking an achievement id.
		model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Achievement);
		if (null != model) {
			model.RegisterViewObject ("UpdateAchievementCurrentPointInfo", this.gameObject);
			model.RegisterViewObject ("UpdateAchievementInfoAfterReward", this.gameObject);
		}
		// InitialData has to run before the coroutine starts, because the build reads m_clone_path
		// and the manager data set up here.
		InitialData ();
		StartCoroutine (DisplayAllAchievementInfo ());
	}
	private void InitialData ()
	{
		m_manager_item = new List<GameObject> ();
		m_icon_normal_background = "18";
		m_achievement_all_data = new Dictionary<int, Achievement_Detail> ();
		// The freshly created dictionary is replaced at once by the manager's result.
		m_achievement_all_data = AchievementManager.GetInstance ().GetAchievementAllInfo ();

		//初始化类型和克隆路径关系字典
		m_clone_path = new Dictionary<int, string> ();
		// Template path per type; an item for id N is named "item" + N beside its template, so
		// template path + id finds it, e.g. type 2 and id 305 give
		// Anchor/NormalAchievement/table/item305.
		m_clone_path.Add (1, "Anchor/LevelAchievement/table/item");
		m_clone_path.Add (2, "Anchor/NormalAchievement/table/item");
		m_clone_path.Add (3, "Anchor/FightAchievement/table/item");
		m_clone_path.Add (4, "Anchor/DangerAchievement/table/item");
		UpdateRewardCount ();
		Helper.ChangeLabeText(transform, "Anchor/Achieve_Level/Label",Localization.Localize("Achievement_Btn 1"));
		Helper.ChangeLabeText(transform, "Anchor/Achieve_normal/Label",Localization.Localize("Achievement_Btn 2"));
		Helper.ChangeLabeText(transform, "Anchor/Achieve_pvp/Label",Localization.Localize("Achievement_Btn 5"));
		Helper.ChangeLabeText(transform, "Anchor/Achieve_pve/Label",Localization.Localize("Achievement_Btn 6"));
		Helper.ChangeLabeText(transform.parent, "Panelbg/bk/title",Localization.Localize("Achievement_Title"));
		Helper.ChangeLabeText(transform, "Anchor/rewardtip",Localization.Localize("Achievement 4"));
	}

	/// <summary>
	/// Forwards to UpdateDisplaySuccessInfo, which plays the icon effect before redrawing the item.
	/// </summary>
	public void UpdateAchievementInfoAfterReward (int success_id)
	{
		UpdateDisplaySuccessInfo (success_id);
	}

	// An achievement's progress or completion told by the server: its item, the tabs' counts and
	// the open tab's count of complete ones.
	public void UpdateAchievementCurrentPointInfo (int success_id)
	{
		// The item is located through the achievement's own type, not the open tab, so an item
		// that still exists on a hidden tab is redrawn as well; an unknown id or type returns
		// before any UI change.
		Achievement_Detail detail_data = AchievementManager.GetInstance ().GetAchievementByID (success_id);
		string item_path = string.Empty;
		if (detail_data == null || !m_clone_path.TryGetValue (detail_data.type, out item_path))
			return;
		Transform tran_success_item = transform.Find (item_path + success_id.ToString ());
		if (tran_success_item != null)
			UpdateSuccessTextInfo (tran_success_item.gameObject, detail_data);
		UpdateRewardCount ();
		// The count label always shows the open tab's finished count, whichever tab the updated
		// achievement belongs to.
		Helper.ChangeLabeText (transform, "Anchor/rewardcount",
                                      Localization.Localize("Achievement 5") + AchievementManager.GetInstance ().GetAchievementFinishCountByType (m_currentlayer));
	}

	//查找是否有可领奖成就
	private int FindIsCompleteAchievement ()
	{
		// Returns the id of the first complete but unclaimed achievement in dictionary enumeration
		// order, or 0 when none is found.
		int temp_success_id = 0;
		// With no data the method returns RewardCount instead of an id.
		if (m_achievement_all_data == null)
			return RewardCount;
		foreach (KeyValuePair<int, Achievement_Detail> e in m_achievement_all_data) {
			if (e.Value.flag_complete && !e.Value.flag_reward) {
				temp_success_id = e.Value.id;		
				return temp_success_id;
			}
		}
		return temp_success_id;
	}
	//项目居中
	private void MoveToItemInCenter ()
	{
		// The pending AchievementID is consumed here: it is reset to 0 before any check, so a jump
		// request applies at most once.
		int achievementid = AchievementManager.GetInstance ().AchievementID;
		AchievementManager.GetInstance ().AchievementID = 0 ;
		if (achievementid <= 0)
			return;
		string path = "Anchor/success_panel/table";
		Transform tran_table = this.transform.Find (path);
		Vector3 item_position = Vector3.zero;
		if (tran_table == null)
			return;       
		Transform temp_traser = tran_table.Find ("item" + achievementid);
		if (temp_traser != null) {
			item_position = temp_traser.localPosition;
			ChangeItemBackground (temp_traser.gameObject);
		} else {
			Helper.LogError ("cannot find achievement");
			return;
		}
		// Worked example: 6 children give minlenght = -140 * 4 = -560 and a limit of 15 + 560 -
		// 140 = 435; an item at y = -500 gives a goal y of 515, above 435, so it is pulled back by
		// 140 to 375.
		int child_size = tran_table.childCount;
		float minlenght = -140 * (child_size - 2);
		Vector3 goalposition = new Vector3 (tran_table.localPosition.x, 15 - item_position.y, 0);
		if (goalposition.y > (15 - minlenght - 140)) {
			goalposition = new Vector3 (tran_table.localPosition.x, goalposition.y - 140, 0);            
		}
        
		//do not to move
		if (goalposition.y <= 15)
			return;
		// A new SpringPosition is added on each call; RePositionDragpanel destroys the one
		// GetComponent finds on the table when the grid is reset.
		SpringPosition sping = tran_table.gameObject.AddComponent<SpringPosition> ();
		if (sping != null) {
			sping.target = goalposition;
			sping.strength = 8;
		}
        
        
	}

	/// <summary>
	/// Resets a scroll view to its top: removes a spring on its "table" child, puts the table at
	/// (-395, 142), zeroes the panel's own offset, turns wheel scrolling off and sets a fixed clip
	/// rectangle. The build calls it with the table's parent before and after placing items.
	/// </summary>
	private void RePositionDragpanel (Transform dragpanel)
	{
		if (dragpanel == null)
			return;
        
		UIDraggablePanel dragcomponent = dragpanel.GetComponent<UIDraggablePanel> ();
		if (dragcomponent != null) {
			string panelpath = "table";
			Transform panel = dragpanel.Find (panelpath);
			if (panel != null) {
				SpringPosition spring = panel.GetComponent<SpringPosition> ();
				if (spring != null)
					Destroy (spring);
				panel.transform.localPosition = new Vector3 (-395, 142, 0);
			}
            
			dragpanel.localPosition = Vector3.zero;
			dragcomponent.scrollWheelFactor = 0f;
		}
        
		UIPanel uipanel = dragpanel.GetComponent<UIPanel> ();
		if (uipanel != null)
			uipanel.clipRange = new Vector4 (111.0f, -23f, 690, 474);
	}

	/// <summary>
	/// Toggles the BoxCollider at a path; the build turns Anchor/colider on at its start and off on
	/// both of its exits.
	/// </summary>
	private void SetColiderEnable (string path,bool enable)
	{
		Transform tran = transform.Find (path);
		if(tran != null)
		{
			BoxCollider box = tran.GetComponent<BoxCollider>();
			if(box != null)
			{
				box.enabled = enable;
			}
		}
	}

	/// <summary>
	/// Each Show method makes one of the four tab containers visible and hides the other three.
	/// </summary>
	private void ShowLevelAchivement ()
	{
		Helper.SetVisible (transform, "Anchor/LevelAchievement", true);
		Helper.SetVisible (transform, "Anchor/NormalAchievement", false);
		Helper.SetVisible (transform, "Anchor/FightAchievement", false);
		Helper.SetVisible (transform, "Anchor/DangerAchievement", false);
	}

	private void ShowNormalAchivement ()
	{
		Helper.SetVisible (transform, "Anchor/LevelAchievement", false);
		Helper.SetVisible (transform, "Anchor/NormalAchievement", true);
		Helper.SetVisible (transform, "Anchor/FightAchievement", false);
		Helper.SetVisible (transform, "Anchor/DangerAchievement", false);
	}

	private void ShowFightAchivement ()
	{
		Helper.SetVisible (transform, "Anchor/LevelAchievement", false);
		Helper.SetVisible (transform, "Anchor/NormalAchievement", false);
		Helper.SetVisible (transform, "Anchor/FightAchievement", true);
		Helper.SetVisible (transform, "Anchor/DangerAchievement", false);
	}

	private void ShowDangerAchivement ()
	{
		Helper.SetVisible (transform, "Anchor/LevelAchievement", false);
		Helper.SetVisible (transform, "Anchor/NormalAchievement", false);
		Helper.SetVisible (transform, "Anchor/FightAchievement", false);
		Helper.SetVisible (transform, "Anchor/DangerAchievement", true);
	}


	/// <summary>
	/// Values that match none of the four AchieveType cases leave every container as it is.
	/// </summary>
	private void ShowSuccessPanelByLayer (int layer)
	{
		switch (layer) {
		case (int)AchieveType.TIER_TYPE:
			{
				ShowLevelAchivement ();
				break;
			}
		case (int)AchieveType.BASE_TYE:
			{
				ShowNormalAchivement ();
				break;
			}
		case (int)AchieveType.PVP_TYPE:
			{
				ShowFightAchivement ();
				break;
			}
		case (int)AchieveType.PVE_TYPE:
			{
				ShowDangerAchivement ();
				break;
			}
		}
	}
	//添加物品到成就
	public  IEnumerator DisplayAllAchievementInfo ()
	{
		// Loading indicator keyed "getachievement"; both exits of this coroutine and OnDestroy
		// stop the same key.
		Wait.showLoad ("getachievement");
		SetColiderEnable ("Anchor/colider", true);
		SetGameobjectActiveState (transform, "Anchor/Scroll Bar", false);
		IsLoading = true;
		// A pending AchievementID picks the tab to open and is cleared, so it affects only the
		// next build; -1 from GetAchieveTypeByID keeps the current tab.
		int successid = AchievementManager.GetInstance ().AchievementID;
		if (successid > 0) {
			AchievementManager.GetInstance ().AchievementID = 0;
			int achievetype = AchievementManager.GetInstance ().GetAchieveTypeByID (successid);
			if (achievetype != -1) {
				m_currentlayer = achievetype;
			}
		}
		ShowSuccessPanelByLayer (m_currentlayer);
		Dictionary<int, Achievement_Detail> success_data = AchievementManager.GetInstance ().GetAchievementByType (m_currentlayer);
		// The tier tab shows a filtered subset, and SelectLevelAchievement may also destroy items
		// that are left out.
		if (m_currentlayer == (int)AchieveType.TIER_TYPE) {
			success_data = SelectLevelAchievement (success_data);
		}
		//更新当前成就完成个数
		Helper.ChangeLabeText (transform, "Anchor/rewardcount",
                                      Localization.Localize("Achievement 5") + AchievementManager.GetInstance ().GetAchievementFinishCountByType (m_currentlayer));
		SetCheckboxStateByType (m_currentlayer);

		//根据类型判断选用哪一个克隆体
		if (success_data == null)
			success_data = new Dictionary<int, Achievement_Detail> ();
		string item_path = string.Empty;
		if (m_clone_path != null) {
			m_clone_path.TryGetValue (m_currentlayer, out item_path);
		}
		Helper.ChangeLabeText (transform, item_path + "/info/button_reward/Label", Localization.Localize ("Achievement_Btn 4"));
		// The template's parent is the table that holds all items; if the template cannot be
		// found, the coroutine undoes its loading state and ends.
		Transform cloneobj = transform.Find (item_path);
		Transform m_table = cloneobj != null ? cloneobj.parent : null;
		if (m_table == null) {
			Wait.stopWait ("getachievement");
			SetColiderEnable ("Anchor/colider", false);
			IsLoading = false;
			yield break;
		}
		
		UpdateRewardCount ();

		RePositionDragpanel (m_table.parent);
		bool isexsit = false;
		GameObject obj = null;
		float x = 0, y = 0;
		// Items are placed four to a row in enumeration order, 168 apart across and 230 apart
		// down, so index 5 lands at (168, -230) and index 8 at (0, -460).
		var iter = success_data.GetEnumerator ();
		// The count is read before the loop and the enumerator is stepped by hand across frame
		// yields, so changing success_data while the coroutine runs would make MoveNext throw.
		for (int i = 0; i != success_data.Count; ++i) {
			iter.MoveNext ();
			var rd = iter.Current;
			Transform tran_item = m_table.Find ("item" + rd.Value.id.ToString ());
			// An existing item for this id is reused and only moved; the continue below skips both
			// its redraw and the yield.
			if (tran_item != null) {
				obj = tran_item.gameObject;
				isexsit = true;
			} else {
				isexsit = false;
				// New items are clones of the template renamed to "item" + id, the name
				// OnRewardButtonClick later parses back into the id.
				obj = (GameObject)GameObject.Instantiate (cloneobj.gameObject);
			}
			obj.name = ("item" + rd.Value.id.ToString ());
			obj.transform.parent = m_table;
            if (i % 4 == 0) {
                if (i != 0) {
                    y -= 230.0f;
                    x = 0;
                }
            } else {
                x += 168.0f;
            }
            obj.transform.localPosition = new Vector3 (x, y, 0);
			obj.transform.localScale = new Vector3 (1, 1, 1);
			if (isexsit)
				continue;
			obj.SetActive (true);
			Achievement_Detail detail_data = rd.Value;
			UpdateSuccessTextInfo (obj, detail_data);
			// Yielding after each new item spreads the cloning across frames, one item per frame.
			yield return 0;
		}
		
		Wait.stopWait ("getachievement");
		SetColiderEnable ("Anchor/colider", false);
		// cloneobj.parent.parent is the same transform as m_table.parent; it is reset again now
		// that every item has been placed.
		RePositionDragpanel (cloneobj.parent.parent);
		SetGameobjectActiveState (transform, "Anchor/Scroll Bar", true);
		IsLoading = false;
		yield return 0;
	}

	/// <summary>
	/// Switches an item to its completed look: hides the claim button, goal label and gold icon and
	/// shows complete_icon. With play set, it restarts that icon's scale tween and a sound.
	/// complete_icon is found without a null check, so it has to exist whenever the button and
	/// goodsinfo do.
	/// </summary>
	public void SuccessIsComplete (GameObject item, bool play)
	{
		Transform tran_button = item.transform.Find ("info/button_reward");
		Transform tran_state = item.transform.Find ("info/goodsinfo");
		Transform tran_icon = item.transform.Find ("info/goldicon");
		if (tran_icon != null)
			tran_icon.gameObject.SetActive (false);
		if (tran_button != null && tran_state != null) {
			tran_button.gameObject.SetActive (false);
			tran_state.gameObject.SetActive (false);
			item.transform.Find ("info/complete_icon").gameObject.SetActive (true);
			if (play) {
				TweenScale tween = item.transform.Find ("info/complete_icon").GetComponent<TweenScale> ();
				if (tween != null) {
					tween.Reset ();
					tween.Play (true);
					string eff_path = "uieffect/10016.wav";
					StartCoroutine (AudioManager.singleton ().playEff (eff_path));
				}
			}
		}
	}

	//成就列表中选择需要显示的内容
	private Dictionary<int, Achievement_Detail> SelectLevelAchievement (Dictionary<int, Achievement_Detail> success_data)
	{
		// Builds the tier tab's list: every complete unclaimed entry, the first 8 incomplete
		// entries in enumeration order, and claimed entries only when both the player's level and
		// the entry's total_point exceed 72.
		Dictionary<int, Achievement_Detail> temp_success_data = new Dictionary<int, Achievement_Detail> ();
		string item_path = string.Empty;
		if (m_clone_path != null) {
			m_clone_path.TryGetValue ((int)AchieveType.TIER_TYPE, out item_path);
		}
		Transform cloneobj = transform.Find (item_path);
		if (success_data != null) {
			int userlevel = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
			int count = 0;
			foreach (KeyValuePair<int, Achievement_Detail> e in success_data) {
//显示所有可领取的成就
				if (e.Value.flag_complete && !e.Value.flag_reward && !temp_success_data.ContainsKey (e.Key)) {
					temp_success_data.Add (e.Key, e.Value);
				}
//显示没有完成的成就 最多显示8个
				if (!e.Value.flag_complete) {
					count++;
					// count rises for every incomplete entry, so with 12 incomplete entries only
					// the first 8 are kept.
					if (count <= 8 && !temp_success_data.ContainsKey (e.Key)) {
						temp_success_data.Add (e.Key, e.Value);
					}
				}
//已领取的成就根据当前玩家等级显示
				if (e.Value.flag_complete && e.Value.flag_reward) {
					// A claimed entry that is not kept has any existing item destroyed at once, so
					// a reused grid does not go on showing it.
					if (userlevel > 72 && e.Value.total_point > 72) {
						// No ContainsKey check is needed here: this branch's condition excludes
						// both branches above, and the source keys are unique.
						temp_success_data.Add (e.Key, e.Value);
					} else if (cloneobj != null) {
						Transform tran_clone = cloneobj.parent.Find ("item" + e.Key);
						if (tran_clone != null) {
                            DestroyImmediate (tran_clone.gameObject);
						}
					}
                    
				}
			}
		}
		return temp_success_data;
	}

	/// <summary>
	/// Finds the item under the open tab's template path, starts the flying-icon effect from its
	/// gold icon toward local point (-204, -292, -50) of this window, then redraws it. The copy is
	/// made before the redraw, which hides the original icon once the data shows the reward
	/// claimed.
	/// </summary>
	public void UpdateDisplaySuccessInfo (int success_id)
	{
		if (m_achievement_all_data == null)
			return;
		Achievement_Detail detail_data = null;
		if (m_achievement_all_data.TryGetValue (success_id, out detail_data)) {
			string item_path = string.Empty;
			if (m_clone_path != null) {
				m_clone_path.TryGetValue (m_currentlayer, out item_path);
			}
			Transform tran_success_item = transform.Find (item_path + success_id.ToString ());
			if (tran_success_item != null) {
				Transform tran_goldicon = tran_success_item.Find ("info/goldicon");
				if (tran_goldicon != null)
					this.EffectStep1 (tran_goldicon, new Vector3 (-204f, -292f, -50f));
				UpdateSuccessTextInfo (tran_success_item.gameObject, detail_data);
			}
		}
	}


	/// <summary>
	/// Builds the effect on a new layer-8 UIPanel holder placed at the icon and moved 40 in local
	/// z, holding a clone of the icon. Three tweens are added: tp2 lifts it 20 over 0.2 s, ts
	/// scales it to 1.3 after a 0.2 s delay, and tp, after 0.8 s, moves it from 30 above its start
	/// to pos in 0.1 s, then chains into step 2.
	/// </summary>
	private void EffectStep1 (Transform target, Vector3 pos)
	{
		if (target != null) {
			GameObject obj = new GameObject ();
			obj.layer = 8;
			obj.transform.parent = this.transform;
			obj.transform.localScale = Vector3.one;
			obj.AddComponent<UIPanel> ();
			obj.transform.position = target.transform.position;
			obj.transform.localPosition = obj.transform.localPosition + new Vector3 (0f, 0f, -40.0f);
			GameObject iconCopy = (GameObject)GameObject.Instantiate (target.gameObject);
			iconCopy.transform.parent = obj.transform;
			iconCopy.transform.localScale = target.localScale;
			iconCopy.transform.localPosition = Vector3.zero;
			//第一步
			TweenPosition tp = obj.AddComponent<TweenPosition> ();
			tp.from = obj.transform.localPosition + (Vector3.up * 30f);
			tp.to = pos;
			tp.duration = 0.1f;
			tp.delay = 0.8f;
			tp.onFinished = this.EfeectStep2;
			//第二步
			TweenPosition tp2 = obj.AddComponent<TweenPosition> ();
			tp2.from = obj.transform.localPosition;
			tp2.to = obj.transform.localPosition + (Vector3.up * 20f);
			tp2.method = UITweener.Method.EaseOut;
			tp2.duration = 0.2f;
			//第三步
			TweenScale ts = obj.AddComponent<TweenScale> ();
			ts.from = new Vector3 (1f, 1f, 1f);
			ts.to = new Vector3 (1.3f, 1.3f, 1f);
			ts.method = UITweener.Method.EaseOut;
			ts.duration = 0.5f;
			ts.delay = 0.2f;
		}
	}

	/// <summary>
	/// Step 2 grows the holder by 0.5 in x and y over 0.2 s, and step 3 shrinks it back by 0.5 over
	/// 0.1 s; each step reads the current scale, so with ts finished by 0.7 s and step 2 starting
	/// near 0.9 s, the scale goes from 1.3 to 1.8 and back to 1.3.
	/// </summary>
	private void EfeectStep2 (UITweener tween)
	{
		TweenScale grow = tween.gameObject.AddComponent<TweenScale> ();
		grow.from = tween.transform.localScale;
		grow.to = tween.transform.localScale + new Vector3 (0.5f, 0.5f, 0f);
		grow.duration = 0.2f;
		grow.onFinished = this.EfeectStep3;
	}

	private void EfeectStep3 (UITweener tween)
	{
		TweenScale shrink = tween.gameObject.AddComponent<TweenScale> ();
		shrink.from = tween.transform.localScale;
		shrink.to = tween.transform.localScale - new Vector3 (0.5f, 0.5f, 0f);
		shrink.duration = 0.1f;
		shrink.onFinished = this.EfeectStep4;
	}

	private void EfeectStep4 (UITweener tween)
	{
      
		// The counts are refreshed only at the end of the effect, and then the holder and its icon
		// copy are destroyed.
		UpdateRewardCount ();
		if (tween.gameObject != null)
			Destroy (tween.gameObject);
        
	}
	/// <summary>
	/// Redraws one item from its data: name, description taken from recievepath, goal number, then
	/// either progress for an incomplete entry or claim state for a complete one.
	/// </summary>
	private void UpdateSuccessTextInfo (GameObject obj, Achievement_Detail pdata)
	{
		int count = 0;
		//刷新成就名字
		string picpath = "info/picname";
		Transform tran_name = obj.transform.Find (picpath);
		if (tran_name != null) {
			UILabel name = tran_name.GetComponent<UILabel> ();
			if (name != null)
				name.text = pdata.name;
		}
		//刷新成就描述
		picpath = "info/name";
		Transform tran_describe = obj.transform.Find (picpath);
		if (tran_describe != null) {
			UILabel describe = tran_describe.GetComponent<UILabel> ();
			if (describe != null) {
                describe.text = pdata.recievepath;
			}
		}
		//刷新成就任务目标
		picpath = "info/goodsinfo";
		Transform tran_objecttarget = obj.transform.Find (picpath);
		if (tran_objecttarget != null) {
			UILabel target = tran_objecttarget.GetComponent<UILabel> ();
			if (target != null) {
				target.text = pdata.objectnum.ToString ();
            }
		}
		
		//刷新成就是否完成
		if (!pdata.flag_complete) {
			SetGameobjectActiveState (obj.transform, "info/progress_bar", true);
			SetGameobjectActiveState (obj.transform, "info/button_reward", false);
			//刷新进度条文字
			picpath = "info/progress_bar/proportion";
			Transform tran_proportion = obj.transform.Find (picpath);
			if (tran_proportion != null) {
				UILabel proportion = tran_proportion.GetComponent<UILabel> ();
				if (proportion != null) {
					// Progress is capped at total_point and truncated to a whole percent: 1 of 4
					// gives 25%, 6 of 4 is capped to 4 and gives 100%, and 2 of 3 gives 66%.
					count = pdata.current_point;
					if (pdata.current_point >= pdata.total_point) {
						count = pdata.total_point;
					}
					int conunthalf = (int)(((float)count / (float)pdata.total_point) * 100);
					proportion.text = conunthalf + "%";
				}
			}
			//刷新进度条
			picpath = "info/progress_bar";
			Transform tran_bar = obj.transform.Find (picpath);
			if (tran_bar != null) {
				UISlider bar = tran_bar.GetComponent<UISlider> ();
				if (bar != null) {
					// The slider uses the same capped count as a fraction of total_point.
					float value = ((float)count / (float)pdata.total_point);
					bar.sliderValue = value;
				}
			}
		} else {
			SetGameobjectActiveState (obj.transform, "info/progress_bar", false);
			SetGameobjectActiveState (obj.transform, "info/button_reward", true);
			// Claimed entries keep only the localized State label; unclaimed ones show the claim
			// button, gold icon and goal, with State hidden.
			if (pdata.flag_reward) {
				SetGameobjectActiveState (obj.transform, "info/button_reward", false);
				SetGameobjectActiveState (obj.transform, "info/goldicon", false);
				SetGameobjectActiveState (obj.transform, "info/goodsinfo", false);
				SetGameobjectActiveState (obj.transform, "info/State", true);
				Helper.ChangeLabeText (obj.transform, "info/State",Localization.Localize("Achievement_Btn 3"));
			} else {
				SetGameobjectActiveState (obj.transform, "info/button_reward", true);
				SetGameobjectActiveState (obj.transform, "info/goldicon", true);
				SetGameobjectActiveState (obj.transform, "info/goodsinfo", true);
				SetGameobjectActiveState (obj.transform, "info/State", false);
			}
		}
	}

	/// <summary>
	/// Every branch sets the background sprite to m_icon_normal_background.
	/// </summary>
	void UpdateSuccessBackground (GameObject obj, bool flag_reward, bool flag_complete)
	{
		string titilepic = "info/background/backicon";
		UISprite sp = obj.transform.Find (titilepic).GetComponent<UISprite> ();
		if (flag_complete) {
			if (flag_reward)
				sp.spriteName = m_icon_normal_background;
			else
				sp.spriteName = m_icon_normal_background;
		} else {
			sp.spriteName = m_icon_normal_background;
		}
	}

	/// <summary>
	/// Complete items get sprite "3" on the reward child and ChangeSpriteColor with false on both
	/// paths; incomplete items get "3-1" and true. MakePixelPerfect resizes the sprite to its new
	/// image.
	/// </summary>
	void UpdateSuccessRewardIcon (GameObject obj, bool flag_complete)
	{
		Transform tran = obj.transform.Find (rewardpath);
		UISprite icon = null;
		if (tran != null)
			icon = tran.GetComponent<UISprite> ();
        
		if (flag_complete) {
			if (icon != null) {
				icon.spriteName = "3";
				icon.MakePixelPerfect ();
			}
			FallenTitan.FTFunctionClass.ChangeSpriteColor (obj.transform, temppath, false);
			FallenTitan.FTFunctionClass.ChangeSpriteColor (obj.transform, rewardpath, false);
		} else {
			if (icon != null) {
				icon.spriteName = "3-1";
				icon.MakePixelPerfect ();
			}
		
			FallenTitan.FTFunctionClass.ChangeSpriteColor (obj.transform, temppath, true);
			FallenTitan.FTFunctionClass.ChangeSpriteColor (obj.transform, rewardpath, true);
		}
	
	}

	void OnRewardButtonClick (GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// The button sits two levels below its item (item/info/button_reward), so parent.parent is
		// the item, and Substring(4) strips "item" from its name: item305 gives 305. int.Parse
		// throws if the rest is not a number.
		GameObject parent_success_item = obj.transform.parent.parent.gameObject;
		int success_id = int.Parse (parent_success_item.name.Substring (4));
		model.notifyfunction ("RequestAchievementTempoInfor", success_id);
		// The item's checkbox is checked right away, without waiting for the request to return.
		ChangeItemBackground (obj.transform.parent.parent.gameObject);
	}

	void OnViewButtonClick (GameObject btnview)
	{
		
	}

	/// <summary>
	/// Checks the item's UICheckbox if it has one; other objects are left as they are.
	/// </summary>
	private void ChangeItemBackground (GameObject obj)
	{
		UICheckbox currentbox = obj.GetComponent<UICheckbox>();
		if (currentbox != null) {
			currentbox.isChecked = true;
		}
	}
	/// <summary>
	/// Returns false and changes nothing when the parent or the path is missing.
	/// </summary>
	private bool SetGameobjectActiveState (Transform parent, string path, bool active)
	{
		if (parent != null) {
			Transform find_tran = parent.Find (path);
			if (find_tran != null) {
				find_tran.gameObject.SetActive (active);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true only when a UILabel was found at the path and its text was set.
	/// </summary>
	private bool FindTextAndIputContent (Transform parent, string path, string content)
	{
		if (parent != null) {
			Transform find_tran = parent.Find (path);
			if (find_tran != null) {
				UILabel label = find_tran.GetComponent<UILabel> ();
				if (label != null) {
					label.text = content;
					return true;
				}
			}           
		}
		return false;
	}

	/// <summary>
	/// Each tab badge shows that type's finished count and is hidden at zero. Type 3 goes to the
	/// Achieve_pve badge and type 4 to Achieve_pvp, the same mapping SetCheckboxStateByType uses.
	/// </summary>
	private void UpdateRewardCount ()
	{
		int levelcount = AchievementManager.GetInstance ().GetFinishAchieveByType (1);
		int normalcount = AchievementManager.GetInstance ().GetFinishAchieveByType (2);
		int fightcount = AchievementManager.GetInstance ().GetFinishAchieveByType (3);
		int dangercount = AchievementManager.GetInstance ().GetFinishAchieveByType (4);
		
		if (levelcount == 0) {
			SetGameobjectActiveState (transform, "Anchor/Achieve_Level/showcount", false);
		} else {
			FindTextAndIputContent (transform, "Anchor/Achieve_Level/showcount/count", levelcount.ToString ());
			SetGameobjectActiveState (transform, "Anchor/Achieve_Level/showcount", true);
		}
		
		if (normalcount == 0) {
			SetGameobjectActiveState (transform, "Anchor/Achieve_normal/showcount", false);
		} else {
			FindTextAndIputContent (transform, "Anchor/Achieve_normal/showcount/count", normalcount.ToString ());
			SetGameobjectActiveState (transform, "Anchor/Achieve_normal/showcount", true);
		}
		
		if (fightcount == 0) {
			SetGameobjectActiveState (transform, "Anchor/Achieve_pve/showcount", false);
		} else {
			FindTextAndIputContent (transform, "Anchor/Achieve_pve/showcount/count", fightcount.ToString ());
			SetGameobjectActiveState (transform, "Anchor/Achieve_pve/showcount", true);
		}
		if (dangercount == 0) {
			SetGameobjectActiveState (transform, "Anchor/Achieve_pvp/showcount", false);
		} else {
			FindTextAndIputContent (transform, "Anchor/Achieve_pvp/showcount/count", dangercount.ToString ());
			SetGameobjectActiveState (transform, "Anchor/Achieve_pvp/showcount", true);
		}
		//更新成就进度条
		float temp = AchievementManager.GetInstance ().GetRecieveBindDiamondProgress ();
		Transform bar = transform.Find ("Anchor/Progress Bar");
		if (bar != null) {
			UISlider slider = bar.GetComponent<UISlider> ();
			if (slider != null) {
				slider.sliderValue = temp;
			}
		}
		//更新成就钻石个数
		Helper.ChangeLabeText (transform, "Anchor/Progress Bar/progressvalue", AchievementManager.GetInstance ().GetRecieveBindDiamondCount ());
	}

	//一键领取成就点击回调
	void Btn_rewardAllOnClicked ()
	{
	}

	void RewardAchievementTips ()
	{
		
	}

	void SetCheckboxStateByType (int type)
	{
		string path = string.Empty;
		// Types outside 1 to 4 match no case and leave path empty.
		switch (type) {
		case 1:
			path = "Anchor/Achieve_Level";
			break;
		case 2:
			path = "Anchor/Achieve_normal";
			break;
		case 3:
			path = "Anchor/Achieve_pve";
			break;
		case 4:
			path = "Anchor/Achieve_pvp";
			break;
		}
		Transform tran_checkbox = transform.Find (path);
		if (tran_checkbox != null) {
			UICheckbox checkbox = tran_checkbox.GetComponent<UICheckbox>();
			if (checkbox != null) {
				checkbox.isChecked = true;
			}
		}
	}



	/// <summary>
	/// Tab handlers are ignored during a build; otherwise they play the click sound and, if the tab
	/// changes, set m_currentlayer, clear the tracked items and rebuild. Reselecting the open tab
	/// only plays the sound.
	/// </summary>
	void Checkbox_NormalAchieve ()
	{
		
		if (!IsLoading) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			if (m_currentlayer == (int)AchieveType.BASE_TYE)
				return;
			m_currentlayer = (int)AchieveType.BASE_TYE;
			ClearItems ();
			StartCoroutine (DisplayAllAchievementInfo ());
		}
	}

	void Checbox_LevelAchieve ()
	{
		if (!IsLoading) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			if (m_currentlayer == (int)AchieveType.TIER_TYPE)
				return;
			m_currentlayer = (int)AchieveType.TIER_TYPE;
			ClearItems ();
			StartCoroutine (DisplayAllAchievementInfo ());
		}
	}

	/// <summary>
	/// Go by the type each handler sets: Checkbox_PVPAchieve selects PVE_TYPE and
	/// Checkbox_PVEAchieve selects PVP_TYPE, and the item paths and badges follow that type number.
	/// </summary>
	void Checkbox_PVPAchieve ()
	{
		if (!IsLoading) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			if (m_currentlayer == (int)AchieveType.PVE_TYPE)
				return;
			m_currentlayer = (int)AchieveType.PVE_TYPE;
			ClearItems ();
			StartCoroutine (DisplayAllAchievementInfo ());
		}
	}

	void Checkbox_PVEAchieve ()
	{
		if (!IsLoading) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			if (m_currentlayer == (int)AchieveType.PVP_TYPE)
				return;
			m_currentlayer = (int)AchieveType.PVP_TYPE;
			ClearItems ();
			StartCoroutine (DisplayAllAchievementInfo ());
		}
	}

	void ClearItems ()
	{
		// Each tracked object is destroyed immediately, and the list is emptied afterwards.
		for (int i = 0; i < m_manager_item.Count; i++) {
            DestroyImmediate (m_manager_item[i]);
		}
		m_manager_item.Clear ();
	}

	void closewindow ()
	{
		// The window root that is closed is two levels above this object.
		GTWindowManager.closeWindow (transform.parent.parent.gameObject);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
	}

	/// <summary>
	/// Undoes Start's registration and stops the loading indicator, which a build cut off by
	/// destruction would otherwise leave showing. It then sends the guidance and recharge-close
	/// notifications.
	/// </summary>
	void OnDestroy ()
	{
		if (null != model) {
			model.UngisterViewObject (this.gameObject);
		}
		Wait.stopWait ("getachievement");
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT);
		ClientEvent.singleton().sendEvent(EventId.RechargeClose, null);
	}

	private void ChooseAchievementOnclicked (GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void Btn_helpOnclicked ()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
}
