/*
 * Shows a quest marker over each NPC's head. Character create and destroy events keep a table of
 * NPCs keyed by type id. ReceiveData rebuilds each entry's quest states from a full task list and
 * then refreshes every entry. refreshOneShow picks the highest-priority state and, when the wanted
 * marker differs from the one shown, creates a named holder under the NPC. LoadFlag then either
 * reuses an earlier marker of that name or loads the prefab and attaches it with spin and bobbing
 * motion.
 */
using System.Collections.Generic;

using ZalveFen;
using PBMessage;
using UnityEngine;

public class FTServicerQuestState : MonoBehaviour
{
    /// <summary>
    /// One entry per NPC type id. It holds the live NPC (null until one with that id is created),
    /// the states gathered by the last ReceiveData, and the marker object currently in use.
    /// </summary>
    private class QuestInfo
    {
        public class State
        {
            public uint questId;
            public QuestState state;
        }

        public FallenTitan.Npc npc;
        public List<State> states;
        public GameObject flag;
    }

    /// <summary>
    /// The numeric values double as display priority because refreshOneShow sorts ascending:
    /// Submitable (1) beats Acceptable (2), which beats the two "Un" states. The member names also
    /// form the prefab path, so renaming one changes which asset is loaded. ReceiveData never
    /// stores None.
    /// </summary>
    public enum QuestState
    {
        // 无所谓的状态
        None = 0,

        //!< 可以提交任务
        QuestSubmitable = 1,

        //!< 可以接受任务
        QuestAcceptable = 2,

        //!< 不可以提交任务
        QuestUnsubmitable = 3,

        //!< 不可以接受任务
        QuestUnacceptable = 4
    }

    /// <summary>
    /// Keyed by typeId cast to uint, so NPCs sharing a type id share one entry. Entries can exist
    /// with no NPC when a task names an NPC that has not been created yet.
    /// </summary>
    private Dictionary<uint, QuestInfo> mNPCs = new Dictionary<uint, QuestInfo>();

    private void Start()
    {
        // Registered here and removed in OnDestroy with the same delegates. NPCs created before
        // this component starts are not seen by the handler.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, this.onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, this.onRoleDestory);
    }

