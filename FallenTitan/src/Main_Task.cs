/*
 * Drives one entry of the quick task list: setters fill its category, title and target labels, and
 * a click either pathfinds toward the task or opens the task window. SetTaskTitle stores an x
 * offset that SetTaskCategory then reads, so the title must be set first for the category to be
 * placed beside it. OnClick reports the click to the task model. For accepted tasks it lets
 * HandHasAcceptTask handle guide-driven cases itself, which open a system, request a PVE battle or
 * jump to a second view. Only when that returns true does it fall back to player pathfinding.
 */
using UnityEngine;

using FallenTitan;
using ZalveFen;
using System;
using PBMessage;

public class Main_Task : MonoBehaviour {

    public GMTask task;
    public TaskQuickUI main_listen;
    private UISprite effectSprite;
    private BaseModel fb_model;
	private float offsetX;
	/// <summary>
	/// When true, a click pathfinds or runs the task's guide. When false, it opens the task window
	/// with this task selected.
	/// </summary>
	private bool findPath = true;

	public bool FindPath{
		get{
			return findPath;
		}
		set{
			findPath = value;
		}
	}

    public GMTask GetGMTask() {
        return task;
    }

    public void SetGMTask(GMTask task) {
        this.task = task;
    }

    /// <summary>
    /// Moves the label to offsetX as computed by SetTaskCategory's partner SetTaskTitle. Before any
    /// title is set, offsetX is 0, so the label goes to x 0.
    /// </summary>
    public void SetTaskCategory(string spriteName) {
        Transform t = transform.Find("Sprite");
        if (t != null) {
			Vector3 pos = t.localPosition;
			pos.x = offsetX;
			t.localPosition = pos;
			GameObject go = t.gameObject;
			go.SetActive(false);
			UILabel label = go.GetComponent<UILabel>();
			if(label != null)
				label.text = spriteName;
			go.SetActive(true);
        }
    }

    public void SetTaskTitle(string title) {
        Transform t = transform.Find("name");
        if (t != null) {
			GameObject go = t.gameObject;
			go.SetActive(false);
			UILabel label = t.GetComponent<UILabel>();
			if (label != null) {
				label.text = title;
			}
			go.SetActive(true);
			// The title's x, minus the title label's computed width, minus 5. For example, a title
			// at 100 with width 60 gives 35.
			offsetX = t.localPosition.x - Utility.ComputeLabelSize(label).x - 5f;
		}
    }

    /// <summary>
    /// Long targets keep only their tail, which costs at most 22 width units, with "..." in front.
    /// Null or empty text leaves the label unchanged.
    /// </summary>
    public void SetTaskTarget(string detailContent) {
        if (string.IsNullOrEmpty(detailContent))
            return;
        
		// Over 11 characters triggers the width scan. ASCII counts 1 and other characters count 2,
		// so 11 characters can already fill 22 units.
		if (detailContent.Length > 11) {
			int length = 0;

			int i;
			for (i = detailContent.Length - 1; i>= 0; --i) {
				char c = detailContent[i];

				// A ']' jumps i to the '[' before it, and the loop's --i then steps past that '['.
				// Markup tags in the tail therefore add no width.
				if(c == ']') {
					string str = detailContent.Substring(0, i);
					int index = str.LastIndexOf('[');
					i = index;
					continue;
				}

				int ascciiCode = (int)c;
				if(ascciiCode >= 0 && ascciiCode <= 127)
					length++;
				else
					length += 2;

				// Exactly 22 units: the current character is kept as the first one of the tail.
				if(length == 22)
					break;

				// Over 22 happens when a 2-unit character lands at 21. Stepping forward drops that
				// character.
				if(length > 22) {
					i++;
					break;
				}
			}

			// i stays above 0 only when the budget ran out before the start of the text. Otherwise
			// the loop passed index 0 and the text stays whole. Example: 30 ASCII characters with
			// no tags stop at i = 8, leaving the last 22 characters after "...".
			if(i > 0) {
				string colorHead = detailContent.Substring(0, i);
				int lastestIndex = colorHead.LastIndexOf('[');
				// Takes the 8 characters from the last '[' in the dropped part, so a colour tag
				// opened there is put back before the "...".
				colorHead = lastestIndex >= 0 ? colorHead.Substring(lastestIndex, 8) : "";
				detailContent = detailContent.Substring(i).Insert(0, "...");
				detailContent = detailContent.Insert(0, colorHead);
			}
		}

		Transform t = transform.Find("detail");
		if (t != null) {
			GameObject go = t.gameObject;
			go.SetActive(false);
			UILabel label = t.GetComponent<UILabel>();
			if (label != null) {
				label.text = detailContent;
			}
			go.SetActive(true);
		}
	}

	/// <summary>
	/// NGUI press callback. It finds the effect sprite once, caches it, then swaps its sprite name
	/// for pressed and released.
	/// </summary>
	void OnPress(bool pressed) {
		if (effectSprite == null) {
			Transform t = transform.Find("Sprite (effect)");
			if (t == null)
				return;
			effectSprite = t.GetComponent<UISprite>();
			if (effectSprite == null)
				return;
		}

		if (pressed) {
			effectSprite.spriteName = "task_title_bk";
		} else {
			effectSprite.spriteName = "1_0024_-----240-----";
		}
	}

