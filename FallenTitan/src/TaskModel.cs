/*
 * Keeps the client's task state in step with the server and passes it to the UI. Start registers
 * OnRecvMessage for the commands in COMMANDS; login creates the static TaskData if needed and asks
 * for the task list. Each reply updates m_all_task; SendData and SendUpdateData then rerun
 * AllocTask and push the data to views under string keys such as "ReceiveData" and
 * "ReceiveUpdateData". Logout and OnDestory unregister the handlers and null m_task_data. Requests
 * to accept, commit or log tasks go out through the logic client.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class TaskModel : BaseModel
{
	public delegate void TaskFinishedEvent();
	/// <summary>
	/// Static, so every TaskModel shares it. It is null before login and after UnRegister, and
	/// OnRecvMessage drops packets while it is null.
	/// </summary>
	public static TaskData m_task_data = null;
	/// <summary>
	/// The same array is passed to register and to unregister, so a command added here is both
	/// handled and released.
	/// </summary>
	public static int[] COMMANDS = new int[] {	(int)GameMessage.GM_REQUEST_PLAYERTASK_RETURN,
												(int)GameMessage.GM_ROLE_ALLOC_TASK_RETURN,
												(int)GameMessage.GM_ROLE_ACCEPT_TASK_RETURN,
												(int)GameMessage.GM_ROLE_FINSH_TASK,
												(int)GameMessage.GM_ROLE_COMMIT_TASK_RETURN,
												(int)GameMessage.GM_TASK_PROGRESS_CHANGE
	};
	public GMTask m_select_task = null;
	private SecondSystem m_SecondSystem;
	/// <summary>
	/// Start and OnDestory reset this to Task_Mainline; OpenTaskWindowDaily sets Task_Daily before
	/// it opens the window.
	/// </summary>
	public SecondSystem secondSystem {get{ return m_SecondSystem;} set{m_SecondSystem = value;}}
	/// <summary>
	/// Invoked on every GM_ROLE_FINSH_TASK packet, whatever its finish state, before the views are
	/// refreshed.
	/// </summary>
	public TaskFinishedEvent m_finished_event = null;

	public TaskModel(Model_Type model_id)
		: base(model_id)
	{
	}

	/// <summary>
	/// Handlers are registered before any request can go out. The NPC group is registered as the
	/// view for "ReceiveData" before notifyfunction("SendData") is called.
	/// </summary>
	void Start()
	{
		base.Start();

		RegisterMsg();
		
		m_SecondSystem = SecondSystem.Task_Mainline;
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_TASK, OpenTaskWindow);
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_DAILYTASK, OpenTaskWindowDaily);
		NormalFb.OnCloseWindow(FightCloseWindow);

		Transform npcGroup = FTCharacterManager.GetManager().npcGroup();
		RegisterViewObject("ReceiveData", npcGroup.gameObject);
		notifyfunction("SendData", null);
	}

	void FightCloseWindow()
	{
		updateView("FbCloseWIndow", null);
	}

	//玩家登录
	public override void OnPlayerLogin()
	{
		// Both branches request the list. The TaskData is created only when missing, so existing
		// data stays until the reply replaces m_all_task.
		if (m_task_data == null)
		{
			m_task_data = new TaskData();
			SendTaskListMsg();
		}
		else
		{
			SendTaskListMsg();
		}
	}

	//玩家登出
	public override void OnPlayerLogout()
	{
		UnRegister();
	}

	/// <summary>
	/// Leaves secondSystem as it is, unlike OpenTaskWindowDaily.
	/// </summary>
	public void OpenTaskWindow()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();

		GTWindowManager.OpenWindow(scene, "ui/scene_task/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTask));
	}

	public void OpenTaskWindowDaily()
	{
		secondSystem = SecondSystem.Task_Daily;
		GTScene scene = FTCharacterManager.GetManager().GetScene();

		GTWindowManager.OpenWindow(scene, "ui/scene_task/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTask));
	}

	/// <summary>
	/// Resets the section to Task_Mainline and releases the handlers and data, as logout does.
	/// </summary>
	void OnDestory()
	{
		m_SecondSystem = SecondSystem.Task_Mainline;
		UnRegister();
	}

	//注册网络消息
	void RegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	//取消注册网络消息
	void UnRegister()
	{
		// Nulling the static data makes OnRecvMessage ignore any packet that still arrives.
		m_task_data = null;
		m_select_task = null;

		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	/***************** 网络 *****************/
	//发包，请求任务列表
	void SendTaskListMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PLAYERTASK);
		}
	}

	//发包，接受任务
	void SendAcceptTask(long gmid)
	{
		GM_AcceptTask accept_task = new GM_AcceptTask();
		accept_task.m_gmid = gmid;

		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf(((int)GameMessage.GM_ROLE_ACCEPT_TASK_REQUEST), accept_task);
		}
	}

	//发包，提交任务
	void SendCommitTask(long gmid)
	{
		GM_CommitTask commit_task = new GM_CommitTask();
		commit_task.m_gmid = gmid;

		// Sets the shared search key before the Find below.
		TaskData.m_find_gmid = gmid;
		GMTask current_task = m_task_data.m_all_task.Find(TaskData.FindTaskById);

		if (current_task != null)
		{
			// Chooses the finish object to send. Candidates with no Type_Object entry are skipped,
			// and m_object is set to each remaining id in turn. The loop stops at the first id
			// whose type_equip profession equals the player's or is -1. Example: ids A (profession
			// 2) then B (profession 1), for a profession-1 player, send B. If no id matches, the
			// last valid id is sent.
			for (int i = 0; i < current_task.m_FinishObject.Count; i++ )
			{
				uint id = current_task.m_FinishObject[i].m_ObjectTypeID;
				Type_Object data = Local_Type_Object.getInstance().GetObj(id);
				if (data == null)
				{
					continue;
				}

				commit_task.m_object = (int)id;
				localItem item = null;
				string sq_str = "select profession from type_equip where id = " + id;
				int profession = FTFunctionClass.ReadLocalTable(sq_str, ref item, "profession");

				if (FTPlayerLocal.roleInfo.m_profession == profession || profession == -1)
				{
					commit_task.m_object = (int)id;
					break;
				}
			}
		}

		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf(((int)GameMessage.GM_ROLE_COMMIT_TASK), commit_task);
		}
	}

	void SendEnterFBTest()
	{
		// Sends a PVE battle request with fixed values in every field.
		GM_BattlePVE_Request message = new GM_BattlePVE_Request();
		message.PVESceneID = 1;
		message.hardlevel = 0;
		message.roleid = 0;
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf((int)(GameMessage.GM_REQUEST_PVEBATTLE), message);
		}
	}

	public void SendTaskGuideLogMsg(uint task_id, uint task_state)
	{
		GM_TaskGuide_Log task_guide_log = new GM_TaskGuide_Log();
		task_guide_log.m_TaskID = task_id;
		task_guide_log.m_TaskState = task_state;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf((int)(GameMessage.GM_TASK_GUIDE_LOG), task_guide_log);
		}
	}

	//与服务器对聊
	private void SendChartWithSever(int npcid)
	{
		GM_TalkEvent msg = new GM_TalkEvent();
		msg.NPCID = npcid;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendProtoBuf((int)(GameMessage.GM_TALK_EVENT), msg);
		}
	}

	/// <summary>
	/// 客户端告诉服务器，客户端点击了任务
	/// </summary>
	public void SendTaskClickEventMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_TASK_CLICK_EVENT);
		}
	}

	/// <summary>
	/// 收包
	/// </summary>
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// The command is stored in msg_id before dispatch, so the views refreshed by this packet
		// can read which message caused the refresh.
		GameMessage command = (GameMessage)packet.command;
		if (m_task_data == null)
			return;
		m_task_data.msg_id = (int)command;

		switch (command)
		{
			case GameMessage.GM_REQUEST_PLAYERTASK_RETURN:
				{
				GMTaskCollect task_list = FTGameClient.DeserializeProtoBuf<GMTaskCollect>(packet);
				// Replaces the whole list. A null list becomes an empty one, so later Find calls
				// and AllocTask have a list to work on.
				m_task_data.m_all_task = task_list.m_Tasks;

				// 由于每个场景都要使用TaskData，因此可以直接在这里更新数据
				if (m_task_data.m_all_task == null)
				{
					m_task_data.m_all_task = new List<GMTask>();
				}
				//通知其他组件更新数据
				SendData();
				SendUpdateData();
				}
				break;

			case GameMessage.GM_ROLE_ALLOC_TASK_RETURN:
				{
					GMTask task = FTGameClient.DeserializeProtoBuf<GMTask>(packet);
					bool exist = false;
					int index = 0;
					if (m_task_data.m_all_task == null)
					{
						m_task_data.m_all_task = new List<GMTask>();
					}
					// Update or insert by GMID: a task already in the list is replaced at its
					// index, and any other task is appended. The break right after the indexer
					// write is needed, because writing through a List indexer changes its version
					// and the next foreach step would throw.
					foreach(GMTask list_task in m_task_data.m_all_task)
					{
						if (list_task.m_GMID == task.m_GMID)
						{
							m_task_data.m_all_task[index] = task;
							exist = true;
							break;
						}
						index++;
					}
					if (exist == false)
					{
						m_task_data.m_all_task.Add(task);
					}
					SendData();
					SendUpdateData();
				}
				break;

			case GameMessage.GM_ROLE_ACCEPT_TASK_RETURN:
				{
					GM_TaskResult accept_result = FTGameClient.DeserializeProtoBuf<GM_TaskResult>(packet);
					m_task_data.m_task_result.m_byte = accept_result.m_byte;
					m_task_data.m_task_result.m_gmid = accept_result.m_gmid;
					// The accept result reaches the views before the list is updated.
					SendTaskResoult();

					// 由于每个场景都要使用TaskData，因此可以直接在这里更新数据
					//分配任务
					if (m_task_data.m_all_task == null)
					{
						m_task_data.m_all_task = new List<GMTask>();
					}
					// Only a zero m_byte marks the task TS_ACCEPT. Only SendUpdateData follows, so
					// an accept sends neither "ReceiveData" nor the task events.
					if (accept_result.m_byte == 0)
					{
						int index = 0;
						foreach (GMTask list_task in m_task_data.m_all_task)
						{
							if (list_task.m_GMID == accept_result.m_gmid)
							{
								m_task_data.m_all_task[index].m_State = (uint)cfg_task_state.TS_ACCEPT;
								updateView("updateAcceptTask", 0);
								break;
							}
							index++;
						}
					}
					SendUpdateData();
				}
				break;

			case GameMessage.GM_ROLE_FINSH_TASK:
				{
					GM_Task_Finsh task_finsh = FTGameClient.DeserializeProtoBuf<GM_Task_Finsh>(packet);
					if (m_task_data.m_all_task == null)
					{
						m_task_data.m_all_task = new List<GMTask>();
					}
					// When m_FinshState is 0, the task whose GMID equals the message's m_TaskID
					// moves to TS_COMMIT. For task type 100000081 the player's selected task is
					// set to the same state.
					if( task_finsh != null && m_task_data.m_all_task != null && task_finsh.m_FinshState == 0)
					{
						int index = 0;
						foreach (GMTask list_task in m_task_data.m_all_task)
						{
							if (list_task.m_GMID == task_finsh.m_TaskID)
							{
								m_task_data.m_all_task[index].m_State = (uint)cfg_task_state.TS_COMMIT;
								if (list_task.m_TaskID == 100000081)
								{
									FTPlayerLocal.Instance().SelectTask.m_State = (uint)cfg_task_state.TS_COMMIT;
								}
								break;
							}
							index++;
						}
					}
				
					if (m_finished_event != null)
					{
						m_finished_event();
					}
					//分配任务
					SendData();
					SendUpdateData();
				}
				break;
			case GameMessage.GM_ROLE_COMMIT_TASK_RETURN:
				{
					GM_TaskResult commit_result = FTGameClient.DeserializeProtoBuf<GM_TaskResult>(packet);
					// 由于每个场景都要使用TaskData，因此可以直接在这里更新数据
					//分配任务
					if (m_task_data.m_all_task == null)
					{
						m_task_data.m_all_task = new List<GMTask>();
					}
					// With a zero m_byte the task is removed. The break after Remove is required,
					// because removing during foreach makes the next step throw. missionComplete
					// runs whether or not a task matched.
					if (commit_result.m_byte == 0)
					{
						foreach (GMTask list_task in m_task_data.m_all_task)
						{
							//播放任务提交视频
							if (commit_result.m_gmid == list_task.m_GMID)
							{
								playVideo(commit_result.m_gmid);
								m_task_data.m_all_task.Remove(list_task);
								break;
							}
						}

						FTPlayerLocal.Instance().missionComplete();
					}

					SendCommitTaskResoult(commit_result.m_byte);
					SendData();
					SendUpdateData();
				}
				break;
			case GameMessage.GM_TASK_PROGRESS_CHANGE:
				{
					GMUpdateTaskCondition condition = FTGameClient.DeserializeProtoBuf<GMUpdateTaskCondition>(packet);
					// 更新任务条件
					GMTask updata_task = m_task_data.UpdateTaskCondition(condition);
					//分配任务
					SendUpdateData();
					SendData();
					// The top message is shown after the views are refreshed. For tasks with
					// m_Kind 41 and at least one condition, it is shown only when the first
					// condition's finish count is a multiple of 25: 50 shows, 51 skips. The break
					// leaves the switch case.
					if (updata_task != null)
					{
						if (updata_task.m_Kind == 41
							 && updata_task.m_Condition != null
							 && updata_task.m_Condition.Count > 0)
						{
							if (((int)updata_task.m_Condition[0].m_FinishNum % 25) != 0)
								break;
						}

						string removeInfo = m_task_data.GetTaskConditionById(updata_task, "[FF0000]", "[1EFF00]");
						PromptMessage.GetInterface().NotifyTopMessage(removeInfo, true);
					}
				}
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 测试数据
	/// </summary>
	void TestData()
	{
		// The two i++ inside the body also advance the loop counter, so tasks are built only for i
		// = 0, 3, 6 and 9.
		for (uint i = 0u; i <= 10; ++i )
		{
			GMTask task = new GMTask();
			task.m_Kind = i % 3 + 1;
			task.m_TaskSceneID = i % 3;
			task.m_State = i % 3;
			task.m_Name = "task" + i;

			m_task_data.m_all_task.Add(task);
			GMTaskFinishObject obj = new GMTaskFinishObject();
			obj.m_ObjectRepeat = i;
			obj.m_ObjectTypeID = 1001000009 + i;
			task.m_FinishObject.Add(obj);
			
			obj.m_ObjectTypeID = 1001000009 + i++;
			task.m_FinishObject.Add(obj);
			
			obj.m_ObjectTypeID = 1001000009 + i++;
			task.m_FinishObject.Add(obj);
		}
	}

	//把数据传给ui，数据源是队列1
	//也就是从服务器来的数据
	void SendData()
	{
		if (m_task_data == null)
			return;

		// Regroups, pushes the data under "ReceiveData", then sends the task events.
		m_task_data.AllocTask();

		updateView("ReceiveData", m_task_data);
		sendTaskEnvent();
	}

	//和eventid通讯
	public void sendTaskEnvent()
	{
		if (m_task_data == null)
		{
			return;
		}

		if (m_task_data != null && m_task_data.m_all_task != null)
		{
			GMTask task = null;
			// Sends one TaskFinished event for every non-null Main or Side task, whatever its
			// state.
			for (int i = 0; i < m_task_data.m_all_task.Count; ++i)
			{
				task = m_task_data.m_all_task[i];
				if (task != null)
				{
					if (task.m_Category == (uint)Task_Kind.Main_Task
						|| task.m_Category == (uint)Task_Kind.Side_Task)
					{
						ClientEvent.singleton().sendEvent(EventId.TaskFinished, new EventTaskFinished(task));
					}
				}
			}
		}
	}

	/// <summary>
	/// 任务接受的结果
	/// </summary>
	void SendTaskResoult()
	{
		if (m_task_data != null && m_task_data.m_task_result != null)
		{
			updateView("ReceiveTaskResoult", m_task_data.m_task_result);
		}
	}

	/// <summary>
	/// 任务提交的结果
	/// </summary>
	void SendCommitTaskResoult(uint result)
	{
		if (m_task_data != null)
		{
			updateView("ReceiveCommitTaskResoult", result);
		}
	}

	/// <summary>
	/// 无需设置m_current_scene_id
	/// </summary>
	void SendUpdateData()
	{
		if (m_task_data == null)
			return;
		//分配任务
		m_task_data.AllocTask();

		updateView("ReceiveUpdateData", m_task_data);
	}

	/// <summary>
	/// 播放任务提交动画
	/// </summary>
	void playVideo(long GMid)
	{
		// A GMID of 0 sends no video request.
		if (GMid == 0)
		{
			return;
		}

		updateView("isPlayVideo", GMid);
	}

	/// <summary>
	/// 找到当前应该显示的任务窗口
	/// </summary>
	public SecondSystem getShowTaskNow()
	{
		if (TaskModel.m_task_data == null || TaskModel.m_task_data.m_accepted_task == null)
		{
			return SecondSystem.Task_Mainline;
		}

		List<GMTask> taskVector = null;
		//主线任务、每日任务、日常任务、特种任务
		Task_Kind[] type = {Task_Kind.Main_Task, Task_Kind.Day_Task, Task_Kind.Branch_Task, Task_Kind.Special_Task};
		SecondSystem[] secondsystem = {	SecondSystem.Task_Mainline, 
										SecondSystem.Task_Daily,
										SecondSystem.Task_Branch, 
										SecondSystem.Task_Special
									};
		// The result is the section of the first category, in the order Main, Day, Branch,
		// Special, that has an accepted list. If none has one, index stays 0 and Task_Mainline is
		// returned. Example: no Main but Day accepted gives Task_Daily. This relies on AllocTask
		// having filled m_accepted_task.
		int index = 0;
		for (int i=0; i != type.Length; i++)
		{
			TaskModel.m_task_data.m_accepted_task.TryGetValue((uint)type[i], out taskVector);
			if (taskVector == null)
			{
				continue;
			}
			else
			{
				index = i;
				break;
			}
		}

		if (index < 4)
		{
			return secondsystem[index];
		}
		return SecondSystem.Task_Mainline;
	}
}