    private void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, this.onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, this.onRoleDestory);
    }

    private void onRoleCreate(EventId eveId, EventBase data)
    {
        if (data.ch.type != CharacterType.CT_Npc)
		{
			return;
		}

        this.registerNpc(data.ch as FallenTitan.Npc);
    }

    private void onRoleDestory(EventId eveId, EventBase data)
    {
        if (data.ch.type != CharacterType.CT_Npc)
		{
			return;
		}
        // Dropping the entry loses its states and flag reference. A later NPC of the same type id
        // starts empty until the next ReceiveData.
        if (this.mNPCs.ContainsKey((uint)data.ch.typeId))
        {
            this.mNPCs.Remove((uint)data.ch.typeId);
        }
    }

    private void registerNpc(FallenTitan.Npc n)
    {
        uint tid = (uint)n.typeId;
        QuestInfo info = null;
        // If ReceiveData already filled an entry for this type id, the new NPC is attached and its
        // marker shown at once. A fresh entry shows nothing until ReceiveData runs.
        if (this.mNPCs.TryGetValue(tid, out info))
        {
            info.npc = n;
            this.refreshOneShow(info);

        }
        else
        {
            info = new QuestInfo();
            info.npc = n;
            info.states = null;
            info.flag = null;
            this.mNPCs.Add(tid, info);
        }
    }

    /// <summary>
    /// States are cleared on every entry before anything else. Each task is then filed under one
    /// NPC. m_State 0 goes to the accepting NPC as Acceptable or Unacceptable by player level.
    /// m_State 1 and 3 go to the committing NPC as Unsubmitable, and 2 as Submitable. Any other
    /// value files nothing.
    /// </summary>
    private void ReceiveData(TaskData data)
    {
        // 清除现有数据
        foreach (var kvp in this.mNPCs)
        {
            kvp.Value.states = null;
        }
        if (data == null || data.m_all_task == null)
        {
            return;
        }

        // 重点工作，刷新一堆数据
        foreach (PBMessage.GMTask task in data.m_all_task)
        {
            QuestInfo info = null;
            QuestInfo.State state = new QuestInfo.State();
            state.questId = task.m_TaskID;
            state.state = QuestState.None;

            // Entries are created for both NPCs named by a task even when the state lands on only
            // one of them.
            if (!this.mNPCs.ContainsKey(task.m_AcceptNPC))
            {
                this.mNPCs.Add(task.m_AcceptNPC, new QuestInfo());
            }
            QuestState questState = QuestState.None;
            if (task.m_State == 0)
            {
                // 可以点击接受
                if (FallenTitan.FTPlayerLocal.roleInfo.m_Level >= task.m_LVNeed)
                {
                    questState = QuestState.QuestAcceptable;
                }
                // 等级不足，不可以接受任务
                else
                {
                    questState = QuestState.QuestUnacceptable;
                }
            }

            // 刷新状态
            if (questState != QuestState.None)
            {
                info = this.mNPCs[task.m_AcceptNPC];
                state.state = questState;
            }

            if (!this.mNPCs.ContainsKey(task.m_CommitNPC))
            {
                this.mNPCs.Add(task.m_CommitNPC, new QuestInfo());
            }
            // The commit check still runs after an accept state was chosen. Since m_State is 0 in
            // that case, questState stays None and info keeps pointing at the accepting NPC.
            questState = QuestState.None;
            // 不可以提交任务
            if (task.m_State == 1)
            {
                questState = QuestState.QuestUnsubmitable;
            }
            // 可以提交任务
            else if (task.m_State == 2)
            {
                questState = QuestState.QuestSubmitable;

            }
            else if (task.m_State == 3)
            {
                questState = QuestState.QuestUnsubmitable;
            }

            if (questState != QuestState.None)
            {
                info = this.mNPCs[task.m_CommitNPC];
                state.state = questState;
            }

            // info is null only when m_State is outside 0 to 3, and then the task is dropped.
            if (info != null)
            {
                if (info.states == null)
                {
                    info.states = new List<QuestInfo.State>();
                }
                info.states.Add(state);
            }
        }

        // Entries without an NPC are passed too; refreshOneShow returns early for them.
        foreach (var npc in this.mNPCs)
        {
            this.refreshOneShow(npc.Value);
        }
    }

    /// <summary>
    /// The list is sorted in place ascending, so index 0 holds the marker to show. For example,
    /// states [Acceptable, Submitable] show the Submitable prefab. A null list hides the current
    /// marker.
    /// </summary>
    private void refreshOneShow(QuestInfo data)
    {
        if (data.npc == null)
        {
            return;
        }

        if (data.states != null)
        {
            data.states.Sort((a, b) => { return (int)a.state - (int)b.state; });

            // Markers are named by the asset path with '/' turned into '_'. That name is how the
            // current marker is compared with the wanted one, and how LoadFlag finds an earlier
            // marker to reuse.
            string asset = "model/npc state/" + data.states[0].state.ToString() + ".prefab";
            if (data.flag == null || (data.flag != null && asset.Replace('/', '_') != data.flag.name))
            {
                // data.flag points at the new holder before loading starts, so a repeated refresh
                // with the same state does nothing even while the load is running.
                GameObject newObj = new GameObject(asset.Replace('/', '_'));
                newObj.transform.parent = data.npc.obj.transform;
                newObj.transform.rotation = Quaternion.identity;
                newObj.layer = GTSceneManager.GetLayer(GTSceneManager.LAYER.NPC);

                if (data.flag == null)
                {
                    data.flag = newObj;
                    StartCoroutine(this.LoadFlag(newObj, asset, data));
                }
                else
                {
                    // The previous marker is only hidden, not destroyed, so LoadFlag can show it
                    // again when the state switches back.
                    data.flag.SetActive(false);
                    data.flag = newObj;
                    StartCoroutine(this.LoadFlag(newObj, asset, data));
                }
            }
        }
        else
        {
            if (data.flag != null)
            {
                data.flag.SetActive(false);
                data.flag = null;
            }
        }
    }

    /// <summary>
    /// If the NPC already has another child with the holder's name, the empty holder is destroyed
    /// and that child is shown instead. Otherwise the prefab is loaded into the holder at height
    /// 2.6 and given a rotation, a collider, and a one-second ping-pong tween between heights 2.6
    /// and 3.
    /// </summary>
    private System.Collections.IEnumerator LoadFlag(GameObject parent, string asset, QuestInfo info)
    {
        foreach (Transform t in parent.transform.parent)
        {
            if (t.name == parent.name && t.gameObject != parent)
            {
                Destroy(parent);
                info.flag = t.gameObject;
                info.flag.SetActive(true);
                yield break;
            }
        }
        parent.transform.localPosition = Vector3.zero;
        parent.transform.localRotation = Quaternion.identity;
        parent.transform.localScale = Vector3.one;
        var holder = new GTResourceManager.GameObjectHolder();
        yield return StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder,
            asset, true));
        if (holder.obj == null)
        {
            Debug.LogError("failed loacd " + asset);
            yield break;
        }
        // The holder can be destroyed while the load is in flight. In that case the loaded object
        // is discarded rather than left without a parent.
        if (parent == null)
        {
            Destroy(holder.obj);
            yield break;
        }
        GameObject flag = holder.obj;
        flag.name = asset.Replace('/', '_');
        flag.transform.parent = parent.transform;
        flag.transform.localPosition = new Vector3(0, 2.6f, 0);
        flag.transform.localScale = Vector3.one;
        flag.transform.localRotation = Quaternion.identity;

        flag.AddComponent<RoundRotation>();

        flag.layer = parent.layer;
        flag.AddComponent<BoxCollider>();
        var tween = flag.AddComponent<TweenPosition>();
        tween.style = UITweener.Style.PingPong;
        tween.duration = 1.0f;
        tween.from = new Vector3(0, 2.6f, 0);
        tween.to = new Vector3(0, 3f, 0);
        var mesh = flag.GetComponent<MeshRenderer>();
        if (mesh != null)
        {
            mesh.useLightProbes = true;
        }
      
    }
}
