/*
 * Sets up the main scene's UI root. Start chooses the fight prefab when a battle singleton exists
 * and the city prefab otherwise, loads it asynchronously under the "Camera" child, and loads the
 * task panel only in the city. It also hooks the durability display, triggers a one-time load of
 * the UI conflict table and registers with the chat model for GM notices. ChangeUiState either
 * hands this object to the battle or runs the notice and unlocked-dungeon checks. GM notices are
 * queued into SystemMessage, and a scrolling Marquee label is spawned when none is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using UnityEngine;

public class NewMain_Listen : MonoBehaviour
{
	private Transform parent;

	private GameObject other_obj;

	private BaseModel chatModel;

	private void Start()
	{
		this.parent = base.transform.Find("Camera");
		// Returning here skips all later setup; OnDestroy still runs, but with `chatModel` left
		// null.
		if (this.parent == null)
		{
			Helper.LogError("NewMain_Listen.cs parent is null...");
			return;
		}
		this.other_obj = base.transform.Find("Camera/Fixed/ChatAnchor/other").gameObject;
		if (BattleBase.singleton() == null)
		{
			this.other_obj.SetActive(true);
		}
		else
		{
			this.other_obj.SetActive(false);
		}
		string path = (!(BattleBase.singleton() == null)) ? "ui/scene_main/FightMain.prefab" : "ui/scene_main/CityMain.prefab";
		base.StartCoroutine(this.LoadUI(path));
		if (BattleBase.singleton() == null)
		{
			base.StartCoroutine(this.LoadTaskUI("ui/scene_main/TaskQuick.prefab"));
		}
		NewGuidanceManage.GetInterface().displayDur = new DisplayDurability(EquipDurability);
		this.notifyOneMessage();
		// The marquee flags are reset so the first GM notice in this scene can start a scroll.
		Marquee.lastMoveFinish = true;
		Marquee.MainCamera = null;
		this.chatModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
		if (this.chatModel != null)
		{
			this.chatModel.RegisterViewObject("NoticeUpdateGM_Message", base.gameObject);
		}
	}

	private void OnDestroy()
	{
		NewGuidanceManage.GetInterface().displayDur = null;
		if (this.chatModel != null)
		{
			this.chatModel.UngisterViewObject("NoticeUpdateGM_Message", base.gameObject);
		}
	}

	private IEnumerator LoadUI(string path)
	{
		ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
		yield return base.StartCoroutine(ZalveFen.GTResourceManager.ResourceLoadAsync(holder, path, typeof(GameObject), true, null, null));
		if (holder == null)
		{
			yield break;
		}
		GameObject city_main_obj = UnityEngine.Object.Instantiate(holder.obj) as GameObject;
		if (city_main_obj != null)
		{
			city_main_obj.name = "Panel";
			city_main_obj.transform.parent = this.parent;
			city_main_obj.transform.localScale = Vector3.one;
			city_main_obj.transform.localPosition = Vector3.zero;
		}
		string img_name = string.Empty;
		// Professions come in groups of three: 0/4/5, 1/6/7, 2/8/9 and 3/10/11. Example: id 6
		// gives "profession_2", and an id outside 0–11 leaves the name empty.
		int id = FTPlayerLocal.roleInfo.m_profession;
		if (id == 0 || id == 4 || id == 5)
		{
			img_name = "profession_1";
		}
		else if (id == 1 || id == 6 || id == 7)
		{
			img_name = "profession_2";
		}
		else if (id == 2 || id == 8 || id == 9)
		{
			img_name = "profession_3";
		}
		else if (id == 3 || id == 10 || id == 11)
		{
			img_name = "profession_4";
		}
		FTImageButton player_btn = city_main_obj.transform.Find("LeftTop_AnChor/PlayerHead/head_btn").GetComponent<FTImageButton>();
		if (player_btn != null)
		{
			player_btn.target.spriteName = img_name;
			player_btn.normalSprite = img_name;
			player_btn.pressedSprite = img_name;
		}
		yield break;
	}

	private IEnumerator LoadTaskUI(string path)
	{
		ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
		yield return base.StartCoroutine(ZalveFen.GTResourceManager.ResourceLoadAsync(holder, path, typeof(GameObject), true, null, null));
		if (holder == null)
		{
			yield break;
		}
		GameObject task_quick_obj = UnityEngine.Object.Instantiate(holder.obj) as GameObject;
		if (task_quick_obj != null)
		{
			task_quick_obj.name = "taskQuick";
			task_quick_obj.transform.parent = this.parent;
			task_quick_obj.transform.localScale = Vector3.one;
			task_quick_obj.transform.localPosition = Vector3.zero;
		}
		yield break;
	}

	private void notifyOneMessage()
	{
		// The flag lives on ChannelManage, so the conflict table is loaded only once across
		// scenes. The flag is set as soon as the load starts, so later calls skip it whatever the
		// outcome.
		if (ChannelManage.GetInterface().is_loading_model)
		{
			return;
		}
		base.StartCoroutine(this.loadUiConflict("UiConflict.txt"));
		ChannelManage.GetInterface().is_loading_model = true;
	}

	private IEnumerator loadUiConflict(string name)
	{
		ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
		// The load itself is started on the scene manager's coroutine runner.
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(holder, "text/" + name, typeof(TextAsset)));
		if (holder.obj == null)
		{
			Helper.LogError("failed load text/" + name);
			yield break;
		}
		TextAsset asset = holder.obj as TextAsset;
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		// A null resolver stops XmlDocument from resolving external resources such as DTDs.
		doc.XmlResolver = null;
		doc.LoadXml(asset.text);
		// Every child of the root and every grandchild must be an element with a "name" attribute.
		// Example: a child named A with grandchildren named B and C registers A → [B, C].
		foreach (System.Xml.XmlNode ui in doc.DocumentElement.ChildNodes)
		{
			System.Xml.XmlElement ui_ele = ui as System.Xml.XmlElement;
			string key = ui_ele.GetAttribute("name");
			List<string> str_list = new List<string>();
			foreach (System.Xml.XmlNode conflict in ui_ele.ChildNodes)
			{
				System.Xml.XmlElement conflict_ele = conflict as System.Xml.XmlElement;
				string str = conflict_ele.GetAttribute("name");
				str_list.Add(str);
			}
			UiConflictManage.getInitialize().setUiConflictList(key, str_list);
		}
		yield break;
	}

	public void ChatCententUpdate()
	{
	}

	public void ChangeUiState()
	{
		MainManage.GetInstance().MainUiObj = base.gameObject;
		// The current durability warning places are pushed to the display on every UI state
		// change.
		this.EquipDurability(Equip_Warn_Durablity.getinstance().GetWarningPlace.ToArray());
		if (BattleBase.singleton() != null)
		{
			BattleBase.singleton().onLoadUI(base.gameObject);
		}
		else
		{
			this.RequestNotice();
			this.CheckShowUnlockFB();
		}
	}

	private void RequestNotice()
	{
		// A brand-new character (level 1, exp ≤ 1) sets the counter to 1 and skips the notice; any
		// other character gets the notice only when the counter is 0 or below.
		if (FTPlayerLocal.roleInfo.m_Level == 1 && FTPlayerLocal.roleInfo.m_exp <= 1L)
		{
			SystemSetting.GetInstance().OpenNoticeNum = 1;
			return;
		}
		if (SystemSetting.GetInstance().OpenNoticeNum <= 0)
		{
			SystemSet_Model systemSet_Model = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
			if (systemSet_Model != null)
			{
				systemSet_Model.OpenNotice();
			}
		}
	}

	private void CheckShowUnlockFB()
	{
		List<FBDetail> list = FBManage.getInitialize().GetAllNewUnlockFb();
		// One unlock window opens however many dungeons were newly unlocked.
		if (list.Count > 0)
		{
			GTScene currentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
			ZalveFen.GTWindowManager.OpenWindow(currentScene, "ui/scene_chooseFB/UnlockFb/unlockFB_UI", GTWindow.WindowLayer.SubWindow, typeof(UnlcokFbWindow));
		}
	}

	private void PlayAudio(bool isOpen)
	{
		if (isOpen)
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
		else
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}

	private void ClickOpenDurable()
	{
		this.PlayAudio(true);
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Fix_Equped", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow));
	}

	private void EquipDurability(int[] nums)
	{
	}

	private void NoticeUpdateGM_Message(GM_GetChatInfo info)
	{
		if (info == null)
		{
			return;
		}
		this.NoticeUpdateGM_Message(info.word, info.repeatTimes, info.intervalTime);
	}

	public void NoticeUpdateGM_Message(string text, uint repeatCount, uint intervalTime)
	{
		// repeatCount is unsigned, so this catches only zero.
		if (repeatCount <= 0u)
		{
			return;
		}
		// Example: repeatCount 3 queues one entry with first argument 0 and two with 1.
		SystemMessage.Add(0, text, intervalTime);
		repeatCount -= 1u;
		while (repeatCount > 0u)
		{
			SystemMessage.Add(1, text, intervalTime);
			repeatCount -= 1u;
		}
		// Only one marquee runs at a time: a clone of the top panel's "Label", named "scroll
		// label", gets a Marquee only while the last scroll has finished.
		if (Marquee.lastMoveFinish)
		{
			Marquee.lastMoveFinish = false;
			Transform panel = base.transform.Find("Camera/Fixed/Anchor Top/Panel");
			Transform child = panel.Find("Label");
			MathOperation.Clone(child, "scroll label").AddComponent<Marquee>();
		}
	}
}
