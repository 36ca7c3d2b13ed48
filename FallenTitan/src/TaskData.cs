/*
 * Holds the client's task list from the server and builds grouped views of it for the UI.
 * AllocTask sorts m_all_task with CompareAllTaskByState and refills three dictionaries: one by
 * scene ID, and two by category, split into accepted and not accepted. Callers must rerun
 * AllocTask after the list changes, or the groups stop matching it. Lookups by GMID or task type
 * use List.Find with static predicates that read the static fields m_find_gmid and m_find_typeID,
 * so the key must be set right before each Find. The GetTaskConditionById overloads turn a task's
 * conditions into progress lines, reading names from local tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using PBMessage;

public class TaskData
{
	/// <summary>
	/// TaskModel sets this to the command of the last task packet it received, before handling that
	/// packet.
	/// </summary>
	public int msg_id;

	/// <summary>
	/// Null until the first task list is stored; AllocTask, GetTaskByGMID and GetTaskByTypeID
	/// return early while it is null.
	/// </summary>
	public List<GMTask> m_all_task = null;

	/// <summary>
	/// Filled by AllocTask with tasks keyed by m_TaskSceneID; each list keeps the sorted order of
	/// m_all_task.
	/// </summary>
	public Dictionary<uint, List<GMTask>> m_scene_task = new Dictionary<uint, List<GMTask>>();

	/// <summary>
	/// Filled by AllocTask with tasks in state TS_ACCEPT or TS_COMMIT, keyed by m_Category.
	/// </summary>
	public Dictionary<uint, List<GMTask>> m_accepted_task = new Dictionary<uint, List<GMTask>>();

	/// <summary>
	/// Filled by AllocTask with every task that did not go into m_accepted_task, keyed by
	/// m_Category.
	/// </summary>
	public Dictionary<uint, List<GMTask>> m_no_accepted_task = new Dictionary<uint, List<GMTask>>();

	/// <summary>
	/// Holds the code and GMID of the latest accept reply; TaskModel copies values into this one
	/// instance rather than replacing it.
	/// </summary>
	public TaskResult m_task_result = new TaskResult();

	/// <summary>
	/// Search key read by FindTaskById. It is static, so every TaskData instance and TaskModel
	/// share it, and it holds whatever the last caller set.
	/// </summary>
	public static long m_find_gmid = 0;

	/// <summary>
	/// Search key read by FindTaskByTypeID, shared in the same way as m_find_gmid.
	/// </summary>
	public static uint m_find_typeID;

	/// <summary>
	/// Sort order: nulls first, then tasks in TS_COMMIT, then category rank Main, Side, Branch,
	/// Special, Group, Day, World. Within one of these categories, lower m_LVNeed comes first.
	/// Example: an uncommitted Side task needing level 5 against an uncommitted Main task needing
	/// 20 returns 1, because task1 is Main, so the Main task sorts first.
	/// </summary>
	private static int CompareAllTaskByState(GMTask task0, GMTask task1)
	{
		if (task0 == null)
			return task1 == null ? 0 : -1;
		if (task1 == null)
			return 1;
		// Only TS_COMMIT is ranked. When both tasks are committed, or neither is, the comparison
		// falls through to the category checks.
		if (task0.m_State == (uint)cfg_task_state.TS_COMMIT && task1.m_State != (uint)cfg_task_state.TS_COMMIT)
			return -1;
		if (task0.m_State != (uint)cfg_task_state.TS_COMMIT && task1.m_State == (uint)cfg_task_state.TS_COMMIT)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Main_Task && task1.m_Category != (uint)Task_Kind.Main_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Main_Task && task1.m_Category == (uint)Task_Kind.Main_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Main_Task && task1.m_Category == (uint)Task_Kind.Main_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Side_Task && task1.m_Category != (uint)Task_Kind.Side_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Side_Task && task1.m_Category == (uint)Task_Kind.Side_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Side_Task && task1.m_Category == (uint)Task_Kind.Side_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Branch_Task && task1.m_Category != (uint)Task_Kind.Branch_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Branch_Task && task1.m_Category == (uint)Task_Kind.Branch_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Branch_Task && task1.m_Category == (uint)Task_Kind.Branch_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Special_Task && task1.m_Category != (uint)Task_Kind.Special_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Special_Task && task1.m_Category == (uint)Task_Kind.Special_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Special_Task && task1.m_Category == (uint)Task_Kind.Special_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Group_Task && task1.m_Category != (uint)Task_Kind.Group_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Group_Task && task1.m_Category == (uint)Task_Kind.Group_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Group_Task && task1.m_Category == (uint)Task_Kind.Group_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.Day_Task && task1.m_Category != (uint)Task_Kind.Day_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.Day_Task && task1.m_Category == (uint)Task_Kind.Day_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.Day_Task && task1.m_Category == (uint)Task_Kind.Day_Task)
			return 1;

		if (task0.m_Category == (uint)Task_Kind.World_Task && task1.m_Category != (uint)Task_Kind.World_Task)
			return -1;
		if (task0.m_Category == (uint)Task_Kind.World_Task && task1.m_Category == (uint)Task_Kind.World_Task)
		{
			if (task0.m_LVNeed < task1.m_LVNeed)
				return -1;
			else if (task0.m_LVNeed > task1.m_LVNeed)
				return 1;

			return 0;
		}
		else if (task0.m_Category != (uint)Task_Kind.World_Task && task1.m_Category == (uint)Task_Kind.World_Task)
			return 1;
		// Reached when neither task is in a ranked category; their relative order is then left to
		// the sort.
		return 0;
	}

	/// <summary>
	/// Predicate for List.Find that matches m_GMID against the static m_find_gmid, so that field
	/// must be set first.
	/// </summary>
	public static bool FindTaskById(GMTask task)
	{
		if (task.m_GMID == m_find_gmid)
			return true;

		return false;
	}

	public static bool FindTaskByTypeID(GMTask task)
	{
		if (task.m_TaskID == m_find_typeID)
			return true;

		return false;
	}

	/// <summary>
	/// True only when AllocTask has put at least one accepted Day_Task into m_accepted_task. An
	/// empty dictionary, as before the first AllocTask, gives false.
	/// </summary>
	public bool FindDayTask()
	{
		if (m_accepted_task.Count == 0)
		{
			return false;
		}

		List<GMTask> taskVector = null;
		m_accepted_task.TryGetValue((uint)Task_Kind.Day_Task, out taskVector);
		if (taskVector == null)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// The key is stored before the null check, so m_find_typeID changes even when null is
	/// returned. Returns the first match in list order, or null.
	/// </summary>
	public GMTask GetTaskByTypeID(uint type_id)
	{
		m_find_typeID = type_id;

		if (m_all_task == null)
			return null;
		GMTask task = m_all_task.Find(FindTaskByTypeID);

		return task;
	}

	/// <summary>
	/// Works like GetTaskByTypeID, but matches on GMID through m_find_gmid.
	/// </summary>
	public GMTask GetTaskByGMID(long gmid)
	{
		m_find_gmid = gmid;

		if (m_all_task == null)
			return null;
		GMTask task = m_all_task.Find(FindTaskById);

		return task;
	}

	/// <summary>
	/// Copies m_FinishNum from each incoming condition onto the stored condition with the same
	/// m_ID; incoming IDs with no stored match are ignored. Returns the task, or null when the
	/// message is null or no task has that GMID. The task is changed in place, and AllocTask's
	/// dictionaries hold the same objects, so they see the new counts without a regroup.
	/// </summary>
	public GMTask UpdateTaskCondition(GMUpdateTaskCondition update_conditon)
	{
		if (update_conditon == null)
			return null;

		m_find_gmid = update_conditon.m_GMID;
		GMTask task = m_all_task.Find(FindTaskById);
		if (task != null)
		{
			foreach (GMTaskCondition condition in update_conditon.m_condition)
			{
				for (int i = 0; i < task.m_Condition.Count; i++)
				{
					GMTaskCondition orgin_condition = task.m_Condition[i];
					if (orgin_condition.m_ID == condition.m_ID)
					{
						orgin_condition.m_FinishNum = condition.m_FinishNum;
					}
				}
			}
		}

		return task;
	}

	/***** UI *****/
	public string GetTaskStateSpriteName(uint state, uint category)
	{
		// Below TS_COMMIT the name encodes state and category, e.g. state 1 with category 2 gives
		// "txt_1_2". TS_COMMIT and any higher state share the fixed commit sprite.
		string name = string.Empty;
		if (state < (uint)cfg_task_state.TS_COMMIT)
			name = "txt_" + state + "_" + category;
		else
			name = "txt_0_11";//交付主线任务的图片

		return name;
	}

	/// <summary>
	/// 获取主线ICON图片的名字
	/// </summary>
	public string GetMainTaskSpriteName(uint state, uint category)
	{
		// For any state other than TS_COMMIT only the category varies, e.g. category 3 gives
		// "txt_0_3".
		if (state == (uint)cfg_task_state.TS_COMMIT)
			return "txt_0_11";//交付，使用提交图片
		return "txt_0_" + category;
	}

	public static string GetTaskClassNameByType(uint category)
	{
		// The key is built from the category number, e.g. category 2 looks up "taskClassName txt
		// 2".
		string retStr = Localization.Localize("taskClassName txt " + category);
		return retStr;
	}

	/***** Other *****/
	public string GetTaskConditionById(long gmid)
	{
		// Builds one line per condition. The line holds the monster or object name read from the
		// local table by condition ID, or the task's drama text when it has one, followed by the
		// count. local_item is shared by every table read and closed once at the end.
		localItem local_item = null;
		string conditionStr = string.Empty;
		m_find_gmid = gmid;

		GMTask task = m_all_task.Find(FindTaskById);
		if (task != null)
		{
			string sql_str = string.Empty;
			string tempStr = string.Empty;
			int index = 0;

			foreach (GMTaskCondition condition in task.m_Condition)
			{
				// index counts every condition, whether or not its line is appended, and is
				// compared with the condition count so no newline follows the last condition.
				index++;
				tempStr = string.Empty;
				if (string.IsNullOrEmpty(task.m_drama))
				{
					if (condition.m_Type == (uint)COND_TYPE.CT_MONSTER)
					{
						sql_str = "select * from type_monster where id = " + condition.m_ID + ";";
						tempStr = tempStr + FallenTitan.FTFunctionClass.ReadLocalTableStr(sql_str, ref local_item, "name");
					}
					else if (condition.m_Type == (uint)COND_TYPE.CT_OBJECT)
					{
						sql_str = "select * from type_object where id = " + condition.m_ID + ";";
						tempStr = tempStr + FallenTitan.FTFunctionClass.ReadLocalTableStr(sql_str, ref local_item, "name");
					}
					else if (condition.m_Type == (uint)COND_TYPE.CT_EVENT)
					{
						// Event conditions get no name text.
						tempStr = string.Empty;
					}
				}
				else
				{
					tempStr = tempStr + task.m_drama;
				}

				// A line is appended once local_item has been set by a table read, or when drama text is set.
				if (local_item != null || !string.IsNullOrEmpty(task.m_drama))
				{
					// The count shows finished out of needed, capped at the need: finish 7 of need
					// 5 prints "  5/5", finish 2 prints "  2/5". local_item stays set after the
					// first table read, so later conditions of the same task are appended even
					// when they read nothing.
					if (condition.m_FinishNum < condition.m_NeedNum)
					{
						tempStr = tempStr + "  " + condition.m_FinishNum + "/" + condition.m_NeedNum;
					}
					else
					{
						tempStr = tempStr + "  " + condition.m_NeedNum + "/" + condition.m_NeedNum;
					}

					conditionStr = conditionStr + tempStr;
					if (index != task.m_Condition.Count)
					{
						conditionStr = conditionStr + "\n";
					}
				}
			}
		}

		if (local_item != null)
			local_item.close();
		return conditionStr;
	}

	/// <summary>
	/// Like the one-argument overload, but each line starts with unfinished_color or
	/// finished_color, chosen by whether m_FinishNum has reached m_NeedNum. Every condition is
	/// appended, whether or not a name was read.
	/// </summary>
	public string GetTaskConditionById(long gmid, string unfinished_color, string finished_color)
	{
		localItem local_item = null;
		string conditionStr = string.Empty;
		m_find_gmid = gmid;

		GMTask task = m_all_task.Find(FindTaskById);
		if (task != null)
		{
			string sql_str = string.Empty;
			int index = 0;

			foreach (GMTaskCondition condition in task.m_Condition)
			{
				string tempStr = string.Empty;
				index++;
				if (condition.m_FinishNum < condition.m_NeedNum)
				{
					tempStr = tempStr + unfinished_color;
				}
				else
				{
					tempStr = tempStr + finished_color;
				}

				if (string.IsNullOrEmpty(task.m_drama))
				{
					if (condition.m_Type == (uint)COND_TYPE.CT_MONSTER)
					{
						sql_str = "select * from type_monster where id = " + condition.m_ID + ";";
						tempStr = tempStr + FallenTitan.FTFunctionClass.ReadLocalTableStr(sql_str, ref local_item, "name");
					}
					else if (condition.m_Type == (uint)COND_TYPE.CT_OBJECT)
					{
						sql_str = "select * from type_object where id = " + condition.m_ID + ";";
						tempStr = tempStr + FallenTitan.FTFunctionClass.ReadLocalTableStr(sql_str, ref local_item, "name");
					}
					else if (condition.m_Type == (uint)COND_TYPE.CT_EVENT)
					{
						// Resetting here also drops the colour prefix, so an event condition's
						// line holds only the count.
						tempStr = string.Empty;
					}
				}
				else
				{
					tempStr = tempStr + task.m_drama;
				}

				if (condition.m_FinishNum < condition.m_NeedNum)
				{
					tempStr = tempStr + "  " + condition.m_FinishNum + "/" + condition.m_NeedNum;
				}
				else
				{
					tempStr = tempStr + "  " + condition.m_NeedNum + "/" + condition.m_NeedNum;
				}

				conditionStr = conditionStr + tempStr;
				if (index != task.m_Condition.Count)
				{
					conditionStr = conditionStr + "\n";
				}
			}
		}

		if (local_item != null)
			local_item.close();
		return conditionStr;
	}

	/// <summary>
	/// A null task gives null. A task with no conditions returns its drama text, prefixed with
	/// finished_color in TS_COMMIT and with unfinished_color otherwise. Any other task is looked up
	/// again by GMID in m_all_task through the other overload, so it yields text only if it is in
	/// that list.
	/// </summary>
	public string GetTaskConditionById(GMTask task, string unfinished_color, string finished_color)
	{
		if(task == null)
		{
			return null;
		}

		if(task.m_Condition == null || task.m_Condition.Count == 0)
		{
			string info = task.m_drama;
			if (task.m_State == (uint)cfg_task_state.TS_COMMIT)
			{
				info = info.Insert(0, finished_color);
			}
			else
			{
				info = info.Insert(0, unfinished_color);
			}
			return info;
		}
		return GetTaskConditionById(task.m_GMID, unfinished_color, finished_color);
	}

	/// <summary>
	/// Rebuilds the three grouping dictionaries from scratch, and does nothing if m_all_task,
	/// m_scene_task or m_accepted_task is null. Each task goes into exactly one of m_accepted_task
	/// or m_no_accepted_task, and also into m_scene_task when its scene ID passes the check.
	/// </summary>
	public void AllocTask()
	{
		if (m_all_task == null || m_scene_task == null || m_accepted_task == null)
			return;

		m_scene_task.Clear();
		m_accepted_task.Clear();
		m_no_accepted_task.Clear();

		// Sorting reorders m_all_task itself in place, so the lists built below inherit the
		// comparer's order, e.g. committed tasks first in each group.
		m_all_task.Sort(CompareAllTaskByState);
		for (int i = 0; i < m_all_task.Count; ++i)
		{
			GMTask task = m_all_task[i];
			// 当前场景任务
			List<GMTask> taskVector = null;
			if (task.m_TaskSceneID >= 0)
			{
				// A key already present gets the task appended to its list; the first task for a
				// key starts a new list stored under that key.
				if(m_scene_task.ContainsKey(task.m_TaskSceneID))
				{
					m_scene_task.TryGetValue(task.m_TaskSceneID, out taskVector);
					if (taskVector == null)
					{
						taskVector = new List<GMTask>();
					}
					taskVector.Add(task);
				}
				else
				{
					taskVector = new List<GMTask>();
					taskVector.Add(task);
					m_scene_task.Add(task.m_TaskSceneID, taskVector);
				}
			}

			// 已经接任务
			if (task.m_State == (uint)cfg_task_state.TS_ACCEPT || task.m_State == (uint)cfg_task_state.TS_COMMIT)
			{
				// Tasks in TS_COMMIT are grouped here together with accepted ones.
				if (m_accepted_task.ContainsKey(task.m_Category))
				{
					m_accepted_task.TryGetValue(task.m_Category, out taskVector);
					if (taskVector == null)
					{
						taskVector = new List<GMTask>();
					}
					taskVector.Add(task);
				}
				else
				{
					taskVector = new List<GMTask>();
					taskVector.Add(task);
					m_accepted_task.Add(task.m_Category, taskVector);
				}
			}
			// 未接任务
			else
			{
				if (m_no_accepted_task.ContainsKey(task.m_Category))
				{
					m_no_accepted_task.TryGetValue(task.m_Category, out taskVector);
					if (taskVector == null)
					{
						taskVector = new List<GMTask>();
					}
					taskVector.Add(task);
				}
				else
				{
					taskVector = new List<GMTask>();
					taskVector.Add(task);
					m_no_accepted_task.Add(task.m_Category, taskVector);
				}
			}
		}
	}
}
