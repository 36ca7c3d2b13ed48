/*
 * Keeps a UI label floating above each character, dropped item, rune, stuff object and jump point
 * in the scene. A create event loads one prefab per target, and a destroy event removes and
 * destroys that label. Labels live in five dictionaries keyed by their target. Move and camera
 * events do not reposition labels directly; they queue the target in a matching adjust cache,
 * which update() drains once per call by projecting each target's world position into UI space.
 * Every 1.5 seconds update() also hides labels whose target has left the screen, and re-shows and
 * requeues those that return. The owner must call update() each frame and destory() to unhook the
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static ZalveFen.GTResourceManager;
using System.Collections;

/// <summary>
/// Not a MonoBehaviour, so it runs its load coroutines on FTSceneManager's manager and depends on
/// its owner to call update() and destory().
/// </summary>
internal class TopShowManager
{
    /// <summary>
    /// Seconds left before the local player's label is hidden again. onHpChange sets it to 3.0 and
    /// update() counts it down; the call that crosses zero hides the label. Zero means no countdown
    /// is running.
    /// </summary>
    private float playerBloodShowTime = 0;
	/// <summary>
	/// Seconds since the last on-screen visibility pass. update() runs that pass once this reaches
	/// 1.5 and then resets it to 0; at 60 frames per second that is about every 90 frames.
	/// </summary>
	private float m_CurrentPastTime = 0;
    /// <summary>
    /// Root object that every label prefab is loaded under. Its UIPanel is added in the
    /// constructor, and its local space is where the character labels are positioned.
    /// </summary>
    private GameObject m_Object = null;
	/// <summary>
	/// Cleared by onNpcShow and set by onNpcShowEnd. While false, update() returns at once, so
	/// timers, visibility checks and queued repositions all pause.
	/// </summary>
	private bool m_Enable = true;
	/// <summary>
	/// Target-to-label maps, one per kind of target. Each key gets at most one label because every
	/// createTopShow overload returns early when the key is already present. The matching destroy
	/// handler removes the entry and destroys the label.
	/// </summary>
	private Dictionary<Character, GameObject> m_CharacterTop = new Dictionary<Character, GameObject>();
    private Dictionary<FTDropItem, GameObject> m_DropItemTop = new Dictionary<FTDropItem, GameObject>();
    private Dictionary<JumpPoint, GameObject> m_CityEntranceTop = new Dictionary<JumpPoint, GameObject>();
	private Dictionary<Runes, GameObject> m_RunesTop = new Dictionary<Runes, GameObject>();
    private Dictionary<Stuff, GameObject> m_StuffTop = new Dictionary<Stuff, GameObject>();

    //缓存需要刷新位置处理的对象
    private Dictionary<Character, GameObject> m_CharacterAdjustCache = new Dictionary<Character, GameObject>();
    /// <summary>
    /// Each adjust cache holds only the targets waiting to be repositioned. A key is added at most
    /// once, so many move events in one frame cost a single projection, and update() clears the
    /// cache after draining it.
    /// </summary>
    private Dictionary<FTDropItem, GameObject> m_DropItemAdjustCache = new Dictionary<FTDropItem, GameObject>();
    private Dictionary<JumpPoint, GameObject> m_CityEntranceAdjustCache = new Dictionary<JumpPoint, GameObject>();
    private Dictionary<Runes, GameObject> m_RunesAdjustCache = new Dictionary<Runes, GameObject>();
    private Dictionary<Stuff, GameObject> m_StuffAdjustCache = new Dictionary<Stuff, GameObject>();

    public TopShowManager(GameObject parent)
    {
        m_Object = new GameObject("TopShowManager");
        m_Object.transform.parent = parent.transform;
        // The label root sits 20 units along the parent's local z, with identity rotation and unit
        // scale, so offsets written into its local space are not rotated or scaled.
        m_Object.transform.localPosition = new Vector3(0f, 0f, 20f);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.AddComponent<UIPanel>();

        // Each of the twenty registrations here has a matching unregister call in destory(), so
        // any event added here needs one there as well.
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
		ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().registerEvent(EventId.RoleRelive, onRoleRelive);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onRoleDestory);

        ClientEvent.singleton().registerEvent(EventId.DropItemCreate, onDropItemCreate);
        ClientEvent.singleton().registerEvent(EventId.DropItemDestroy, onDropItemDestory);
        ClientEvent.singleton().registerEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);

        // Name, title, gang and duel-level changes all go to one handler, which re-initialises the
        // existing label instead of loading a new one.
        ClientEvent.singleton().registerEvent(EventId.RoleNameChange, onRoleTopShowChange);
        ClientEvent.singleton().registerEvent(EventId.RoleTitleChange, onRoleTopShowChange);
        ClientEvent.singleton().registerEvent(EventId.RoleGangChange, onRoleTopShowChange);
        ClientEvent.singleton().registerEvent(EventId.RoleDeulLvChange, onRoleTopShowChange);

        ClientEvent.singleton().registerEvent(EventId.EntranceCreate, onEntranceCreate);

        ClientEvent.singleton().registerEvent(EventId.DropItemMove, onDropItemMove);
        // HpChange is the only registration here that passes an extra argument, the local player
        // instance.
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, FallenTitan.FTPlayerLocal.Instance());

        ClientEvent.singleton().registerEvent(EventId.RunesCreate, onRunesCreate);
        ClientEvent.singleton().registerEvent(EventId.RunesDestroy, onRunesDestory);
        ClientEvent.singleton().registerEvent(EventId.StuffCreate, onStuffCreate);
        ClientEvent.singleton().registerEvent(EventId.StuffDestory, onStuffDestory);
    }

	/// <summary>
	/// Loading is asynchronous, so the label appears some frames after the event. Duplicate targets
	/// are filtered inside the coroutine.
	/// </summary>
	private void onStuffCreate(EventId eveId, EventBase eveData)
	{
		StuffEvent data = eveData as StuffEvent;

		FTSceneManager.GetManager().StartCoroutine(createTopShow(data.dropItem));
	}

	/// <summary>
	/// The map entry is removed before the label is destroyed, so later passes over m_StuffTop no
	/// longer reach it.
	/// </summary>
	private void onStuffDestory(EventId eveId, EventBase eveData)
	{
		StuffEvent data = eveData as StuffEvent;
		GameObject outObj = null;
		if (m_StuffTop.TryGetValue(data.dropItem, out outObj))
		{
			m_StuffTop.Remove(data.dropItem);
			GameObject.Destroy(outObj);
		}
	}

	/// <summary>
	/// Same flow as onStuffCreate, for runes: a coroutine builds the label, keyed by the event's
	/// dropItem field.
	/// </summary>
	private void onRunesCreate(EventId eveId, EventBase eveData)
	{
		RunesEvent data = eveData as RunesEvent;

		FTSceneManager.GetManager().StartCoroutine(createTopShow(data.dropItem));
	}

	private void onRunesDestory(EventId eveId, EventBase eveData)
	{
		RunesEvent data = eveData as RunesEvent;
		GameObject outObj = null;
		if (m_RunesTop.TryGetValue(data.dropItem, out outObj))
		{
			m_RunesTop.Remove(data.dropItem);
			GameObject.Destroy(outObj);
		}
	}


    /// <summary>
    /// Only unhooks the event handlers. The label root, the labels and the dictionary entries are
    /// left in place.
    /// </summary>
    public void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, onRoleRelive);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onRoleDestory);

        ClientEvent.singleton().unregisterEvent(EventId.DropItemCreate, onDropItemCreate);
        ClientEvent.singleton().unregisterEvent(EventId.DropItemDestroy, onDropItemDestory);
        ClientEvent.singleton().unregisterEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);

        ClientEvent.singleton().unregisterEvent(EventId.RoleNameChange, onRoleTopShowChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleTitleChange, onRoleTopShowChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleGangChange, onRoleTopShowChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDeulLvChange, onRoleTopShowChange);

        ClientEvent.singleton().unregisterEvent(EventId.EntranceCreate, onEntranceCreate);

        ClientEvent.singleton().unregisterEvent(EventId.DropItemMove, onDropItemMove);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);


        ClientEvent.singleton().unregisterEvent(EventId.RunesCreate, onRunesCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RunesDestroy, onRunesDestory);
        ClientEvent.singleton().unregisterEvent(EventId.StuffCreate, onStuffCreate);
        ClientEvent.singleton().unregisterEvent(EventId.StuffDestory, onStuffDestory);
    }

    /// <summary>
    /// Players and pets are the only types whose label is refreshed on name, title, gang or
    /// duel-level changes. Other types, and characters without a loaded label, are ignored. Calling
    /// init again on the existing TopShow reuses the loaded prefab.
    /// </summary>
    private void onRoleTopShowChange(EventId eveId, EventBase eveData)
    {
        Character ch = eveData.ch;
        if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Pet)
            return;

        GameObject outObj = null;
        if (m_CharacterTop.TryGetValue(ch, out outObj) == false)
            return;

        if (outObj == null)
            return;

        TopShow top = outObj.GetComponent<TopShow>();
        if ( top== null)
            return;

        top.init(ch);
    }

    /// <summary>
    /// A camera move can shift every label on screen, so every target of all five kinds is queued.
    /// The projection itself happens once, in the next update().
    /// </summary>
    private void onCameraMove(EventId eveId, EventBase eveData)
    {
		if (m_CharacterTop.Count != 0)
		{
            var iter = m_CharacterTop.GetEnumerator();
            // The loop counts entries instead of using foreach, but it still walks the live
            // enumerator, so the map must not change while it runs. adjustTopShowPos writes only
            // to the adjust caches, so the map being walked stays unchanged.
            for (int i = 0; i != m_CharacterTop.Count; ++i)
			{
                iter.MoveNext(); KeyValuePair<Character, GameObject> objEntry = iter.Current;
				adjustTopShowPos(objEntry.Key, objEntry.Value);
			}
		}

        if (m_DropItemTop.Count != 0)
        {
            var iter = m_DropItemTop.GetEnumerator();
            for (int i = 0; i != m_DropItemTop.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<FTDropItem, GameObject> objEntry = iter.Current;
                adjustTopShowPos(objEntry.Key, objEntry.Value);
            }
        }

		if (m_RunesTop.Count != 0)
		{
			var iter = m_RunesTop.GetEnumerator();
			for (int i = 0; i != m_RunesTop.Count; ++i)
			{
				iter.MoveNext(); KeyValuePair<Runes, GameObject> objEntry = iter.Current;
				adjustTopShowPos(objEntry.Key, objEntry.Value);
			}
		}

		if (m_StuffTop.Count != 0)
		{
			var iter = m_StuffTop.GetEnumerator();
			for (int i = 0; i != m_StuffTop.Count; ++i)
			{
				iter.MoveNext(); KeyValuePair<Stuff, GameObject> objEntry = iter.Current;
				adjustTopShowPos(objEntry.Key, objEntry.Value);
			}
		}

		if (m_CityEntranceTop.Count != 0)
		{
			var iter = m_CityEntranceTop.GetEnumerator();
			for (int i = 0; i != m_CityEntranceTop.Count; ++i)
			{
				iter.MoveNext(); KeyValuePair<JumpPoint, GameObject> objEntry = iter.Current;
				adjustTopShowPos(objEntry.Key, objEntry.Value);
			}
		}
    }

    /// <summary>
    /// All drop-item labels are requeued, not only the item that moved, because the event data is
    /// never read.
    /// </summary>
    private void onDropItemMove(EventId eveId, EventBase eveData)
    {
        if (m_DropItemTop.Count != 0)
        {
            var iter = m_DropItemTop.GetEnumerator();
            for (int i = 0; i != m_DropItemTop.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<FTDropItem, GameObject> objEntry = iter.Current;
                adjustTopShowPos(objEntry.Key, objEntry.Value);
            }
        }
    }


    /// <summary>
    /// Any character type reaches the coroutine, and the coroutine decides whether that type gets a
    /// label at all.
    /// </summary>
    private void onRoleCreate(EventId eveId, EventBase eveData)
    {
        FTSceneManager.GetManager().StartCoroutine(createTopShow(eveData.ch));
    }

    /// <summary>
    /// Monsters are ignored. When the local player moves, the view changes for everything, so every
    /// label of every kind is queued, as in onCameraMove. Any other character queues only its own
    /// label, and only if it has one.
    /// </summary>
    private void onRoleMove(EventId eveId, EventBase eveData)
    {
		if (eveData.ch.type == CharacterType.CT_Monster) return;
		if (eveData.ch == FallenTitan.FTPlayerLocal.Instance())
		{
			if (m_CharacterTop.Count != 0)
			{
             	var iter = m_CharacterTop.GetEnumerator();
				for (int i = 0; i != m_CharacterTop.Count; ++i)
				{
                    iter.MoveNext(); KeyValuePair<Character, GameObject> objEntry = iter.Current;
					adjustTopShowPos(objEntry.Key, objEntry.Value);
				}
			}

            if (m_DropItemTop.Count != 0)
            {
                var iter = m_DropItemTop.GetEnumerator();
                for (int i = 0; i != m_DropItemTop.Count; ++i)
                {
                    iter.MoveNext(); KeyValuePair<FTDropItem, GameObject> objEntry = iter.Current;
                    adjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }

			if (m_RunesTop.Count != 0)
			{
				var iter = m_RunesTop.GetEnumerator();
				for (int i = 0; i != m_RunesTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<Runes, GameObject> objEntry = iter.Current;
					adjustTopShowPos(objEntry.Key, objEntry.Value);
				}
			}

			if (m_StuffTop.Count != 0)
			{
				var iter = m_StuffTop.GetEnumerator();
				for (int i = 0; i != m_StuffTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<Stuff, GameObject> objEntry = iter.Current;
					adjustTopShowPos(objEntry.Key, objEntry.Value);
				}
			}

			if (m_CityEntranceTop.Count != 0)
			{
				var iter = m_CityEntranceTop.GetEnumerator();
				for (int i = 0; i != m_CityEntranceTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<JumpPoint, GameObject> objEntry = iter.Current;
					adjustTopShowPos(objEntry.Key, objEntry.Value);
				}
			}
		}
        else
        {
            if (m_CharacterTop.Count != 0)
            {
                GameObject outObj = null;
                if (m_CharacterTop.TryGetValue(eveData.ch, out outObj) == false)
                    return;
                adjustTopShowPos(eveData.ch, outObj);
            }
        }
    }

    /// <summary>
    /// Hides the label through TopShow.hide. onRoleRelive undoes this by setting child widget alpha
    /// back to 1, not by calling a TopShow method.
    /// </summary>
    private void onRoleDie(EventId eveId, EventBase eveData)
    {
        GameObject outObj = null;
        if (m_CharacterTop.TryGetValue(eveData.ch, out outObj) == false)
            return;

        TopShow info = outObj.GetComponent<TopShow>();
        if (info != null)
        {
            info.hide();
        }
    }

    /// <summary>
    /// Sets alpha to 1 on every active UIWidget under the label. GetComponentsInChildren without
    /// includeInactive skips inactive objects, so if the label root is inactive nothing changes.
    /// </summary>
    private void onRoleRelive(EventId eveId, EventBase eveData)
    {
        GameObject outObj = null;
        if (m_CharacterTop.TryGetValue(eveData.ch, out outObj) == false)
            return;

        UIWidget[] widgets = outObj.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget widget in widgets)
        {
            widget.alpha = 1.0f;
        }
    }
    //角色销毁
    private void onRoleDestory(EventId eveId, EventBase eveData)
    {
        GameObject outObj = null;
        if (m_CharacterTop.TryGetValue(eveData.ch, out outObj))
        {
            m_CharacterTop.Remove(eveData.ch);
            GameObject.Destroy(outObj);
        }
    }

    //物品创建
    private void onDropItemCreate(EventId eveId, EventBase eveData)
    {
        // The cast result is used without a null check, so the event must carry a DropItemEvent.
        DropItemEvent cte = eveData as DropItemEvent;

        FTSceneManager.GetManager().StartCoroutine(createTopShow(cte.dropItem));
    }
    //物品销毁
    private void onDropItemDestory(EventId eveId, EventBase eveData)
    {
        DropItemEvent cte = eveData as DropItemEvent;
        GameObject outObj = null;
        if (m_DropItemTop.TryGetValue(cte.dropItem, out outObj))
        {
            m_DropItemTop.Remove(cte.dropItem);
            GameObject.Destroy(outObj);
        }
    }

    /// <summary>
    /// No handler in this class removes entries from m_CityEntranceTop.
    /// </summary>
    private void onEntranceCreate(EventId eveId, EventBase eveData)
    {
		EntranceEvent cte = eveData as EntranceEvent;

		FTSceneManager.GetManager().StartCoroutine(createTopShow(cte.point));
    }

    /// <summary>
    /// Creates one drop-item label. The duplicate check runs before the load. After the yield, the
    /// item, the label root and the prefab's TopShow are checked again because the scene can change
    /// while the prefab loads. On any failure the freshly loaded object is destroyed so nothing is
    /// left under the root. On success the label is named, initialised, stored and positioned at
    /// once, without waiting for update().
    /// </summary>
    private IEnumerator createTopShow(FTDropItem item)
    {
        if (null == item)
        {
            yield break;
        }

        if (true == m_DropItemTop.ContainsKey(item))
        {
            yield break;
        }

        string resName = "ui/ItemTop.prefab";
        GameObjectHolder holder = new GameObjectHolder();
        // Waits for Helper.loadObject to finish filling holder.obj. A null holder.obj afterwards
        // means the load produced nothing, and the coroutine ends.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, m_Object));

        if (null == holder.obj)
        {
            yield break;
        }

        if ((null == item) || (null == m_Object))
        {
            GameObject.Destroy(holder.obj);
            yield break;
        }

        TopShow show = holder.obj.GetComponent<TopShow>();
        if (null == show)
        {
            GameObject.Destroy(holder.obj);
            yield break;
        }

        // The name carries the item id, which helps tell labels apart in the hierarchy. Lookups go
        // through the dictionary, not the name.
        holder.obj.name = "TopUi_DropItem_" + item.id;
        show.init(item);
        m_DropItemTop.Add(item, holder.obj);

        exeAdjustTopShowPos(item, holder.obj);
    }

	/// <summary>
	/// Same steps as the drop-item overload, using the StuffTop prefab and the gmid in the label
	/// name.
	/// </summary>
	private IEnumerator createTopShow(Stuff sf)
	{
		if (null == sf)
		{
			yield break;
		}

		if (true == m_StuffTop.ContainsKey(sf))
		{
			yield break;
		}

		string resName = "ui/StuffTop.prefab";
		GameObjectHolder holder = new GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, m_Object));

		if (null == holder.obj)
		{
			yield break;
		}

		if ((null == sf) || (null == m_Object))
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}

		TopShow show = holder.obj.GetComponent<TopShow>();
		if (null == show)
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}

		holder.obj.name = "TopUi_Stuff_" + sf.gmid;
		show.init(sf);
		m_StuffTop.Add(sf, holder.obj);

		exeAdjustTopShowPos(sf, holder.obj);
	}

	/// <summary>
	/// Same steps as the drop-item overload, using the RunesTop prefab and the gmid in the label
	/// name.
	/// </summary>
	private IEnumerator createTopShow(Runes ru)
	{
		if (null == ru)
		{
			yield break;
		}

		if (true == m_RunesTop.ContainsKey(ru))
		{
			yield break;
		}

		string resName = "ui/RunesTop.prefab";
		GameObjectHolder holder = new GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, m_Object));

		if (null == holder.obj)
		{
			yield break;
		}

		if ((null == ru) || (null == m_Object))
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}

		TopShow show = holder.obj.GetComponent<TopShow>();
		if (null == show)
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}

		holder.obj.name = "TopUi_Runes_" + ru.gmid;
		show.init(ru);
		m_RunesTop.Add(ru, holder.obj);

		exeAdjustTopShowPos(ru, holder.obj);
	}


    /// <summary>
    /// Chooses a prefab from the character type, loads it, and registers it like the other
    /// overloads. Types not listed below, such as CT_Monster, reach the final else branch, get no
    /// label and never enter m_CharacterTop.
    /// </summary>
    private IEnumerator createTopShow(Character ch)
    {
        if (null == ch)
        {
            yield break;
        }

        if (true == m_CharacterTop.ContainsKey(ch))
        {
            yield break;
        }

        string resName;
        if (ch.type == CharacterType.CT_Player)
        {
            // For players the prefab depends on the main scene's type. Scene types from
            // ST_PveDungeon to ST_PvpDungeon inclusive count as dungeons, which depends on the
            // enum's member order.
            SceneType sceneType = FallenTitan.FTWorldInformation.Instance().getSceneTypeById(FTSceneManager.GetManager().getMainScene().id);
            if (sceneType >= SceneType.ST_PveDungeon && sceneType <= SceneType.ST_PvpDungeon)
            {
                // Inside that range, a 3v3 battle or a PvP dungeon uses the normal PlayerTop;
                // every other dungeon uses PlayerBloodTop. For example, a PvE dungeon with no 3v3
                // battle running gives PlayerBloodTop.
                if ((BattleBase.singleton() != null && (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3 || sceneType == SceneType.ST_PvpDungeon))) //副本中玩家头顶血条特殊处理
                {
                    resName = "PlayerTop";
                }
                else
                {
                    resName = "PlayerBloodTop";
                }
            }
            else
            {
                resName = "PlayerTop";
            }
        }
        else if (ch.type == CharacterType.CT_NoobstacleMonster)
        {
            resName = "BoxTop";
        }
        else if (ch.type == CharacterType.CT_Npc)
        {
            resName = "NpcTop";
        }
        else if (ch.type == CharacterType.CT_Pet)
        {
            resName = "PetTop";
        }
        else if (ch.type == CharacterType.CT_Statue)
        {
            resName = "StatueTop";
        }
        else
        {
            yield break;
        }

        StringBuilder res = new StringBuilder();
        // Builds a path such as ui/NpcTop.prefab from the chosen name.
        res.AppendFormat("ui/{0}{1}", resName, ".prefab");

        GameObjectHolder holder = new GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(res.ToString(), holder, m_Object));

        if (null == holder.obj)
        {
            yield break;
        }

        // Characters must also still have their obj and m_Tran after the load, because the label
        // is positioned from the character right after registration.
        if ((null == ch) || (null == ch.obj) || (null == m_Object) || (null == ch.m_Tran))
        {
            GameObject.Destroy(holder.obj);
            yield break;
        }

        TopShow show = holder.obj.GetComponent<TopShow>();
        if (null == show)
        {
            GameObject.Destroy(holder.obj);

            yield break;
        }

        // Example: an NPC with id 12 gives TopUi_CT_Npc_12, because the enum value prints as its
        // member name.
        holder.obj.name = "TopUi" + "_" + ch.type + "_" + ch.id;
        show.init(ch);
        m_CharacterTop.Add(ch, holder.obj);

        if (String.Equals(resName, "PlayerBloodTop"))
            holder.obj.SetActive(false); //默认隐藏血条种

        // For a PlayerBloodTop label this call does nothing, because the character overload skips
        // inactive labels. Another player's label is first positioned when the visibility pass
        // finds it on screen, activates it and queues it.
        exeAdjustTopShowPos(ch, holder.obj);
    }

    /// <summary>
    /// Entrance labels use a fixed prefab. Apart from the name, the flow matches the drop-item
    /// overload.
    /// </summary>
    private IEnumerator createTopShow(JumpPoint Object)
    {
        if (null == Object)
        {
            yield break;
        }

        if (true == m_CityEntranceTop.ContainsKey(Object))
        {
            yield break;
        }

        string resName = "ui/EntranceTop.prefab";
        GameObjectHolder holder = new GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, m_Object));

        if (null == holder.obj)
        {
            yield break;
        }

        if ((null == Object) || (null == m_Object))
        {
            GameObject.Destroy(holder.obj);
            yield break;
        }

        TopShow show = holder.obj.GetComponent<TopShow>();
        if (null == show)
        {
            GameObject.Destroy(holder.obj);
            yield break;
        }

        // GetHashCode here is this manager's, not the jump point's, so every entrance label gets
        // the same name.
        holder.obj.name = "TopUi_Entrance_" + GetHashCode();
        show.init(Object);
        m_CityEntranceTop.Add(Object, holder.obj);

        exeAdjustTopShowPos(Object, holder.obj);
    }

    /// <summary>
    /// Queuing instead of projecting at once means a burst of move events in one frame costs one
    /// projection per item in the next update(). Later calls for a key already queued are ignored.
    /// </summary>
    private void adjustTopShowPos(FTDropItem item, GameObject obj)
    {
        if(!m_DropItemAdjustCache.ContainsKey(item))
            m_DropItemAdjustCache.Add(item, obj);
    }

    private void adjustTopShowPos(Stuff stuff, GameObject obj)
    {
        if (!m_StuffAdjustCache.ContainsKey(stuff))
            m_StuffAdjustCache.Add(stuff, obj);
    }

    private void adjustTopShowPos(Runes runes, GameObject obj)
    {
        if (!m_RunesAdjustCache.ContainsKey(runes))
            m_RunesAdjustCache.Add(runes, obj);
    }

    //修改道具头顶UI位置
    private void exeAdjustTopShowPos(FTDropItem item, GameObject obj)
    {
        // Unlike the character and entrance overloads, this one also repositions inactive labels.
        if (obj == null)
        {
            return;
        }

        FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
        if (null == fsm)
        {
            return;
        }

        Camera sceneCam = fsm.getSceneCamera();
        if (null == sceneCam)
        {
            return;
        }

        Camera uiCam = fsm.getUICamera();
        if (null == uiCam)
        {
            return;
        }

        // Anchors the label half a unit above the item's height, using m_Tran. The visibility pass
        // in update() reads the item's gameObject transform instead.
        Vector3 pos = item.m_Tran.position;
        Vector3 adjustPos = new Vector3(pos.x, pos.y + item.height + 0.5f, pos.z);

        //点 在 世界 坐标 -> 在 屏幕 坐标
        Vector3 screenPos = sceneCam.WorldToScreenPoint(adjustPos);
        // With z set to zero, the UI camera converts the point at distance zero from itself, not
        // at the depth the scene camera reported.
        screenPos.z = 0;

        //在 屏幕 坐标 -> 在 UI 世界 = m2(u1) 在 UI 世界坐标 -> 在 屏幕 坐标
        screenPos = uiCam.ScreenToWorldPoint(screenPos);
        // Setting the world position and then zeroing local z keeps the projected x and y while
        // placing the label on the root's plane.
        obj.transform.position = screenPos;
        Vector3 vec = obj.transform.localPosition;
        obj.transform.localPosition = new Vector3(vec.x, vec.y, 0);
    }

	private void exeAdjustTopShowPos(Stuff sf, GameObject obj)
	{
		if (obj == null)
		{
			return;
		}

		FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
		if (null == fsm)
		{
			return;
		}

		Camera sceneCam = fsm.getSceneCamera();
		if (null == sceneCam)
		{
			return;
		}

		Camera uiCam = fsm.getUICamera();
		if (null == uiCam)
		{
			return;
		}

		// Stuff labels sit one unit above sf.pos, with no per-object height as drop items have.
		Vector3 pos = sf.pos;
		Vector3 adjustPos = new Vector3(pos.x, pos.y + 1, pos.z);

		//点 在 世界 坐标 -> 在 屏幕 坐标
		Vector3 screenPos = sceneCam.WorldToScreenPoint(adjustPos);
		screenPos.z = 0;

		//在 屏幕 坐标 -> 在 UI 世界 = m2(u1) 在 UI 世界坐标 -> 在 屏幕 坐标
		screenPos = uiCam.ScreenToWorldPoint(screenPos);
		obj.transform.position = screenPos;
		Vector3 vec = obj.transform.localPosition;
		obj.transform.localPosition = new Vector3(vec.x, vec.y, 0);
	}

	private void exeAdjustTopShowPos(Runes ru, GameObject obj)
	{
		if (obj == null)
		{
			return;
		}

		FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
		if (null == fsm)
		{
			return;
		}

		Camera sceneCam = fsm.getSceneCamera();
		if (null == sceneCam)
		{
			return;
		}

		Camera uiCam = fsm.getUICamera();
		if (null == uiCam)
		{
			return;
		}

		Vector3 pos = ru.pos;
		// Runes use a fixed 2.5-unit lift above ru.pos.
		Vector3 adjustPos = new Vector3(pos.x, pos.y + 2.5f, pos.z);

		//点 在 世界 坐标 -> 在 屏幕 坐标
		Vector3 screenPos = sceneCam.WorldToScreenPoint(adjustPos);
		screenPos.z = 0;

		//在 屏幕 坐标 -> 在 UI 世界 = m2(u1) 在 UI 世界坐标 -> 在 屏幕 坐标
		screenPos = uiCam.ScreenToWorldPoint(screenPos);
		obj.transform.position = screenPos;
		Vector3 vec = obj.transform.localPosition;
		obj.transform.localPosition = new Vector3(vec.x, vec.y, 0);
	}

    /// <summary>
    /// update() skips a queued pair when either side compares equal to null, so a character or
    /// label gone since queuing is not projected.
    /// </summary>
    private void adjustTopShowPos(Character ch, GameObject obj)
    {
        if (!m_CharacterAdjustCache.ContainsKey(ch))
            m_CharacterAdjustCache.Add(ch, obj);
    }

    //修改角色头顶UI位置
    private void exeAdjustTopShowPos(Character ch, GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // Inactive labels, such as an off-screen one or a hidden PlayerBloodTop, are not moved.
        // The visibility pass queues them again when it reactivates them.
        if (obj.activeSelf == false)
            return;

        FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
        if (null == fsm)
        {
            return;
        }

        Camera sceneCam = fsm.getSceneCamera();
        if (null == sceneCam)
        {
            return;
        }

        Camera uiCam = fsm.getUICamera();
        if (null == uiCam)
        {
            return;
        }

        // The anchor is 0.4 units above the character's height, read from ch.pos rather than its
        // transform.
        Vector3 pos = new Vector3(ch.pos.x, ch.pos.y + ch.height + 0.4f, ch.pos.z);

        //点 在 世界 坐标 -> 在 屏幕 坐标
        Vector3 screenPos = sceneCam.WorldToScreenPoint(pos);
        screenPos.z = 0;

		// Unlike the other overloads, this one does not call ScreenToWorldPoint. It shifts the
		// screen point so the screen centre becomes the origin, then scales it by the UI camera's
		// orthographic size. Example: on a 1920x1080 screen, a point projected at (1060, 640)
		// becomes (100, 100), and with an orthographic size of 1 the label's local position is
		// (100, 100, 0).
		screenPos.x -= Screen.width / 2f;
		screenPos.y -= Screen.height / 2f;

		screenPos *= uiCam.orthographicSize;

		// z is still 0 here because it was zeroed before scaling.
		obj.transform.localPosition = screenPos;
    }

    private void adjustTopShowPos(JumpPoint ch, GameObject obj)
    {
        if (!m_CityEntranceAdjustCache.ContainsKey(ch))
            m_CityEntranceAdjustCache.Add(ch, obj);
    }

    //修改传送门头顶UI位置
    private void exeAdjustTopShowPos(JumpPoint Object, GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        if (obj.activeSelf == false)
            return;

        FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
        if (null == fsm)
        {
            return;
        }

        Camera sceneCam = fsm.getSceneCamera();
        if (null == sceneCam)
        {
            return;
        }

        Camera uiCam = fsm.getUICamera();
        if (null == uiCam)
        {
            return;
        }

        // Entrance labels are lifted 1.5 units above the jump point's transform.
        Vector3 position = Object.transform.position;
        Vector3 pos = new Vector3(position.x, position.y + 1.5f, position.z);

        //点 在 世界 坐标 -> 在 屏幕 坐标
        Vector3 screenPos = sceneCam.WorldToScreenPoint(pos);
        screenPos.z = 0;

        //在 屏幕 坐标 -> 在 UI 世界 = m2(u1) 在 UI 世界坐标 -> 在 屏幕 坐标
        screenPos = uiCam.ScreenToWorldPoint(screenPos);
        obj.transform.position = screenPos;
        Vector3 vec = obj.transform.localPosition;
        obj.transform.localPosition = new Vector3(vec.x, vec.y, 0);
    }

    /// <summary>
    /// Hides the whole label root at once. The dictionaries keep their entries, so onNpcShowEnd
    /// only needs to reactivate the root and let update() run again.
    /// </summary>
    private void onNpcShow(EventId eveId, EventBase data)
    {
        m_Enable = false;
        if (m_Object != null)
        {
            m_Object.SetActive(false);
        }
    }

    private void onNpcShowEnd(EventId eveId, EventBase data)
    {
        m_Enable = true;
        if (m_Object != null)
        {
            m_Object.SetActive(true);
        }
    }


	/// <summary>
	/// Must run once per frame. It runs three stages in order: the local player's label countdown,
	/// the visibility pass every 1.5 seconds, and then draining the five adjust caches. Because the
	/// drain runs last, labels re-shown by the pass are positioned in the same call.
	/// </summary>
	public void update()
	{
		if (m_Enable == false)
			return;

        m_CurrentPastTime += Time.deltaTime;
        // Example: after onHpChange sets 3.0, with 0.02-second frames the countdown reaches zero
        // on about the 150th call, and that call hides the local player's label.
        if (playerBloodShowTime > 0)
        {
            playerBloodShowTime -= UnityEngine.Time.deltaTime;

            // This fires only on the call that crosses zero, because the outer check needs a
            // positive value first.
            if (playerBloodShowTime <= 0 && m_CharacterTop.Count != 0)
            {
                var iter = m_CharacterTop.GetEnumerator();
                for (int i = 0; i != m_CharacterTop.Count; ++i)
                {
                    iter.MoveNext(); 
                    KeyValuePair<Character, GameObject> objEntry = iter.Current;
                    if (objEntry.Key == FallenTitan.FTPlayerLocal.Instance())
                    {
                        if (objEntry.Value != null)
                        {
                            playerBloodShowTime = 0;
                            // Only a label with a PlayerBloodTopShow component is hidden. Any
                            // other local-player label stays as it is.
                            PlayerBloodTopShow top = objEntry.Value.GetComponent<PlayerBloodTopShow>();
                            if (top != null)
                            {
                                objEntry.Value.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
		// Visibility pass. Active labels whose target falls outside the screen margin are
		// deactivated. Inactive ones whose target is back inside are activated and queued, so the
		// drain below places them in this same call.
		if (m_CurrentPastTime >= 1.5f)
		{
            if (m_CharacterTop.Count != 0)
            {
                var iter = m_CharacterTop.GetEnumerator();
                for (int i = 0; i != m_CharacterTop.Count; ++i)
                {
                    iter.MoveNext(); KeyValuePair<Character, GameObject> objEntry = iter.Current;
                    
                    // Dead monsters and destroyed characters keep their label state unchanged in
                    // this pass.
                    if (objEntry.Key.type == CharacterType.CT_Monster && objEntry.Key.hasBodyState(BodyState.BS_Die))
                        continue;

                    if (objEntry.Key.hasDestroyed == true)
                        continue;

                    Vector3 pos = objEntry.Key.pos;
                    if (objEntry.Value.activeSelf == true)
                    {
                        if (!isPosInScreen(pos))
                        {
                            objEntry.Value.SetActive(false);
                        }
                    }
                    else
                    {
                        // This pass never reactivates the local player's inactive label. Its
                        // visibility is left to onHpChange and the countdown above.
                        if (objEntry.Key == FallenTitan.FTPlayerLocal.Instance())
                            continue;

                        if (isPosInScreen(pos))
                        {
                            objEntry.Value.SetActive(true);
                            adjustTopShowPos(objEntry.Key, objEntry.Value);
                        }
                    }
                }
            }

            if (m_DropItemTop.Count != 0)
            {
                var iter = m_DropItemTop.GetEnumerator();
                for (int i = 0; i != m_DropItemTop.Count; ++i)
                {
                    iter.MoveNext(); KeyValuePair<FTDropItem, GameObject> objEntry = iter.Current;
                    // For drop items, runes, stuff and entrances, the check reads the target's
                    // gameObject transform rather than a stored position.
                    GameObject itemObj = objEntry.Key.gameObject;
                    Vector3 position = itemObj.transform.position;
                    if (objEntry.Value.activeSelf == true)
                    {
                        if (!isPosInScreen(position))
                        {
                            objEntry.Value.SetActive(false);
                        }
                    }
                    else
                    {
                        if (isPosInScreen(position))
                        {
                            objEntry.Value.SetActive(true);
                            adjustTopShowPos(objEntry.Key, objEntry.Value);
                        }
                    }
                }
            }
            
			if (m_RunesTop.Count != 0)
			{
				var iter = m_RunesTop.GetEnumerator();
				for (int i = 0; i != m_RunesTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<Runes, GameObject> objEntry = iter.Current;
					GameObject itemObj = objEntry.Key.gameObject;
					Vector3 position = itemObj.transform.position;
					if (objEntry.Value.activeSelf == true)
					{
						if (!isPosInScreen(position))
						{
							objEntry.Value.SetActive(false);
						}
					}
					else
					{
						if (isPosInScreen(position))
						{
							objEntry.Value.SetActive(true);
							adjustTopShowPos(objEntry.Key, objEntry.Value);
						}
					}
				}
			}

			if (m_StuffTop.Count != 0)
			{
				var iter = m_StuffTop.GetEnumerator();
				for (int i = 0; i != m_StuffTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<Stuff, GameObject> objEntry = iter.Current;
					GameObject itemObj = objEntry.Key.gameObject;
					Vector3 position = itemObj.transform.position;
					if (objEntry.Value.activeSelf == true)
					{
						if (!isPosInScreen(position))
						{
							objEntry.Value.SetActive(false);
						}
					}
					else
					{
						if (isPosInScreen(position))
						{
							objEntry.Value.SetActive(true);
							adjustTopShowPos(objEntry.Key, objEntry.Value);
						}
					}
				}
			}

			if (m_CityEntranceTop.Count != 0)
			{
				var iter = m_CityEntranceTop.GetEnumerator();
				for (int i = 0; i != m_CityEntranceTop.Count; ++i)
				{
					iter.MoveNext(); KeyValuePair<JumpPoint, GameObject> objEntry = iter.Current;
					GameObject itemObj = objEntry.Key.gameObject;
					Vector3 position = itemObj.transform.position;
					if (objEntry.Value.activeSelf == true)
					{
						if (!isPosInScreen(position))
						{
							objEntry.Value.SetActive(false);
						}
					}
					else
					{
						if (isPosInScreen(position))
						{
							objEntry.Value.SetActive(true);
							adjustTopShowPos(objEntry.Key, objEntry.Value);
						}
					}
				}
			}
			// Reset to zero instead of subtracting 1.5, so leftover time is dropped and the
			// interval stretches slightly with frame length.
			m_CurrentPastTime = 0;
		}

        // Drains each cache. Entries whose target or label compares equal to null are skipped, the
        // rest are projected, and the cache is cleared, so each queued target moves once per call.
        if (m_CharacterAdjustCache.Count != 0)
        {
            var iter = m_CharacterAdjustCache.GetEnumerator();
            for (int i = 0; i != m_CharacterAdjustCache.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<Character, GameObject> objEntry = iter.Current;
                if (objEntry.Key != null && objEntry.Value != null)
                {
                    exeAdjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }
            m_CharacterAdjustCache.Clear();
        }

        if (m_DropItemAdjustCache.Count != 0)
        {
            var iter = m_DropItemAdjustCache.GetEnumerator();
            for (int i = 0; i != m_DropItemAdjustCache.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<FTDropItem, GameObject> objEntry = iter.Current;
                if (objEntry.Key != null && objEntry.Value != null)
                {
                    exeAdjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }
            m_DropItemAdjustCache.Clear();
        }

        if (m_RunesAdjustCache.Count != 0)
        {
            var iter = m_RunesAdjustCache.GetEnumerator();
            for (int i = 0; i != m_RunesAdjustCache.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<Runes, GameObject> objEntry = iter.Current;
                if (objEntry.Key != null && objEntry.Value != null)
                {
                    exeAdjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }
            m_RunesAdjustCache.Clear();
        }

        if (m_StuffAdjustCache.Count != 0)
        {
            var iter = m_StuffAdjustCache.GetEnumerator();
            for (int i = 0; i != m_StuffAdjustCache.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<Stuff, GameObject> objEntry = iter.Current;
                if (objEntry.Key != null && objEntry.Value != null)
                {
                    exeAdjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }
            m_StuffAdjustCache.Clear();
        }

        if (m_CityEntranceAdjustCache.Count != 0)
        {
            var iter = m_CityEntranceAdjustCache.GetEnumerator();
            for (int i = 0; i != m_CityEntranceAdjustCache.Count; ++i)
            {
                iter.MoveNext(); KeyValuePair<JumpPoint, GameObject> objEntry = iter.Current;
                if (objEntry.Key != null && objEntry.Value != null)
                {
                    exeAdjustTopShowPos(objEntry.Key, objEntry.Value);
                }
            }
            m_CityEntranceAdjustCache.Clear();
        }
	}

    /// <summary>
    /// Projects the world point with the scene camera and accepts it if it lies within 30 pixels
    /// outside the screen edges. Example: on a 1920x1080 screen, x must be between -30 and 1950 and
    /// y between -30 and 1110. Without a main scene or scene camera it returns false, so the
    /// visibility pass treats every target as off screen.
    /// </summary>
    private bool isPosInScreen(Vector3 pos)
    {
        FTSceneMain fsm = FTSceneManager.GetManager().getMainScene();
        if (null == fsm)
        {
            return false;
        }

        Camera sceneCam = fsm.getSceneCamera();
        if (null == sceneCam)
        {
            return false;
        }

        Vector3 screenPos = sceneCam.WorldToScreenPoint(pos);

		float width = 30;
		if (screenPos.x >= -width && screenPos.x <= UnityEngine.Screen.width + width && screenPos.y >= -width && screenPos.y <= UnityEngine.Screen.height + width)
        {
            return true;
        }
        return false;
    }

	//进入副本信息展示
	private void intoCopySceneInform(Character ch)
	{
		if (m_CharacterTop.Count != 0)
		{
            var iter = m_CharacterTop.GetEnumerator();
			for (int i = 0; i != m_CharacterTop.Count; ++i)
			{
                iter.MoveNext(); KeyValuePair<Character, GameObject> objEntry = iter.Current;
				if (objEntry.Key == ch)
				{
					if (objEntry.Value != null)
					{
						TopShow top = objEntry.Value.GetComponent<TopShow>();
						PlayerTopShow playerTopShow = top as PlayerTopShow;
						playerTopShow.intoCopySceneInform();
					}
				}
			}
		}
	}

    /// <summary>
    /// Reacts only to the local player's events whose integer value is zero or less.
    /// </summary>
    private void onHpChange(EventId eveId, EventBase eveData)
    {
        CharacterIntEvent dt = eveData as CharacterIntEvent;

        if (dt == null)
            return;

        if (dt.i > 0)
            return;

        if (dt.ch != FallenTitan.FTPlayerLocal.Instance())
            return;

        // If no countdown is running, or less than 0.1 seconds remain, the local player's label is
        // activated, but only while the main scene reports a battle. The label is not queued here,
        // so it stays where it was last placed until a move or camera event queues it.
        if (playerBloodShowTime < 0.1f)
        {
            if (m_CharacterTop.Count != 0)
            {
                var iter = m_CharacterTop.GetEnumerator();
                for (int i = 0; i != m_CharacterTop.Count; ++i)
                {
                    iter.MoveNext();
                    KeyValuePair<Character, GameObject> objEntry = iter.Current;
                    if (objEntry.Key == FallenTitan.FTPlayerLocal.Instance() && FTSceneManager.GetManager().getMainScene().isBattle() == true)
                    {
                        if (objEntry.Value != null)
                        {
                            objEntry.Value.SetActive(true);
                        }
                    }
                }
            }
        }


        // Every qualifying event restarts the three-second window, so repeated events keep the
        // label shown. The countdown in update() hides it three seconds after the last one.
        playerBloodShowTime = 3.0f;
    }
}