	private void PlayAudio(bool isOpen)
	{
		if(isOpen)
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}
		else
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}

    /// <summary>
    /// The open-window sound plays even when no task is set.
    /// </summary>
    void OnClick() {
		PlayAudio(true);
        if (task == null)
            return;

        TaskModel taskModel = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);

        if (taskModel != null)
            taskModel.SendTaskGuideLogMsg(task.m_TaskID,task.m_State);

        if (findPath) {
			// While the guidance manager's is_star is set, a task click sets its step to 1 and
			// hides the quick panel's guide.
			if (NewGuidanceManage.GetInterface().is_star) {
				NewGuidanceManage.GetInterface().task_step = 1;
                if (main_listen != null)
                {
                    main_listen.DisplayGuide(null, false);
                }
			}

			// Unaccepted tasks open the task window and stop. Accepted tasks pathfind only when
			// HandHasAcceptTask returns true. Every other state pathfinds directly.
			switch ((Task_State)task.m_State) {
			case Task_State.No_Accept:
				TaskModel newTaskModel = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
				if(newTaskModel != null) {
					newTaskModel.secondSystem = newTaskModel.getShowTaskNow();
					newTaskModel.OpenTaskWindow();
				}
				return;
			case Task_State.Has_Accepted:
				if(!HandHasAcceptTask())
					return;
				break;
			}

            FTPlayerLocal.Instance().FindPathQuest(task); //寻路
		} else {
            GTScene gtScene = GTSceneManager.GetManager().GetCurrentScene();
            // Opens the task window as a sub-window. OpenDetailTask runs as its callback to select
            // this task.
            GTWindowManager.OpenWindow(gtScene, "ui/scene_task/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTask), OpenDetailTask);
		}
    }
	/// <summary>
	/// Returns true when the caller should pathfind, and false when the guide was handled here.
	/// Guide type 0, types that Utility.IsFbByGuide accepts, and any type outside the switch all
	/// pathfind.
	/// </summary>
	bool HandHasAcceptTask()
	{
		GuideEnum guideType = (GuideEnum)task.m_guidetype;
		if ((int)guideType == 0 || Utility.IsFbByGuide(guideType))
			return true;

		switch (guideType) {
		case GuideEnum.openSystem:
			int guideId = task.m_guideid;
			// A guideId of 0 or below does nothing and still returns false, so no pathfinding
			// happens.
			if(guideId > 0) {
				//特殊处理以下功能的打开方式
				if(guideId == 19 || guideId == 7 || guideId == 52)//精炼 恶魔结晶和字冠
				{
					UIMain.getInstance().notifyButtonClick((SYSTEM_UNLOCK_LIST)guideId);//这些功能要特殊处理一下
					return false;
				}
				else if(guideId == 82 || guideId == 71)//打开精炼或者字冠
				{
					ForgeModel forgeModel = (ForgeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Forge);
					forgeModel.currentSys = (SYSTEM_UNLOCK_LIST)guideId;
					// Stores the chosen system on the forge model, then sends the hall guide for
					// id 27 instead.
					guideId = 27;
				}
				SendEventToMain(guideId);
			}
			return false;
		case GuideEnum.enterFbScene:
			// Builds a PVE request for the scene in m_guideid, with chapter 7 and difficulty 0
			// fixed. It sends the request through the ChooseFB model, which is fetched once and
			// cached in fb_model.
			GM_BattlePVE_Request pvePara = new GM_BattlePVE_Request();
			pvePara.chapterid = 7;
			pvePara.hardlevel = 0;
			pvePara.PVESceneID = task.m_guideid;
			pvePara.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
			if (fb_model == null)
			{
				fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
			}
            if (fb_model != null)
            {
                fb_model.notifyfunction("RequestBattlePVE", (System.Object)pvePara);
            }
			return false;
		case GuideEnum.openSecondView:
			OpenSecondView(task.m_guideid);
			return false;
        }

		return true;
	}

	/// <summary>
	/// Jumps only when the id is a defined SecondSystem member. An ArgumentException is logged, not
	/// rethrown.
	/// </summary>
	void OpenSecondView(int guideId)
	{
		try
		{
			SecondSystem secondSys = (SecondSystem)guideId;
			if(Enum.IsDefined(typeof(SecondSystem),secondSys))
			SecondUI.getInstance().NotifyJump((SecondSystem)guideId);
		}
		catch(ArgumentException exeption)
		{
			Helper.LogError(exeption.Message);
		}
	}

	bool IsUnLock(SYSTEM_UNLOCK_LIST dir)
	{
		try
		{
			if(Enum.IsDefined(typeof(SYSTEM_UNLOCK_LIST),dir))
			return Guide_Model.SystemIsUnlock(dir, true);
		}
		catch(ArgumentException exeption)
		{
			Helper.LogError(exeption.Message);
		}
		return false;
	}

    /// <summary>
    /// Does nothing when no unlock system matches the id. Otherwise it hides all guides before
    /// flagging the system and showing the hall guide for that id.
    /// </summary>
    private void SendEventToMain(int guideId) {
        UnLockSystem system = Guide_Model.m_unLock.GetNowTypeSystem(guideId);
        if (system != null)
        {
            ClientEvent.singleton().sendEvent(EventId.HiddenAllGuide, null);
            system.is_guide = true;
            ClientEvent.singleton().sendEvent(EventId.DisplayHallGuide, new UnlockSystemType(guideId));
        }
    }

    /// <summary>
    /// Finds the TaskManageEnvent among the new window's children and selects this task by its GM
    /// id.
    /// </summary>
    void OpenDetailTask(GTWindow ui) {
        TaskManageEnvent detailEnvet = ui.transform.GetComponentInChildren<TaskManageEnvent>();
        detailEnvet.SelectTaskByGMID(task.m_GMID);
    }
}
