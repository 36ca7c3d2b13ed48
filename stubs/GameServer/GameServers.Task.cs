// Stands in for the game's logic server: the quests it gives a role, and their accepting and handing in.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The main quest line, in order (GMTask: category 0 main, kind 1 talk / 7 beat monsters,
        // a condition of type 0 names a type_monster row). A role starts with the first; handing
        // one in gives the next.
        static GMTask[] QuestLine()
        {
            GMTask talk = Quest(100001, "The Captain's Call", 1, 100, 100,
                "Captain Aldric waits for you at the town gate.", "Report to Captain Aldric.");
            talk.m_drama = "Talk to Captain Aldric";
            GMTask wolves = Quest(100002, "Wolves at the Gate", 7, 200, 120,
                "Wolves from the forest attack travellers at the gate.", "Drive off the Forest Wolves.");
            GMTaskCondition condition = new GMTaskCondition();
            condition.m_ID = 1200101;
            condition.m_Type = 0;
            condition.m_NeedNum = 5;
            wolves.m_Condition.Add(condition);
            return new[] { talk, wolves };
        }

        static GMTask Quest(uint taskId, string name, uint kind, uint money, uint exp, string describe, string goal)
        {
            GMTask task = new GMTask();
            task.m_TaskID = taskId;
            task.m_Name = name;
            task.m_Kind = kind;
            task.m_LVNeed = 1;
            task.m_Money = money;
            task.m_EXP = exp;
            task.m_Describle = task.m_Describle2 = task.m_TaskDescribe = task.m_AcceptTaskDescribe = describe;
            task.m_TaskGoal = goal;
            task.m_drama = string.Empty;
            task.m_AcceptNPC = task.m_CommitNPC = 1105001;
            return task;
        }

        // Each role's quests, by role id.
        readonly Dictionary<int, List<GMTask>> roleTasks = new Dictionary<int, List<GMTask>>();
        long nextTaskGmid = 1;

        // A copy of the quest line's entry at index for the role, not yet accepted.
        GMTask GiveQuest(Role role, int index)
        {
            GMTask task = QuestLine()[index];
            task.m_GMID = nextTaskGmid++;
            task.m_PlayerID = (uint)role.id;
            task.m_TaskSceneID = (uint)settings.citySceneId;
            roleTasks[role.id].Add(task);
            return task;
        }

        // The role's quests; a role the server has given none yet gets the first of the line.
        void Tasks(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GMTaskCollect reply = new GMTaskCollect();
            if (role != null)
                lock (stateLock)
                {
                    if (!roleTasks.ContainsKey(role.id))
                    {
                        roleTasks[role.id] = new List<GMTask>();
                        GiveQuest(role, 0);
                    }
                    reply.m_Tasks.AddRange(roleTasks[role.id]);
                }
            reply.m_Count = (uint)reply.m_Tasks.Count;
            session.Send(GameMessage.GM_REQUEST_PLAYERTASK_RETURN, reply);
        }

        GMTask SessionTask(Session session, long gmid)
        {
            List<GMTask> tasks;
            if (!roleTasks.TryGetValue(session.roleId, out tasks))
                return null;
            return tasks.Find(task => task.m_GMID == gmid);
        }

        // Result 1: the role holds no such quest waiting to be accepted. A quest whose conditions
        // are all met once accepted is finished at once; else it is under way (state 1). The quest
        // window marks the quest ready on any accept's result (TaskManageEnvent.ReceiveTaskResoult),
        // so the quest as the server holds it follows: its finish, or the quest under way
        // (ALLOC_TASK_RETURN, which the client puts in place of its copy and shows).
        void AcceptTask(Session session, GTNetPacket packet)
        {
            GM_AcceptTask request = Session.Read<GM_AcceptTask>(packet);
            GM_TaskResult reply = new GM_TaskResult();
            reply.m_gmid = request.m_gmid;
            bool finished = false;
            GMTask accepted = null;
            lock (stateLock)
            {
                GMTask task = SessionTask(session, request.m_gmid);
                if (task == null || task.m_State != 0)
                {
                    reply.m_byte = 1;
                }
                else
                {
                    finished = task.m_Condition.TrueForAll(condition => condition.m_FinishNum >= condition.m_NeedNum);
                    task.m_State = finished ? 2u : 1u;
                    accepted = task;
                }
            }
            session.Send(GameMessage.GM_ROLE_ACCEPT_TASK_RETURN, reply);
            if (accepted != null && !finished)
                session.Send(GameMessage.GM_ROLE_ALLOC_TASK_RETURN, accepted);
            if (finished)
                SendFinish(session, request.m_gmid);
        }

        static void SendFinish(Session session, long gmid)
        {
            GM_Task_Finsh finish = new GM_Task_Finsh();
            finish.m_TaskID = gmid;
            finish.m_TaskDescribe = string.Empty;
            session.Send(GameMessage.GM_ROLE_FINSH_TASK, finish);
        }

        // A monster of the type killed by the role: in each quest it holds under way, each
        // condition on that monster (type 0) not yet met counts one more kill, and the client is
        // told the quest's new counts (TASK_PROGRESS_CHANGE, which TaskModel reads by the quest's
        // GMID and the condition's id). A quest whose conditions are all met then is finished
        // (state 2), as an accept does, and can be handed in.
        void QuestKill(Session session, int monsterTypeId)
        {
            List<GMUpdateTaskCondition> updates = new List<GMUpdateTaskCondition>();
            List<long> finished = new List<long>();
            lock (stateLock)
            {
                List<GMTask> tasks;
                if (!roleTasks.TryGetValue(session.roleId, out tasks))
                    return;
                foreach (GMTask task in tasks)
                {
                    if (task.m_State != 1)
                        continue;
                    List<GMTaskCondition> raised = task.m_Condition.FindAll(condition =>
                        condition.m_Type == 0 && condition.m_ID == monsterTypeId && condition.m_FinishNum < condition.m_NeedNum);
                    if (raised.Count == 0)
                        continue;
                    raised.ForEach(condition => condition.m_FinishNum++);
                    GMUpdateTaskCondition update = new GMUpdateTaskCondition();
                    update.m_GMID = task.m_GMID;
                    update.m_condition.AddRange(raised);
                    updates.Add(update);
                    if (task.m_Condition.TrueForAll(condition => condition.m_FinishNum >= condition.m_NeedNum))
                    {
                        task.m_State = 2;
                        finished.Add(task.m_GMID);
                    }
                }
            }
            updates.ForEach(update => session.Send(GameMessage.GM_TASK_PROGRESS_CHANGE, update));
            finished.ForEach(gmid => SendFinish(session, gmid));
        }

        // Result 1: the role holds no such finished quest. Otherwise the role gets the quest's
        // money and experience, and the next quest of the line.
        void CommitTask(Session session, GTNetPacket packet)
        {
            GM_CommitTask request = Session.Read<GM_CommitTask>(packet);
            GM_TaskResult reply = new GM_TaskResult();
            reply.m_gmid = request.m_gmid;
            Role role = SessionRole(session);
            GMTask next = null;
            long exp = 0;
            lock (stateLock)
            {
                GMTask task = SessionTask(session, request.m_gmid);
                if (role == null || task == null || task.m_State != 2)
                {
                    reply.m_byte = 1;
                }
                else
                {
                    roleTasks[role.id].Remove(task);
                    role.money += task.m_Money;
                    exp = task.m_EXP;
                    GMTask[] line = QuestLine();
                    int index = System.Array.FindIndex(line, quest => quest.m_TaskID == task.m_TaskID);
                    if (index + 1 < line.Length)
                        next = GiveQuest(role, index + 1);
                }
            }
            session.Send(GameMessage.GM_ROLE_COMMIT_TASK_RETURN, reply);
            if (reply.m_byte != 0)
                return;
            SendChange(session, PropertyMoney, role.money);
            GainExp(session, role, exp);
            if (next != null)
                session.Send(GameMessage.GM_ROLE_ALLOC_TASK_RETURN, next);
        }
    }
}
