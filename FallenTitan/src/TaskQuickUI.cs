/*
 * Keeps a short list of grow-up tasks on the main screen and drives the beginner guide arrow on
 * it. Start finds the hide button, the list tween, the row panel and its template row. It then
 * registers this object with the task model under the names of its two receiver methods and asks
 * the model to send data. ReceiveUpdateData rebuilds the rows on each update, reusing rows named
 * 1, 2, 3 and so on and cloning missing ones; CloneTask fills each row and reruns StarNewGuide.
 * The bGuide flag keeps the arrow from being shown again until DisplayGuide gets no task or a
 * main-UI function opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

public class TaskQuickUI : MonoBehaviour
{
    /// <summary>
    /// Copied into every row's FindPath, and required for the beginner guide.
    /// </summary>
    private bool is_City = true;
    private bool bShowing = true;
    private bool is_showEffce = false;
    private Transform btnHideOrShow;
    private TweenPosition tweenTaskUI;
    private Transform taskPanel;
    private Transform cloneTask;
    /// <summary>
    /// True while the guide arrow is shown; it blocks repeat calls to ShowMainUIGuide until
    /// cleared.
    /// </summary>
    private bool bGuide;

    /// <summary>
    /// Reused between updates; collects accepted and not-yet-accepted grow-up tasks so they are
    /// listed after the completed ones.
    /// </summary>
    private List<GMTask> unFinishList;
    void Start()
    {
        ClientEvent.singleton().registerEvent(EventId.FunUIOpenedInMailHall, FunUIOpened);
        Transform tran = transform.Find("btnOP");
        if (tran != null)
        {
            btnHideOrShow = tran;
        }
        tran = transform.Find("taskList");
        if (tran != null)
        {
            tweenTaskUI = tran.GetComponent<TweenPosition>();
        }
        taskPanel = transform.Find("taskList/taskPanel/allTask");
        if (taskPanel != null)
        {
            cloneTask = taskPanel.Find("task");
        }
        // Runs after the lookups, since the data callback returns at once without taskPanel.
        DisplayReceiveTask();
    }

    void DisplayReceiveTask()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
        if (model != null)
        {
            model.RegisterViewObject("ReceiveUpdateData", gameObject);
            model.RegisterViewObject("ReceiveCommitTaskResoult", gameObject);
            model.notifyfunction("SendUpdateData", null);
        }
    }

    void ReceiveUpdateData(TaskData task)
    {
        if (taskPanel == null)
            return;
        if (!taskPanel.gameObject.activeSelf)
        {
            taskPanel.gameObject.SetActive(true);
        }
        int taskCount = 0;
        float y = 0;
        List<GMTask> everyTypeTask = task.m_all_task;
        LocalConifg.getInstance().open("game.db");

        if (unFinishList == null)
        {
            unFinishList = new List<GMTask>();
        }
        else {
            unFinishList.Clear();
        }

        // Counts completed tasks of other categories; they get no row but switch on the task
        // button's icon.
        int rewardNum = 0;
        if (everyTypeTask != null && everyTypeTask.Count > 0)
        {
            for (int i = 0; i < everyTypeTask.Count; i++)
            {
                GMTask gmTask = everyTypeTask[i];
                if (gmTask.m_Category != Convert.ToUInt32(Task_Class.TaskType_GrowUp))
                {
                    if (gmTask.m_State == Convert.ToUInt32(Task_State.Accomplished))
                        rewardNum++;
                    continue;
                }
				// Completed grow-up tasks get rows at once, and the rest wait in unFinishList. For
				// tasks [A accepted, B completed, C not accepted] the rows are 1 = B, 2 = A, 3 =
				// C.
				switch ((Task_State)gmTask.m_State)
                {
                    case Task_State.Accomplished://completed
                        taskCount++;
                        CloneTask(task, gmTask, ref y, taskCount);
                        break;
                    case Task_State.Has_Accepted://on the way
                        unFinishList.Add(gmTask);
                        break;
                    case Task_State.No_Accept://can receive
                        unFinishList.Add(gmTask);
                        break;
                }
            }
        }

        if (unFinishList != null && unFinishList.Count > 0) {
            for (int i = 0; i < unFinishList.Count; i++)
            {
                taskCount++;
                CloneTask(task, unFinishList[i],ref y, taskCount);
            }
        }

        Transform icon = transform.Find("task_btn/icon");
        if (icon != null) {
            icon.gameObject.SetActive(rewardNum > 0);
        }

        // Rows are named 1..n and two children of the panel are not rows, so childCount - 2 is the
        // name of the last row. With 5 old rows and 3 new tasks, rows 5 and then 4 are removed.
        // The loop stops if that name is missing.
        while (taskPanel.childCount - 2 > taskCount)
        {
            Transform cloneChild = taskPanel.Find(((taskPanel.childCount - 2)).ToString());
            if (cloneChild != null)
            {
                // Detached first because Destroy is deferred to the end of the frame, and the loop
                // condition needs childCount to drop now.
                cloneChild.parent = null;
                Destroy(cloneChild.gameObject);
            }
            else
            {
                break;
            }
        }
    }

    void CloneTask(TaskData taskData, GMTask gmTask, ref float y, int taskCount)
    {
        if (taskData == null || gmTask == null)
        {
            return;
        }
        // An active row with this index is reused in place. A missing or inactive one is replaced
        // by a new clone of the template, placed at the current y.
        Transform t = taskPanel.Find(taskCount.ToString());
        if (t == null || !t.gameObject.activeSelf)
        {
            t = MathOperation.Clone(cloneTask, taskCount.ToString()).transform;
            t.localPosition = y * Vector3.up;
        }

        // y falls by 77 for every row, reused or not, so row n sits at -77 * (n - 1).
        y -= 77;
        string classTypeName = string.Empty;
		
		string s_title = null;
		string s_target = null;
		
		switch ((Task_State)gmTask.m_State)
		{
			case Task_State.Accomplished:
		    s_title = "[1EFF00]";//绿色
			s_target = "[FFFFFF]";
			break;
		    case Task_State.Has_Accepted:
			s_title = "[FFDF72]";//金色
			s_target = "[FFFFFF]";
			break;
		    case Task_State.No_Accept:
			s_title = "[FF0000]";//红色
			s_target = "[FF0000]";
			break;
		}
        // Wraps the category name in brackets, so a name X becomes [X].
        classTypeName = "[]".Insert(1, TaskData.GetTaskClassNameByType(gmTask.m_Category));
		
		s_title = gmTask.m_Name.Insert(0, s_title);
        s_target = taskData.GetTaskConditionById(gmTask, s_target, "[1EFF00]");
        // Condition lines are joined with commas so the target fits on one line.
        s_target = MathOperation.ReplaceStr(s_target, "\n", ", ");
        Main_Task mt = t.GetComponent<Main_Task>();
        if (mt == null)
            mt = t.gameObject.AddComponent<Main_Task>();
		mt.SetTaskTitle(s_title);
        mt.SetTaskCategory(classTypeName);
        mt.SetTaskTarget(s_target);
        mt.main_listen = this;
        mt.FindPath = is_City;
        mt.SetGMTask(gmTask);
		// Runs once per row, so the guide scan sees each row as soon as it is filled.
		StarNewGuide();
    }

    void setTaskState(bool is_)
    {

    }

    void ReceiveCommitTaskResoult(uint result)
    {
        // Only a zero result plays the completion effect.
        if (result == 0)
        {
            StartCoroutine(waitSec());
        }
    }

    IEnumerator waitSec()
    {
        if (is_showEffce)
        {
            // Waits three seconds while is_showEffce is set; destroyEnd clears the flag when the
            // effect's destroyEffect calls back.
            yield return new WaitForSeconds(3);
        }
		
		StartCoroutine(loadEffect("renwu_wenzi/renwu_wenzi"));
    }

	public void StarNewGuide ()
	{
		NewGuidanceManage TutorialInterface; 
		TutorialInterface = NewGuidanceManage.GetInterface ();
		// Guidance runs only in the city and below level 10.
		if(is_City && FallenTitan.FTPlayerLocal.roleInfo.m_Level < 10)
		{
			
			Main_Task[] taskNpc = taskPanel.GetComponentsInChildren<Main_Task> ();
			foreach(Main_Task task in taskNpc)
			{
				// A completed grow-up row gets the NPC guide type and an accepted one a type from
				// its kind. Each match overwrites the guide fields and calls DisplayGuide, but
				// bGuide lets only the first match place the arrow.
				if(task.task.m_Category == Convert.ToUInt32(Task_Class.TaskType_GrowUp) && task.task.m_State == Convert.ToUInt32(Task_State.Accomplished))
				{
					TutorialInterface.is_star = true;
					TutorialInterface.task_step = 0;
					TutorialInterface.type = GuideType.TaskNpc;
					DisplayGuide (task, true);
				}else if(task.task.m_Category == Convert.ToUInt32(Task_Class.TaskType_GrowUp) && task.task.m_State == Convert.ToUInt32(Task_State.Has_Accepted))
				{
					TutorialInterface.is_star = true;
					TutorialInterface.task_step = 0;
					TutorialInterface.type = GetGuideType (Convert.ToInt32(task.task.m_Kind));
					DisplayGuide (task, true);	
				}
			}
		}
	}

    public void DisplayGuide(Main_Task curTask, bool bShow)
    {
        // A row that holds a task gets the arrow 275 units to its left, once. With no row or no
        // task, the arrow is closed and the flag reset.
        if (curTask != null && curTask.task != null)
        {
            if (!bGuide)
            {
                bGuide = true;
                Vector3 offset = 275 * Vector3.left;
                GuideManage.GetInterface().ShowMainUIGuide(NewGuidelines.NG_MAX, curTask.transform, offset);
            }
        }
        else
        {
            bGuide = false;
            GuideManage.GetInterface().CloseMainUIGuide(NewGuidelines.NG_MAX);
        }
    }

    /// <summary>
    /// Kinds 1, 4 and 8 and any unlisted kind give TaskNpc; 2, 3, 5, 6 and 7 give TaskFight; 9
    /// gives TaskShop.
    /// </summary>
    GuideType GetGuideType(int type)
    {
        switch (type)
        {
            case 1:
                return GuideType.TaskNpc;
            case 4:
                return GuideType.TaskNpc;
            case 8:
                return GuideType.TaskNpc;
            case 2:
                return GuideType.TaskFight;
            case 3:
                return GuideType.TaskFight;
            case 5:
                return GuideType.TaskFight;
            case 6:
                return GuideType.TaskFight;
            case 7:
                return GuideType.TaskFight;
            case 9:
                return GuideType.TaskShop;
        }
        return GuideType.TaskNpc;
    }

    IEnumerator loadEffect(string name)
    {
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        // The load runs on the scene manager's coroutine host and fills holder. A null obj means
        // nothing was loaded, and the coroutine ends.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject("effect/SceneEff/effect/3d/" + name + ".prefab", holder, gameObject));
        if (holder.obj == null)
            yield break;
        else
        {
            holder.obj.SetActive(true);
            // Placed 180 units up, then moved onto the UI_EFFECT layer, root included, by
            // LoopChild.
            holder.obj.transform.localPosition = new Vector3(0, 180, 0);
            holder.obj.name = name;//task finished effect
            destroyEffect des = holder.obj.GetComponent<destroyEffect>();
            if (des == null)
            {
                des = holder.obj.AddComponent<destroyEffect>();
            }
            des.destroyEnd = destroyEnd;
            LoopChild(holder.obj);
            yield break;
        }
    }

    void destroyEnd()
    {
        this.is_showEffce = false;
    }

    void LoopChild(GameObject obj)
    {
        Transform[] transObjects = obj.transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transObjects.Length; ++i)
        {
            transObjects[i].gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
        }
        return;
    }

    public void HiddenTopMenu(bool is_)
    {


    }

    public void HiddenTaskBorder(bool is_)
    {
    }

    public void HiddenMiniMap(bool is_)
    {

    }

    public void HiddenChat(bool is_)
    {

    }

    void ClickHideOrShow()
    {
        // Each click flips the state and applies it to both the button and the list.
        bShowing = !bShowing;
        ShowBtnAndTaskUI();
    }

    void ShowBtnAndTaskUI()
    {
        if (btnHideOrShow)
        {
            if (bShowing)
            {
                    btnHideOrShow.localEulerAngles = new Vector3(0, 0, 0);
            }
            else {
                    btnHideOrShow.localEulerAngles = new Vector3(0, 180, 0);
            }
        }
        if (tweenTaskUI != null)
        {
            // Plays the tween forward when hiding and backward when showing; the button is turned
            // 180 degrees around Y while hidden.
            tweenTaskUI.Play(!bShowing);
        }
    }

    void FunUIOpened(EventId id, EventBase eve)
    {
        // Opening a main-UI function closes the guide arrow and clears bGuide, so a later task
        // update can show it again.
        if (bGuide)
        {
            bGuide = false;
            GuideManage.GetInterface().CloseMainUIGuide(NewGuidelines.NG_MAX);
        }
    }
}
