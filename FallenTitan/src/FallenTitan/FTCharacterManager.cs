/*
 * Keeps the client's registry of characters in the current scene and applies server packets to
 * them. Most handlers bound in RegisterLogicMessageHandler do not touch characters directly. They
 * park each packet in a buffer, usually latest-per-CharacterKey, because the character may still
 * be loading in a coroutine. Update then drains these buffers in a fixed order and applies only
 * entries whose character is now in m_Charaters; the rest wait for a later frame. Loading
 * coroutines run on the scene manager's MonoBehaviour and use m_LoadingKey to refuse a second load
 * of the same key, and the manager is reached as a lazily created single instance through
 * GetManager. It also converts between world and server coordinates and handles dungeon drops,
 * pickups, scene switches and dungeon login.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;

namespace FallenTitan
{
	public class FTCharacterManager {
        /// <summary>
        /// Callback type for foreachCharacter. userData is passed unchanged to every call, so one
        /// delegate instance can serve several traversals with different context.
        /// </summary>
        public delegate void CharacterDelegate(Character ch, object userData);
        /// <summary>
        /// Callback type taken by the full addCharacter. It is invoked only when a load produced a
        /// character that was registered and the callback's target still exists.
        /// </summary>
        public delegate void AddRoleEndDelegate(Character ch);
		/// <summary>
		/// The single instance, created on the first GetManager call. The constructor is public,
		/// and every instance it builds registers its own button and event handlers.
		/// </summary>
		private static FTCharacterManager mManager;
        /// <summary>
        /// Card-switch state built from the last GM_FB_NOTIFYSTARTSWITCHCARD packet. Each such
        /// packet replaces it with a new object.
        /// </summary>
        private plateinfo plate;
		
		/// <summary>
		/// Main registry of loaded characters, by key, built in the constructor with
		/// CharacterKeyComparer. Almost every buffered packet is applied only once its key appears
		/// here, and getCharacter looks nowhere else.
		/// </summary>
		private Dictionary<CharacterKey, Character> m_Charaters;
		/// <summary>
		/// Keys whose model load is in progress. The value is always null and only membership
		/// matters: addCharacter and addMonster return early when the key is already here.
		/// </summary>
		private Dictionary<CharacterKey, Character> m_LoadingKey = new Dictionary<CharacterKey, Character>(new CharacterKeyComparer());
		/// <summary>
		/// Monsters loaded by addCharacter with its flag set. They are kept apart from m_Charaters
		/// and handed out one by one by getMonster. The list's count drives the scene-ready check
		/// in addCharacter.
		/// </summary>
		private List<CharacterFind> m_Monsters;

        /// <summary>
        /// Starts at 1000, the value that addCharacter and setFirstLoadMonsterCount treat as "no
        /// batch count set".
        /// </summary>
        private int m_FirstLoadMonsterCount = 1000;

		/// <summary>
		/// Characters queued by destoryCharacter. At the start of the next Update they are removed
		/// from m_Charaters and destroyed, so callers in the current frame can still use them.
		/// </summary>
		private List<Character> m_CharacterTrack;

        /// <summary>
        /// Latest monster-target packet per monster that was not loaded when its packet came in.
        /// handleTargetChange drains it.
        /// </summary>
        private Dictionary<CharacterKey, GM_SetAttack> m_TargetPackBuff = null;

        /// <summary>
        /// Fight-data change items per character, appended in arrival order by
        /// roleAttriChangeReturn. handleAttriChange passes each key's whole list to the character
        /// in one call.
        /// </summary>
        private Dictionary<CharacterKey, List<GM_FightDataChangeItem>> m_AttriCHangePackBuff = new Dictionary<CharacterKey, List<GM_FightDataChangeItem>>(new CharacterKeyComparer());

        /// <summary>
        /// Latest role action per key, for characters not loaded or not in the current scene when
        /// the action arrived. A newer action for the same key overwrites the older one.
        /// UnloadPlayers clears it.
        /// </summary>
        private Dictionary<CharacterKey, GM_NetRoleAction> m_ActionPackBuff = null;
		/// <summary>
		/// Role entries held back until they can be spawned, latest per key. AddPlayerDataToUI
		/// fills it; handleNetPackBuff, LoadPlayerLocal and loadAllAppendPack take entries out.
		/// </summary>
		public Dictionary<CharacterKey, GM_RoleEntryInfo> m_NewRolePackBuff = null;
		/// <summary>
		/// Latest death notice per key. handleDie applies it once the character is loaded and then
		/// removes it.
		/// </summary>
		private Dictionary<CharacterKey, GM_NotifyDie> m_DiePackBuff = null;
		/// <summary>
		/// Latest leave notice per key, fed by the leave-sight and battle-leave packets and by
		/// DelPlayerFromUI. handleLeave drains it, and AddPlayerDataToUI can cancel an entry when
		/// the role comes back.
		/// </summary>
		private Dictionary<CharacterKey, GM_LeaveBattle> m_LeavePackBuff = null;
		/// <summary>
		/// Damage packets in arrival order. Unlike the keyed buffers, several packets for one
		/// character can wait here together.
		/// </summary>
		private List<GM_Damage> m_DamagePackBuff = null;

        /// <summary>
        /// Pending buff adds per character. Because each arriving add or remove first cancels one
        /// opposite entry with the same buffId, one key never has the same buffId waiting in both
        /// this map and m_RemoveBuffPackBuff.
        /// </summary>
        private Dictionary<CharacterKey, List<GM_Buff>> m_AddBuffPackBuff = new Dictionary<CharacterKey, List<GM_Buff>>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, List<GM_Buff>> m_RemoveBuffPackBuff = new Dictionary<CharacterKey, List<GM_Buff>>(new CharacterKeyComparer());
        /// <summary>
        /// HP/MP updates. hpMpValChangeReturn overwrites a matching entry rather than adding one,
        /// so the list holds at most one entry per stat type, role id and character type.
        /// </summary>
        private List<GM_NotifyHPMPChange> m_HpMpChangePackBuff = new List<GM_NotifyHPMPChange>();
        /// <summary>
        /// Appearance, name, title, gang and top-fight-data changes, latest per key in each map.
        /// handleRoleShowChange applies them only to players and the local player.
        /// </summary>
        private Dictionary<CharacterKey, GM_RoleShowChange> m_RoleShowChangeBuff = new Dictionary<CharacterKey, GM_RoleShowChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleNameChange> m_RoleNameChangeBuff = new Dictionary<CharacterKey, GM_RoleNameChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleTitleChange> m_RoleTitleChangeBuff = new Dictionary<CharacterKey, GM_RoleTitleChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleGangChange> m_RoleGangChangeBuff = new Dictionary<CharacterKey, GM_RoleGangChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleTopFightDataChange> m_RoleTopShowLvBuff = new Dictionary<CharacterKey, GM_RoleTopFightDataChange>(new CharacterKeyComparer());

        /// <summary>
        /// Team model looked up in EnterDungeon, which passes it the chosen chapter before the PVE
        /// request goes out.
        /// </summary>
        private BaseModel teaminfomodel;
        /// <summary>
        /// Current scene, set by OnSceneMainLoadComplete. Its id decides whether incoming entries
        /// and actions are applied now or buffered, and null means no scene has loaded yet, which
        /// makes every role entry wait.
        /// </summary>
        private FTSceneMain mScene;
        /// <summary>
        /// Marker shown by TouchGround. It is found under the scene in LoadPlayerLocal, so
        /// TouchGround relies on LoadPlayerLocal having run for the current scene.
        /// </summary>
        private GameObject mMoveTarget;
        /// <summary>
        /// Bounds of the current room, set in LoadPlayerLocal. PosWorldToServer, PosServerToWorld
        /// and ComputeCharacterPosY all depend on it.
        /// </summary>
        private Bounds mGroundBounds;
        private AccountManager m_accountmanager;
        /// <summary>
        /// Set from outside through loadEnd. addCharacter reads it with the monster count and
        /// clears it when it sends scene-ready.
        /// </summary>
        private bool m_loadEnd;
        /// <summary>
        /// Set when addCharacter sends scene-ready. It lets handleNetPackBuff spawn buffered
        /// monsters, and handleNetPackBuff clears it after one pass.
        /// </summary>
        private bool m_loadComplete;
        private long mFrameCount;
        private long mLastFrameTime;
        /// <summary>
        /// Closes handleNetPackBuff after a pass that ran with load complete.
        /// OnSceneMainLoadComplete reopens it for each new scene.
        /// </summary>
        private bool m_HasHandleAppendPack;
        /// <summary>
        /// Time.time of the last fb-server login request, 0 before any. Server-info replies within
        /// a second of it are ignored.
        /// </summary>
        private float m_getPackTime;
        /// <summary>
        /// Copies of the pickups sent by SendPickupItem. Each waits for a GM_OBJ_PICKUP
        /// confirmation with the same dropId, which removes it.
        /// </summary>
        private List<PickUpItem> pickedUpList = new List<PickUpItem>();
        private static long mLastFps = 0L;
        /// <summary>
        /// realtimeSinceStartup of the last accepted scene-switch reply. It is static, so
        /// OnRecvMessage and JumpCity share it across instances.
        /// </summary>
        private static float mlastReceiveChangeScene = 0f;

		/// <summary>
		/// Messages that RegisterLogicMessageHandler routes to OnRecvMessage.
		/// </summary>
		private static GameMessage[] COMMANDS = new GameMessage[]
		{
			GameMessage.GM_LOGIN_SCENE_RETURN,
			GameMessage.GM_NOTIFY_ROLE_LEAVESIGHT,
		};

		/// <summary>
		/// Messages that RegisterLogicMessageHandler routes to OnRecvMessageDungeon, which switches
		/// on the command.
		/// </summary>
		private static GameMessage[] COMMANDS_DUNGEON = new GameMessage[]
		{
			GameMessage.GM_FBSERVERINFO_RETURN,
			GameMessage.GM_LOGINFB_RETURN,
			GameMessage.GM_REQUEST_PVEBATTLE_RETURN,
			GameMessage.GM_BROADCAST_BATTLESCENE_LEAVE,
			GameMessage.GM_ATTACK_RETURN,
			GameMessage.GM_NOTIFY_DIE,
			GameMessage.GM_MONSTER_SELTARGET,
			GameMessage.GM_GOLDDROP_MSG,
			GameMessage.GM_OBJ_DROP_MSG,
			GameMessage.GM_GOLDPICKUP,
            GameMessage.GM_OBJ_PICKUP,
            GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD,
            GameMessage.GM_NOTIFY_RESULT,
            GameMessage.GM_NOTIFY_EXTEND_RESULT,
		};
        /// <summary>
        /// Scratch list of the damage packets applied during one handleDamage call. They are
        /// removed from m_DamagePackBuff after the loop, and the list is cleared for reuse.
        /// </summary>
        List<GM_Damage> m_DamagePackTrack = new List<GM_Damage>();

        /// <summary>
        /// Scratch key lists, one per buffer, filled while a buffer is enumerated and used
        /// afterwards to remove the handled keys. m_KeyTrack is shared by the five show-change maps
        /// in turn and is cleared before each one.
        /// </summary>
        List<CharacterKey> m_TargetPackTrack = new List<CharacterKey>();
        List<CharacterKey> m_DiePackTrack = new List<CharacterKey>();
        List<CharacterKey> m_LeavePackTrack = new List<CharacterKey>();
        List<CharacterKey> m_KeyTrack = new List<CharacterKey>();
        List<CharacterKey> m_AttriChangePackTrack = new List<CharacterKey>();

        /// <summary>
        /// Besides allocating the buffers, this hooks the colosseum button to gotoTempPvp. It also
        /// hooks the NPC, statue and obstacle creation events to the coroutines that spawn those
        /// objects into m_Charaters.
        /// </summary>
        public FTCharacterManager()
        {
            m_Charaters = new Dictionary<CharacterKey, Character>(new CharacterKeyComparer());
            m_TargetPackBuff = new Dictionary<CharacterKey, GM_SetAttack>(new CharacterKeyComparer());
            m_ActionPackBuff = new Dictionary<CharacterKey, GM_NetRoleAction>(new CharacterKeyComparer());
            m_NewRolePackBuff = new Dictionary<CharacterKey, GM_RoleEntryInfo>(new CharacterKeyComparer());
            m_DiePackBuff = new Dictionary<CharacterKey, GM_NotifyDie>(new CharacterKeyComparer());
            m_DamagePackBuff = new List<GM_Damage>();
            m_LeavePackBuff = new Dictionary<CharacterKey, GM_LeaveBattle>(new CharacterKeyComparer());
            m_CharacterTrack = new List<Character>();
            m_Monsters = new List<CharacterFind>();
            UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, new UIMain.OnUIMainButtonClick(gotoTempPvp));
            ClientEvent.singleton().registerEvent(EventId.CE_CREATE_NPC, new ClientEvent.EventDelegate(onPrefabNpcCreate));
            ClientEvent.singleton().registerEvent(EventId.CreateStatue, new ClientEvent.EventDelegate(onPrefabStatueCreate));
            ClientEvent.singleton().registerEvent(EventId.CE_CREATE_Organ, new ClientEvent.EventDelegate(onPrefabObstacleCreate));
        }

        #region public
        /// <summary>
        /// Bounds of the current room, as read in LoadPlayerLocal. It holds the default value until
        /// that has run.
        /// </summary>
        public Bounds groundBounds
        {
            get
            {
                return mGroundBounds;
            }
        }
        /// <summary>
        /// Queues a buff add until the target character exists. A roleID of 0 stands for the local
        /// player. If a remove for the same buffId is already pending, the two cancel each other
        /// (only one matching entry is consumed) and nothing is queued.
        /// </summary>
        private void recieveAddBuffPack(GM_Buff pack)
        {
            CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.roleType);
            if (pack.roleID == 0)
            {
                // The packet's zero id is replaced with the role id from roleInfo and the local
                // player's type. Buffs meant for the local player are then queued and applied
                // under that key.
                key = new CharacterKey(FTPlayerLocal.roleInfo.m_RoleID, (int)FTPlayerLocal.Instance().type);
            }
            List<GM_Buff> buffs = null;
            bool find = false;
            if (m_RemoveBuffPackBuff.TryGetValue(key, out buffs))
            {
                // Example: removes for buffIds [5, 7] are pending for a key and an add for 7
                // arrives. 7 is taken out, the list becomes [5], and the add is not queued.
                for (int i = 0; i != buffs.Count; ++i)
                {
                    if (buffs[i] != null && buffs[i].buffId == pack.buffId)
                    {//抵消
                        buffs.RemoveAt(i);
                        find = true;
                        break;
                    }
                }
                // An empty list is removed so that handleBuffPackBuff does not keep visiting the
                // key.
                if (buffs.Count == 0)
                {
                    m_RemoveBuffPackBuff.Remove(key);
                }
            }

            if (!find)
            {
                if (m_AddBuffPackBuff.TryGetValue(key, out buffs))
                {
                    // Several adds per key are kept in arrival order, and handleBuffPackBuff
                    // applies them in that order.
                    buffs.Add(pack);
                }
                else
                {
                    buffs = new List<GM_Buff>();
                    buffs.Add(pack);
                    m_AddBuffPackBuff.Add(key, buffs);
                }
            }
        }
        /// <summary>
        /// Mirror of recieveAddBuffPack: a remove cancels one pending add with the same buffId,
        /// otherwise it is queued.
        /// </summary>
        private void recieveRemoveBuffPack(GM_Buff pack)
        {
            CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.roleType);
            if (pack.roleID == 0)
            {
                key = new CharacterKey(FTPlayerLocal.roleInfo.m_RoleID, (int)FTPlayerLocal.Instance().type);
            }
            bool find = false;
            List<GM_Buff> buffs = null;
            if (m_AddBuffPackBuff.TryGetValue(key, out buffs))
            {//vanish
                // Example: adds for buffIds [3, 3] are pending and a remove for 3 arrives. Only
                // the first 3 is taken out, leaving [3] queued, and the remove itself is not
                // queued.
                for (int i = 0; i != buffs.Count; ++i)
                {
                    if (buffs[i] != null && buffs[i].buffId == pack.buffId)
                    {
                        buffs.RemoveAt(i);
                        find = true;
                        break;
                    }
                }
                if (buffs.Count == 0)
                {
                    m_AddBuffPackBuff.Remove(key);
                }
            }
            if (!find)
            {
                if (m_RemoveBuffPackBuff.TryGetValue(key, out buffs))
                {
                    // Queued removes for a key keep their arrival order until the character
                    // exists.
                    buffs.Add(pack);
                }
                else
                {
                    buffs = new List<GM_Buff>();
                    buffs.Add(pack);
                    m_RemoveBuffPackBuff.Add(key, buffs);
                }
            }
        }
        /// <summary>
        /// Applies queued buff adds, then removes, for characters that now exist. Entries for
        /// characters not yet loaded stay queued for a later frame.
        /// </summary>
        private void handleBuffPackBuff()
        {
            if (m_AddBuffPackBuff.Count != 0)
            {
                // Iterates over a copy because entries are removed from the live dictionary inside
                // the loop.
                Dictionary<CharacterKey, List<GM_Buff>> tmpTrack = new Dictionary<CharacterKey, List<GM_Buff>>(m_AddBuffPackBuff);
                foreach (KeyValuePair<CharacterKey, List<GM_Buff>>pair in tmpTrack)
                {
                    // A key leaves the map only when its character exists. All of its entries are
                    // then applied in one pass, never part of them.
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    foreach (GM_Buff pack in pair.Value)
                    {
                        ch.addBuff(pack);
                    }
                    m_AddBuffPackBuff.Remove(pair.Key);
                }
            }
            // Runs after the add pass. By the queueing rules no buffId for one key is waiting in
            // both maps, so the order of the two passes does not cancel anything.
            if (m_RemoveBuffPackBuff.Count != 0)
            {
                Dictionary<CharacterKey, List<GM_Buff>> tmpTrack = new Dictionary<CharacterKey, List<GM_Buff>>(m_RemoveBuffPackBuff);
                foreach (KeyValuePair<CharacterKey, List<GM_Buff>> pair in tmpTrack)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    foreach (GM_Buff pack in pair.Value)
                    {
                        ch.removeBuff(pack);
                    }
                    m_RemoveBuffPackBuff.Remove(pair.Key);
                }
            }
        }

        /// <summary>
        /// Creates the instance on the first call, which also runs the constructor's button and
        /// event registrations. Every later call returns that same instance.
        /// </summary>
        public static FTCharacterManager GetManager()
        {
            if (mManager == null)
            {
                mManager = new FTCharacterManager();
            }
            return mManager;
        }


        public GameObject MoveTarget
        {
            get
            {
                return mMoveTarget;
            }
        }

        #endregion

        #region Path
        //generate character
        static Transform s_NpcGroupHolder = null;
        static Transform s_CharacterHolder = null;
        /// <summary>
        /// Creates, on first use, a holder under the scene manager's transform with a zero local
        /// pose and a quest-state component. It is cached in a static field and created again when
        /// Unity reports the cached object destroyed.
        /// </summary>
        public Transform npcGroup()
        {
            if (s_NpcGroupHolder == null)
            {
                s_NpcGroupHolder = new GameObject("NpcHolder").transform;
                s_NpcGroupHolder.parent = FTSceneManager.GetManager().transform;
                s_NpcGroupHolder.transform.localPosition = Vector3.zero;
                s_NpcGroupHolder.transform.localRotation = Quaternion.identity;
                s_NpcGroupHolder.gameObject.AddComponent<FTServicerQuestState>();
            }
            return s_NpcGroupHolder;
        }

        /// <summary>
        /// Same lazy holder pattern for characters and obstacles, without the quest-state
        /// component. Loaded roles and monsters are parented here.
        /// </summary>
        Transform characterHolder()
        {
            if (s_CharacterHolder == null)
            {
                s_CharacterHolder = new GameObject("characterHolder").transform;
                s_CharacterHolder.parent = FTSceneManager.GetManager().transform;
                s_CharacterHolder.transform.localPosition = Vector3.zero;
                s_CharacterHolder.transform.localRotation = Quaternion.identity;
            }
            return s_CharacterHolder;
        }

		/// <summary>
		/// Builds a new list on every call from the characters of type CT_Npc. The as cast yields
		/// null for any such character that is not an Npc instance.
		/// </summary>
		public List<Npc> getNpcs()
		{
			List<Npc> npcs = new List<Npc>();
			foreach(Character npc in m_Charaters.Values)
			{
				if (npc.type == CharacterType.CT_Npc)
				{
					npcs.Add( npc as Npc );
				}
			}
			return npcs;
		}

        /// <summary>
        /// Returns the first CT_Statue in enumeration order, or null when there is none.
        /// </summary>
        public Statue GetCurrentStatue()
        {
            foreach (Character npc in m_Charaters.Values)
            {
                if (npc.type == CharacterType.CT_Statue)
                {
                    return npc as Statue;
                }
            }
            return null;
        }

		/// <summary>
		/// Started by onPrefabNpcCreate. It waits for Npc.createNpc to fill holder and then
		/// registers the result. If the key is already taken, the map keeps its old entry.
		/// </summary>
		private IEnumerator createNpc(PrefabNpcCreate data)
		{
			Character.Holder holder = new Character.Holder();

			Transform parent = npcGroup();
			yield return FTSceneManager.GetManager().StartCoroutine(Npc.createNpc(holder, parent, data.Obj,data.NPCID, data.Audio));
			if (!m_Charaters.ContainsKey(holder.ch.key))
			{
				m_Charaters.Add(holder.ch.key, holder.ch);
			}
		}

        /// <summary>
        /// The scene is checked again after the load, because the player may have left the city
        /// while the statue was loading.
        /// </summary>
        private IEnumerator createStatue(StatueCreate data)
        {
            FTSceneMain mainscene = FTSceneManager.GetManager().getMainScene();
            if (mainscene == null || mainscene.type != SceneType.ST_City)
            {
                yield break;
            }
            // The holder is filled by the statue coroutine below; a null result registers nothing.
            Character.Holder holder = new Character.Holder();

            Transform parent = npcGroup();
            yield return FTSceneManager.GetManager().StartCoroutine(Statue.CreatePlayerStatue(holder, data.ProfessionID, data.FashionList, data.WeaponID));
            if (holder.ch != null)
            {
                if (!m_Charaters.ContainsKey(holder.ch.key))
                {
                    m_Charaters.Add(holder.ch.key, holder.ch);
                }
                mainscene = FTSceneManager.GetManager().getMainScene();
                if (mainscene == null || mainscene.type != SceneType.ST_City)
                {
                    // destoryCharacter only queues a statue, so it leaves the map and is destroyed
                    // at the next Update.
                    GetManager().destoryCharacter(holder.ch);
                }
            }
        }

        /// <summary>
        /// Sends a join request with fb id 10000 and changes no local state. The reply comes back
        /// through the registered handlers.
        /// </summary>
        public void gotoTempPvp()
        {
            GM_RequestPVP pvp = new GM_RequestPVP();
            pvp.fbID = (uint)10000;
            FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_REQUEST_JOIN_QUNPI, pvp);
        }

        /// <summary>
        /// The three event handlers cast the payload and run the matching coroutine on the scene
        /// manager, since this class is not a MonoBehaviour and cannot start coroutines itself.
        /// </summary>
        void onPrefabNpcCreate(EventId eveId, EventBase data)
        {
            PrefabNpcCreate create = data as PrefabNpcCreate;
            FTSceneManager.GetManager().StartCoroutine( createNpc(create) );
        }
       
        void onPrefabStatueCreate(EventId eveId, EventBase data)
        {
            StatueCreate create = data as StatueCreate;
            FTSceneManager.GetManager().StartCoroutine(createStatue(create));
        }
		
		void onPrefabObstacleCreate(EventId eveId, EventBase data)
		{
			PrefabOrganCreate create = data as PrefabOrganCreate;
			FTSceneManager.GetManager().StartCoroutine(createObstacle(create));
		}
		
		/// <summary>
		/// Same flow as createNpc, but the obstacle is parented under the character holder rather
		/// than the NPC holder.
		/// </summary>
		IEnumerator createObstacle(PrefabOrganCreate data)
		{
			Character.Holder holder = new Character.Holder();
			
			Transform parent = characterHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(Obstacles.createObstacle(holder, parent, data));
			if(!m_Charaters.ContainsKey(holder.ch.key))
			{
				m_Charaters.Add(holder.ch.key, holder.ch);
			}
		}

		/// <summary>
		/// Registers a character built elsewhere. It returns false and keeps the existing entry
		/// when the key is already taken.
		/// </summary>
		public bool addLocalCharacter(Character ch)
		{
			CharacterKey key = ch.key;
			if (m_Charaters.ContainsKey(key))
			{
				return false;
			}
			else
			{
				m_Charaters.Add(key, ch);
				return true;
			}
		}

		/// <summary>
		/// Convenience overload: runs the full loader with no callback and the monster flag left
		/// false, so monsters go into the main character map.
		/// </summary>
		public IEnumerator addCharacter(GM_RoleEntryInfo data)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(data, null));
		}

        /// <summary>
        /// Loads one role and registers it. The key is added to m_LoadingKey before the first yield
        /// so that a second packet for the same key arriving mid-load is dropped instead of
        /// starting a duplicate load. When b is true, monsters go to m_Monsters for getMonster
        /// rather than into m_Charaters.
        /// </summary>
        public IEnumerator addCharacter(GM_RoleEntryInfo data, AddRoleEndDelegate callBack, bool b = false)
		{
			// An id of 0 is replaced by the packet object's hash code so the role still gets a
			// distinct key.
			if (data.id == 0)
			{
				data.id = data.GetHashCode();
			}
			// The key is built after the id is filled in, so a packet object keeps the same key if
			// it is offered twice.
			CharacterKey key = new CharacterKey(data.id, data.type);
			if (getCharacter(key) != null)
			{
				yield break;
			}
			if (m_LoadingKey.ContainsKey(key))
			{
				yield break;
			}
			Character.Holder holder = new Character.Holder();

            Transform parent = characterHolder();

			m_LoadingKey.Add(key, null);
			FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
			// Without a scene it returns before any model is loaded.
			if (mainScene == null)
			{
				yield break;
			}
            // The scene captured before this yield is compared afterwards, because a scene switch
            // can happen while the model is loading.
            yield return FTSceneManager.GetManager().StartCoroutine(Character.createCharater(holder, data, parent, false));
			
			// The loading mark is cleared before the checks, so a later packet for this key can
			// start a fresh load if this result is thrown away.
			m_LoadingKey.Remove(key);
			// If another path registered the key during the load, this result is not registered
			// and no callback runs.
			if (holder.ch != null && !m_Charaters.ContainsKey(key))
			{
				// The scene changed during the load, so the new object belongs to a scene that is
				// gone and is destroyed instead of being registered.
				if (mainScene == null || FTSceneManager.GetManager().getMainScene() != mainScene)
				{
					holder.ch.destory();

					UnityEngine.Object.Destroy(holder.ch.gameObject);
					yield break;
				}
                Helper.LogError("holder.ch.type=" + holder.ch.type + "/b=" + b);
                // A monster routed to m_Monsters is not in m_Charaters, so getCharacter does not
                // find it. Only getMonster and UnloadPlayers reach it.
                if (holder.ch.type == CharacterType.CT_Monster && b)
                {
                    CharacterFind find = new CharacterFind(holder.ch, false);
                    m_Monsters.Add(find);
                }
                else
                {
                    m_Charaters.Add(key, holder.ch);
                }
                // RoleCreate goes out for every registered non-monster. Monsters raise no event on
                // this path.
                if (holder.ch.type != CharacterType.CT_Monster)
                    ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));
                Helper.LogError("FTCharacterManager m_Monsters.Count=" + m_Monsters.Count + " /firstLoadMonsterCount=" + firstLoadMonsterCount
                    + " /loadEnd=" + loadEnd);
                // 1000 acts as a "no batch count set" marker. setFirstLoadMonsterCount replaces it
                // with a real count, and once that many batch monsters are loaded and loadEnd is
                // set, scene-ready is sent once and the marker is restored.
                if (this.m_Monsters.Count == firstLoadMonsterCount && loadEnd)
                { //批量怪数量判定用
                    ZalveFen.GTListenerFactory.GetInstance().isMonsterReady = true;
                    loadEnd = false;
                    m_loadComplete = true;
                    Helper.LogError("FTCharacterManager Call SendSceneRead");
                    ZalveFen.GTListenerFactory.GetInstance().SendSceneRead();
                    firstLoadMonsterCount = 1000;
                }
                else if (firstLoadMonsterCount == 1000)
                {
                    // Example: setFirstLoadMonsterCount is called three times, giving 3. When
                    // loadEnd is true and the third batch monster is added, scene-ready is sent
                    // and 1000 is restored. While the value is 1000, this branch sends scene-ready
                    // for each character that gets registered.
                    ZalveFen.GTListenerFactory.GetInstance().isMonsterReady = true;
                    loadEnd = false;
                    m_loadComplete = true;
                    ZalveFen.GTListenerFactory.GetInstance().SendSceneRead();
                }
                // The extra "null" string check catches a destroyed UnityEngine.Object target,
                // which is not a C# null but prints as "null".
                if (callBack != null && callBack.Target != null && callBack.Target.ToString() != "null" )
				{
					callBack(holder.ch);
				}
			}
		}
		/// <summary>
		/// Same load sequence as addCharacter, but it passes true to createCharater and always
		/// registers in m_Charaters. It sends no event, runs no callback and makes no scene-ready
		/// check.
		/// </summary>
		public IEnumerator addMonster(GM_RoleEntryInfo data)
		{
			if (data.id == 0)
			{
				data.id = data.GetHashCode();
			}
			CharacterKey key = new CharacterKey(data.id, data.type);
			if (getCharacter(key) != null)
			{
				yield break;
			}
			if (m_LoadingKey.ContainsKey(key))
			{
				yield break;
			}
			Character.Holder holder = new Character.Holder();

			Transform parent = characterHolder();

			m_LoadingKey.Add(key, null);
			FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
			if (mainScene == null)
			{
				yield break;
			}
			yield return FTSceneManager.GetManager().StartCoroutine(Character.createCharater(holder, data, parent, true));
			
			m_LoadingKey.Remove(key);
			if (holder.ch != null && !m_Charaters.ContainsKey(key))
			{
				if (mainScene == null || FTSceneManager.GetManager().getMainScene() != mainScene)
				{
					holder.ch.destory();

					UnityEngine.Object.Destroy(holder.ch.gameObject);
					yield break;
				}
                    m_Charaters.Add(key, holder.ch);
			}
		}
		
		public int firstLoadMonsterCount
		{
			set
			{
				m_FirstLoadMonsterCount = value;
			}
			get
			{
				return m_FirstLoadMonsterCount;
			}
		}
		public bool loadEnd 
		{
			set
			{
				m_loadEnd = value;
			}
			get
			{
				return m_loadEnd;
			}
		}

		/// <summary>
		/// Counts one more batch monster. The first call after the 1000 marker starts counting from
		/// zero: 1000 becomes 0 and then 1, the next call gives 2, and so on.
		/// </summary>
		public void setFirstLoadMonsterCount()
		{
			if (this.firstLoadMonsterCount >= 1000)
			{
				this.firstLoadMonsterCount = this.firstLoadMonsterCount - 1000;
			}
			this.firstLoadMonsterCount = this.firstLoadMonsterCount + 1;
		}
        public bool LoadComplete
        {
            get
            {
                return m_loadComplete;
            }
        }
		/// <summary>
		/// Looks only in m_Charaters. Monsters held in m_Monsters and keys still loading give null.
		/// </summary>
		public Character getCharacter(CharacterKey key)
		{
            Character ch;
            if (m_Charaters.TryGetValue(key, out ch))
            {
                return ch;
            }
            else
            {
                return null;
            }
		}
        /// <summary>
        /// Linear scan that returns the first character with this typeId in enumeration order.
        /// Several characters can share a typeId, and only one of them is returned.
        /// </summary>
        public Character getCharacter(int type_id)
        {
            if (m_Charaters == null)
            {
                return null;
            }
            foreach (Character ch in m_Charaters.Values)
            {
                if (ch == null)
                {
                    continue;
                }
                if (ch.typeId == type_id)
                {
                    return ch;
                }
            }
            return null;
        }

		/// <summary>
		/// Each monster is returned at most once: the first unclaimed match is marked isFind and
		/// later calls skip it.
		/// </summary>
		public Character getMonster(int type_id)
        {
            if (m_Monsters == null)
            {
                return null;
            }
			for (int i = 0; i != m_Monsters.Count; ++i)
			{
				if (m_Monsters[i].isFind)
				{
					continue;
				}
				
                if (m_Monsters[i].ch.typeId == type_id)
                {
					// Nothing here resets the claim. The list is emptied by UnloadPlayers instead.
					m_Monsters[i].isFind = true;
					return m_Monsters[i].ch;
                }
            }
            return null;
        }


        /// <summary>
        /// Counts characters on the local player's side (is_self) or on other sides. The local
        /// player is included when it is in the map.
        /// </summary>
        public int getPlayerNum(bool is_self)
        {
            int n = 0;
            // Characters of every type are counted, NPCs and monsters included, as long as they
            // are in m_Charaters.
            foreach (Character ch in m_Charaters.Values)
            {
                if (ch == null)
                {
                    continue;
                }
                else if (ch.standPoint == FTPlayerLocal.Instance().standPoint && is_self)
                {
                    ++n;
                }
                else if (ch.standPoint != FTPlayerLocal.Instance().standPoint && !is_self)
                {
                    ++n;
                }
            }
            return n;
        }
		/// <summary>
		/// maybe failed if it is monster.
		/// </summary>
		/// <param name="ch"></param>
		public bool destoryCharacter(Character ch)
		{
            // Matches by reference, not by key. A pet is removed and destroyed at once, and the
            // method returns straight after, so the enumeration never continues past the change.
            // Any other type is only queued for the next Update.
            foreach (KeyValuePair<CharacterKey, Character> pair in m_Charaters)
            {
                if (pair.Value == ch)
                {
                    if (ch.type == CharacterType.CT_Pet)
                    {
                        m_Charaters.Remove(ch.key);
                        ch.destory();

                        UnityEngine.Object.Destroy(ch.gameObject);
                        return true;
                    }
                    m_CharacterTrack.Add(ch);
                    return true;
                }
            }
            return false;
		}
		
		/// <summary>
		/// The role info is parsed and exp initialized before battleId takes the server id. Later
		/// dungeon and cross-server paths can overwrite battleId again.
		/// </summary>
		public void OnPlayerLocalLogin(GM_CheckRoleInfo info)
		{
			FTPlayerLocal.Instance().parseRoleBaseInfo(info);
            LocalExpInfo.getinstance().Init();
			//id by the server
            FTPlayerLocal.Instance().battleId = info.id;

            Helper.Log("player login " + info.name);

            ModelManager.GetModelManager().OnPlayerLogin();
		}

        /// <summary>
        /// The local action is applied at once only if it belongs to the current scene. Otherwise
        /// it is buffered under its key, replacing any earlier one.
        /// </summary>
        public void OnPlayerLocalDungeonLogin(GM_NetRoleAction info)
        {

            if (mScene != null && info.sceneID == mScene.id)
            {
                handleActionNetPack(info);
            }
            else
            {
                CharacterKey key = new CharacterKey(info.id, info.type);
                if (m_ActionPackBuff.ContainsKey(key))
                {
                    m_ActionPackBuff[key] = info;
                }
                else
                {
                    m_ActionPackBuff.Add(key, info);
                }
            }
        }
		
		#endregion
		#region LoadScene
		
		/// <summary>
		/// Records the new scene and reopens handleNetPackBuff. From the next Update, buffered
		/// entries whose sceneID matches this scene's id become eligible.
		/// </summary>
		public void OnSceneMainLoadComplete(FTSceneMain scene)
		{
			mScene = scene;
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().ContinueFind());

            m_HasHandleAppendPack = false;
		}
		/// <summary>
		/// Online, the local player is spawned from its buffered entry. In a local battle an entry
		/// is built from scene-manager settings, with fashion padded to exactly 4 slots with 0.
		/// </summary>
		public IEnumerator LoadPlayerLocal(FTSceneMain scene)
		{
			// The room bounds are read first, because PosWorldToServer below and every later
			// conversion use them.
			FTGameScene gameScene = scene.GetComponentInChildren<FTGameScene>();
            mGroundBounds = gameScene.currentRoom.GetBounds();
			// The path is looked up relative to the scene object, and the scene needs this child
			// for the marker to be found.
			mMoveTarget = ((FTSceneMain)(scene)).transform.Find("scene/move target").gameObject;
            if (!BattleBase.localBattle())
            {
                //sychronize local player
				GM_RoleEntryInfo localRolePack = null;
				// The local player's entry is taken out of the buffer before it spawns, so
				// handleNetPackBuff does not spawn it a second time.
				if (m_NewRolePackBuff.TryGetValue(FTPlayerLocal.Instance().key, out localRolePack))
                {
                    m_NewRolePackBuff.Remove(FTPlayerLocal.Instance().key);
                    yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(localRolePack));
                }
            }
            else
            {
                // Offline, the start point is converted to server coordinates so that the built
                // entry has the same shape as a server packet.
                FTStartPoint startPoint = gameScene.GetComponentInChildren<FTStartPoint>();
                Vector2 pos = PosWorldToServer(startPoint.transform.position);
				GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
				entry.posX = pos.x;
				entry.posy = pos.y;
                entry.id = FTPlayerLocal.Instance().id;
                FTPlayerLocal.Instance().battleId = FTPlayerLocal.Instance().id;
				entry.type = (int)CharacterType.CT_Local;
				entry.typeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
				entry.standPoint = 0;
				entry.petTypeID = FTSceneManager.GetManager().petId;
				entry.equipId = FTSceneManager.GetManager().weaponId;
				entry.equiplevel = FTSceneManager.GetManager().stengthLv;
			
			
				// Example: a fashion array [a, b] gives [a, b, 0, 0], and an array of six values
				// keeps only its first four.
				for (int i = 0; i != 4; ++i)
				{
					if (i < FTSceneManager.GetManager().fashionInfo.Length)
					{
						entry.fashionInfo.Add(FTSceneManager.GetManager().fashionInfo[i]);
					}
					else
					{
						entry.fashionInfo.Add(0);
					}
				}
				for (int i = 0; i != FTSceneManager.GetManager().skillData.Count; ++i)
				{
					entry.skillData.Add(FTSceneManager.GetManager().skillData[i]);
				}
				GM_BattleRoleInfo details = null;
				// Player types take profession and level details with both move speeds set to
				// 10000. Other types take monster details by typeId.
				if (RoleConfigData.getAssertRoleType(entry.typeId) == CharacterType.CT_Player)
				{
                    Character.getLocalPlayerDetails((int)FTSceneManager.GetManager().profession, (int)FTSceneManager.GetManager().seeRoleLv, out details);
                    details.copymovespeed = 10000;
                    details.townmovespeed = 10000;
				}
				else
				{
					Character.getLocalMonsterDetails(entry.typeId, out details);
				}
				// Without details, the entry goes out with no fullInfo and no name.
				if (details != null)
				{
					entry.fullInfo.Add(details);
					entry.name = details.name;
				}
                yield return FTSceneManager.GetManager().StartCoroutine(GetManager().addCharacter(entry));
            }
			// After the local player, buffered entries of other players for this scene are spawned
			// one at a time. The map is copied because packet handlers can add to
			// m_NewRolePackBuff while this coroutine waits on each load.
			if (m_NewRolePackBuff.Count != 0 && BattleBase.singleton() != null)
			{
				List<CharacterKey> tmpRemove = new List<CharacterKey>();
				foreach (KeyValuePair<CharacterKey, GM_RoleEntryInfo> data in new Dictionary<CharacterKey, GM_RoleEntryInfo>(m_NewRolePackBuff))
				{
					GM_RoleEntryInfo entryInfo = data.Value;
                    // Only CT_Player entries for this scene are taken. Monsters and other types
                    // stay for handleNetPackBuff.
                    if (mScene.id == entryInfo.sceneID && entryInfo.type == (uint)CharacterType.CT_Player)
                    {
                        yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));
                        tmpRemove.Add(data.Key);
                    }
				}
				if (tmpRemove.Count != 0)
				{
					for (int remove_idx = 0; remove_idx != tmpRemove.Count; ++remove_idx)
					{
						m_NewRolePackBuff.Remove(tmpRemove[remove_idx]);
					}
				}
			}
		}

		/// <summary>
		/// Counts living players other than the local one. getOnRandomplayer accepts ids from 1 up
		/// to this count.
		/// </summary>
		public int getPlayerNum()
		{
			int count = 0;
			if (m_Charaters == null || m_Charaters.Values.Count == 0)
			{
				return count;
			}
			foreach(Character ch in m_Charaters.Values)
			{
				if (ch == FTPlayerLocal.Instance())
				{
					continue;
				}
				if (ch != null && ch.type == CharacterType.CT_Player && !ch.hasBodyState(BodyState.BS_Die))
				{
					++count;
				}
			}
			return count;
		}

        /// <summary>
        /// id is a 1-based position among living players other than the local one, in dictionary
        /// order. Out of range gives null.
        /// </summary>
        public Character getOnRandomplayer(int id)
        {
            int seen = 0;
            foreach (Character ch in m_Charaters.Values)
            {
                if (ch == FTPlayerLocal.Instance())
                {
                    continue;
                }
                if (ch == null || ch.type != CharacterType.CT_Player || ch.hasBodyState(BodyState.BS_Die))
                {
                    continue;
                }
                ++seen;
                if (id == seen)
                {
                    if (ch != null)
                    {
                        return ch;
                    }
                }
            }
            return null;
        }

		/// <summary>
		/// Maps are copied and cleared before any destory call runs, so code triggered by destroy
		/// sees an empty manager. The local player is destroyed first and skipped in the loop.
		/// </summary>
		public void UnloadPlayers()
		{
            SceneObjPickEff.singleton().cleanup();

            // Pending deferred destroys are dropped without calling destory here. Characters among
            // them that are still in m_Charaters are destroyed by the loop below.
            if (m_CharacterTrack.Count != 0)
            {
                m_CharacterTrack.Clear();
            }
			Dictionary<CharacterKey, Character> characters = new Dictionary<CharacterKey, Character>(m_Charaters);
			List<CharacterFind> monsters = new List<CharacterFind>(m_Monsters);

			m_Charaters.Clear();
			m_Monsters.Clear();

			// The local player is destroyed even when it is not in the map.
			FTPlayerLocal.Instance().destory();
			foreach(Character ch in characters.Values)
			{
				if (ch != null && ch != FTPlayerLocal.Instance())
				{
					ch.destory();
				}
			}
			
			for (int i = 0; i != monsters.Count; ++i)
			{
				if (monsters[i].ch != null)
				{
					monsters[i].ch.destory();
				}
			}

            characters.Clear();
            monsters.Clear();

            // Only these buffers are cleared. New-role entries, buff adds and removes, HP/MP
            // changes and monster targets are left as they are, so their entries carry over to the
            // next scene.
            m_ActionPackBuff.Clear();
            m_DiePackBuff.Clear();
            m_DamagePackBuff.Clear();
            m_LeavePackBuff.Clear();

            m_LoadingKey.Clear();
			
            m_AttriCHangePackBuff.Clear();
            m_RoleShowChangeBuff.Clear();
            m_RoleTitleChangeBuff.Clear();
            m_RoleNameChangeBuff.Clear();
            m_RoleGangChangeBuff.Clear();
            m_RoleTopShowLvBuff.Clear();
		}
		
		/// <summary>
		/// Applies damage to characters that are loaded. Packets for missing characters stay
		/// buffered. Handled packets are collected and removed after the loop, because a List
		/// cannot be changed while it is being enumerated.
		/// </summary>
		void handleDamage()
		{
           foreach (GM_Damage pack in m_DamagePackBuff)
            {
                CharacterKey damagerKey = new CharacterKey(pack.damagerId, pack.damagerType);
               Character damager = null;
                if (!m_Charaters.TryGetValue(damagerKey, out damager))
                {
                   continue;
                }
				damager.beAttack(pack);
                m_DamagePackTrack.Add(pack);
            }
            if (m_DamagePackBuff.Count != 0)
            {
                foreach (GM_Damage data in m_DamagePackTrack)
                {
                    m_DamagePackBuff.Remove(data);
                }
                m_DamagePackTrack.Clear();
            }
		}

		/// <summary>
		/// Pending monster target packets are kept until handleMonsterTargetPack finds the monster,
		/// then removed through the track list.
		/// </summary>
		void handleTargetChange()
		{
            foreach (KeyValuePair<CharacterKey, GM_SetAttack> pair in m_TargetPackBuff)
            {
                if (!handleMonsterTargetPack(pair.Value))
                {
                    continue;
                }
                m_TargetPackTrack.Add(pair.Key);
            }
            if (m_TargetPackTrack.Count != 0)
            {
                foreach (CharacterKey pair in m_TargetPackTrack)
				{
					m_TargetPackBuff.Remove(pair);
				}
                m_TargetPackTrack.Clear();
            }
		}
		
		/// <summary>
		/// The AI is disabled before gotoDie so that it cannot issue new actions for a dead
		/// character. Obstacles are reported through a separate battle callback.
		/// </summary>
		void handleDie()
		{
           foreach (KeyValuePair<CharacterKey, GM_NotifyDie> pair in m_DiePackBuff)
            {
                // A death notice for a character that is not loaded stays for a later frame.
                Character ch = getCharacter(pair.Key);
                if (ch == null)
                {
                    continue;
                }
                m_DiePackTrack.Add(pair.Key);
                if (ch.ai != null)
                {
                    ch.ai.setEnable(false);
                }
                ch.gotoDie(false);
                if (BattleBase.singleton() != null)
                {
                    // For the local player, onLocalPlayerDie runs and then, because the obstacle
                    // check is separate, onRoleDie as well.
                    if (ch == FTPlayerLocal.Instance())
                    {
                        BattleBase.singleton().onLocalPlayerDie();
                    }
					// Exact type comparison: a subclass of Obstacles goes to onRoleDie, not to
					// onObstacleDestory.
					if(ch.GetType() == typeof(Obstacles))
					{
						BattleBase.singleton().onObstacleDestory((Obstacles)ch);
					}
					else
					{
						BattleBase.singleton().onRoleDie(ch);
	                }
                }
            }

            if (m_DiePackTrack.Count != 0)
            {
                foreach (CharacterKey data in m_DiePackTrack)
                {
                    m_DiePackBuff.Remove(data);
                }
                m_DiePackTrack.Clear();
            }
		}

		/// <summary>
		/// destoryCharacter only defers the removal, so ch is still valid for the battle callbacks
		/// below.
		/// </summary>
		void handleLeave()
		{
           foreach (KeyValuePair<CharacterKey, GM_LeaveBattle> pair in m_LeavePackBuff)
            {
                Character ch = getCharacter(pair.Key);
                if (ch == null)
                {
                    continue;
                }
                destoryCharacter(ch);
                if (BattleBase.singleton() != null)
                {
                    // The same local-player and obstacle split as in handleDie, using the leave
                    // callbacks.
                    if (ch == FTPlayerLocal.Instance())
                    {
                        BattleBase.singleton().onLocalPlayerLeave();
                    }
						if(ch.GetType() == typeof(Obstacles))
						{
							BattleBase.singleton().onObstacleLeave((Obstacles)ch);
						}
						else
						{
						BattleBase.singleton().onRoleLeave(ch);
	                }
                }
                // A key is tracked only after its callbacks have run. A leave notice for a missing
                // character stays buffered.
                m_LeavePackTrack.Add(pair.Key);
            }
            if (m_LeavePackTrack.Count != 0)
            {
                foreach (CharacterKey data in m_LeavePackTrack)
                {
                    m_LeavePackBuff.Remove(data);
                }
                m_LeavePackTrack.Clear();
            }
		}
		/// <summary>
		/// Per-frame order matters. Deferred destroys run first, then buffered new roles are
		/// spawned, then per-character changes are applied. Die runs before leave so a character
		/// that dies and leaves in the same frame still exists when its death is handled.
		/// </summary>
		public void Update()
		{
            FlyerManager.singleton().update();
            if (m_CharacterTrack.Count != 0)
            {
                // Each queued character is removed from the map by its key before destory runs,
                // the same order UnloadPlayers uses.
                for (int i = 0; i != m_CharacterTrack.Count; ++i)
                {
                    Character ch = m_CharacterTrack[i];
                    if (ch != null)
                    {
                        m_Charaters.Remove(ch.key);
                        ch.destory();
                    }
                }
                m_CharacterTrack.Clear();
            }
			handleNetPackBuff();

			UpdatePlayerLocal();

            handleRoleShowChange();

            handleAttriChange();

			handleDamage();

			handleHpMpValChangeBuff();

            handleBuffPackBuff();

			handleTargetChange();

			handleDie();

            handleLeave();
            SceneObjPickEff.singleton().update();
		}
		
		/// <summary>
		/// Clicks within 0.2 units of the player are ignored. The facing direction is flattened to
		/// the XZ plane so that the player does not tilt.
		/// </summary>
		public void TouchGround(RaycastHit hitInfo)
		{
			if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_NoControler))
			{
				return;
			}
            // The marker sits 0.01 above the hit point, and the distance test uses this raised
            // point. Example: player at (0,0,0) and a hit at (0.1,0,0.1) give a distance of about
            // 0.14, below 0.2, so nothing changes.
            Vector3 pos = new Vector3(hitInfo.point.x, hitInfo.point.y + 0.01f, hitInfo.point.z);
            Vector3 local_pos = FTPlayerLocal.Instance().pos;
            if ((pos - local_pos).magnitude > 0.2f)
            {
                mMoveTarget.SetActive(true);
                mMoveTarget.transform.position = pos;

                float theta;
                Vector3 axis;
				// Aligns the marker's up axis with the surface normal at the clicked point.
				Quaternion.FromToRotation(mMoveTarget.transform.up, hitInfo.normal).ToAngleAxis(out theta, out axis);
				// The rotation is relative to the marker's current up axis, so each click turns it
				// from its previous pose onto the new normal.
				mMoveTarget.transform.Rotate(axis, theta);
				Vector3 dir = pos - local_pos;
				FTPlayerLocal.Instance().setDirection(new Vector3(dir.x, 0.0f, dir.z));
            }
		}

		void UpdatePlayerLocal()
		{
		}
		
		#endregion
		
		#region Packet
		/// <summary>
		/// Binds every message this class handles. Several messages share one handler, which then
		/// switches on packet.command.
		/// </summary>
		public void RegisterLogicMessageHandler()
		{
			foreach (GameMessage gm in COMMANDS)
			{
				MessageRecieveHandle.singleton().RegisterMessageHandler(gm, OnRecvMessage);
			}
			foreach (GameMessage gm in COMMANDS_DUNGEON)
			{
				MessageRecieveHandle.singleton().RegisterMessageHandler(gm, OnRecvMessageDungeon);
			}

			//append role from other server for battleock
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, roleAppendReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_BATTLE_NEW_CHARACTER, roleAppendReturn);
			//set action statue
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_ACTION, actionReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_BROADCAST_BATTLESCENE, actionReturn);
			//init dungeon
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_JOINBATTLE, acrossServerInfoReturn);
			
			//relive
			MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_RELIVE, getRoleRelive);
            //attribute change
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_BROADCAST_FIGHTDATA_CHANGE, roleAttriChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_FB_RESET_RETURN, resetPosReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_SCENE_RESET_RETURN, resetPosReturn);
            //hp/mp changed
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_BROADCAST_HPMPNOW_CHANGE, hpMpValChangeReturn);
            //fashion/name/titile/gang change
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_SHOW_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_NAME_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_TITLE_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_GANG_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_VIP_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_TOPFIGHTDATA_CHANGE, roleShowChangeReturn);

            //buff
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_REQUEST_ALL_BUFF_RETURN, allBuffReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_ADD_BUFF_NOTIFY, addBuffReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_REMOVE_BUFF_NOTIFY, removeBuffReturn);

            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_START_DANCE, StartDance);
            //role dance exp add
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_DANCE_EXPADD, DaneExpAdd);
            //pet
            MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ROLE_PET_CHANGE, rolePetChangeReturn);
		}

		/// <summary>
		/// Only the local player's pet is changed. Packets for other characters are ignored.
		/// </summary>
		void rolePetChangeReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_PetChange pet_change = FTGameClient.DeserializeProtoBuf<GM_PetChange>(packet);
			CharacterKey key = new CharacterKey(pet_change.id, (int)pet_change.type);
			Character res = getCharacter(key);
			if (res != null && res.type == CharacterType.CT_Local)
			{
                ((Player)res).petAdvace = pet_change.petadvance;

				FTSceneManager.GetManager().StartCoroutine( ((Player)res).changePet(pet_change.petType, pet_change.petName ) );
			}
		}
        /// <summary>
        /// The dance starts only outside battle scenes, and the packet body is not read.
        /// </summary>
        void StartDance(FTGameClient client, GTNetPacket packet)
        {
            FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
            if (mainScene != null && !mainScene.isBattle())
            {
                FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Dance1);
            }
        }
        /// <summary>
        /// Shows the gained exp when the fight UI exists. Outside battle it also raises
        /// AddExpEvent.
        /// </summary>
        void DaneExpAdd(FTGameClient client, GTNetPacket packet)
        {
            GM_DanceExp exp_info = FTGameClient.DeserializeProtoBuf<GM_DanceExp>(packet);
            if (FightSceneUI.singleton() != null)
            {
                FightSceneUI.singleton().showAttriChange(100, exp_info.exp);
            }
            if (BattleBase.singleton() == null)
            {
                ClientEvent.singleton().sendEvent(EventId.AddExpEvent, new CharacterExpType(0));
            }
          
        }
        /// <summary>
        /// Every buff in the full list goes through the same queue as a single add, so a pending
        /// remove can cancel one of them.
        /// </summary>
        void allBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_PlayerBuffPack pack = FTGameClient.DeserializeProtoBuf<GM_PlayerBuffPack>(packet);
            foreach (GM_Buff buff in pack.buffs)
            {
                recieveAddBuffPack(buff);
            }
        }
        void addBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_Buff pack = FTGameClient.DeserializeProtoBuf<GM_Buff>(packet);
            recieveAddBuffPack(pack);
        }

        void removeBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_Buff pack = FTGameClient.DeserializeProtoBuf<GM_Buff>(packet);
            recieveRemoveBuffPack(pack);
        }

        /// <summary>
        /// One handler for six commands. VIP changes are applied at once and dropped if the
        /// character is missing or not a player; the other five kinds are buffered latest-per-key
        /// for handleRoleShowChange.
        /// </summary>
        void roleShowChangeReturn(FTGameClient client, GTNetPacket packet)
        {
            if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_SHOW_CHANGE)
            {
                GM_RoleShowChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleShowChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleShowChangeBuff.ContainsKey(key))
                {
                    m_RoleShowChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleShowChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_NAME_CHANGE)
            {
                GM_RoleNameChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleNameChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleNameChangeBuff.ContainsKey(key))
                {
                    m_RoleNameChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleNameChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_TITLE_CHANGE)
            {
                GM_RoleTitleChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleTitleChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleTitleChangeBuff.ContainsKey(key))
                {
                    m_RoleTitleChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleTitleChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_GANG_CHANGE)
            {
                GM_RoleGangChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleGangChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleGangChangeBuff.ContainsKey(key))
                {
                    m_RoleGangChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleGangChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_VIP_CHANGE)
            {
                GM_VIPChange pack = FTGameClient.DeserializeProtoBuf<GM_VIPChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                Character ch = getCharacter(key);
                if (ch == null)
                {
                    return;
                }
                if(ch.type!=CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                {
                    return;
                }
                Player player = ch as Player;
                if (player != null)
                {
                    player.vip_lvChange(pack);
                }
            }
            else if (packet.command == (int)GameMessage.GM_NOTIFY_ROLE_TOPFIGHTDATA_CHANGE)
            {
                GM_RoleTopFightDataChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleTopFightDataChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleTopShowLvBuff.ContainsKey(key))
                {
                    m_RoleTopShowLvBuff[key] = pack;
                }
                else
                {
                    m_RoleTopShowLvBuff.Add(key, pack);
                }
            }
        }

        /// <summary>
        /// Each of the five maps follows the same pattern: apply to a loaded player or the local
        /// player, collect its key, then remove the collected keys. An entry whose character is
        /// loaded but is not a player stays and is checked again every frame.
        /// </summary>
        void handleRoleShowChange()
        {
            if (m_RoleShowChangeBuff.Count != 0)
            {
                m_KeyTrack.Clear();
                foreach (KeyValuePair<CharacterKey, GM_RoleShowChange> pair in m_RoleShowChangeBuff)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.fashionShowChange(pair.Value);
                    m_KeyTrack.Add(pair.Key);
                }
                if (m_KeyTrack.Count != 0)
                {
                    foreach (CharacterKey pair in m_KeyTrack)
                    {
                        m_RoleShowChangeBuff.Remove(pair);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleNameChangeBuff.Count != 0)
            {
                m_KeyTrack.Clear();
                foreach (KeyValuePair<CharacterKey, GM_RoleNameChange> pair in m_RoleNameChangeBuff)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.nameChange(pair.Value);
                    m_KeyTrack.Add(pair.Key);
                }
                if (m_KeyTrack.Count != 0)
                {
                    foreach (CharacterKey pair in m_KeyTrack)
                    {
                        m_RoleNameChangeBuff.Remove(pair);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleTitleChangeBuff.Count != 0)
            {
                m_KeyTrack.Clear();
                foreach (KeyValuePair<CharacterKey, GM_RoleTitleChange> pair in m_RoleTitleChangeBuff)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.titleChange(pair.Value);
                    m_KeyTrack.Add(pair.Key);
                }
                if (m_KeyTrack.Count != 0)
                {
                    foreach (CharacterKey pair in m_KeyTrack)
                    {
                        m_RoleTitleChangeBuff.Remove(pair);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleGangChangeBuff.Count != 0)
            {
                m_KeyTrack.Clear();
                foreach (KeyValuePair<CharacterKey, GM_RoleGangChange> pair in m_RoleGangChangeBuff)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.gangChange(pair.Value);
                    m_KeyTrack.Add(pair.Key);
                }
                if (m_KeyTrack.Count != 0)
                {
                    foreach (CharacterKey pair in m_KeyTrack)
                    {
                        m_RoleGangChangeBuff.Remove(pair);
                    }
                    m_KeyTrack.Clear();
                }
            }

            if (m_RoleTopShowLvBuff.Count != 0)
            {
                m_KeyTrack.Clear();
                foreach (KeyValuePair<CharacterKey, GM_RoleTopFightDataChange> pair in m_RoleTopShowLvBuff)
                {
                    Character ch = getCharacter(pair.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player && ch.type != CharacterType.CT_Local)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.duelLvChange(pair.Value);
                    m_KeyTrack.Add(pair.Key);
                }
                if (m_KeyTrack.Count != 0)
                {
                    foreach (CharacterKey pair in m_KeyTrack)
                    {
                        m_RoleTopShowLvBuff.Remove(pair);
                    }
                    m_KeyTrack.Clear();
                }
            }
        }
		/// <summary>
		/// Applies straight to the local player, without buffering.
		/// </summary>
		void resetPosReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_ReturnResetPos pack = FTGameClient.DeserializeProtoBuf<GM_ReturnResetPos>(packet);
			FTPlayerLocal.Instance().initWithServerPos((float)pack.posx, (float)pack.posy);
		}
		/// <summary>
		/// Returns true only when the character was found. That tells handleHpMpValChangeBuff the
		/// entry is done.
		/// </summary>
		bool handleHpMpValChange(GM_NotifyHPMPChange pack)
		{
			CharacterKey key = new CharacterKey((int)pack.roleid, (int)pack.CharacterType);
			Character ch = getCharacter(key);
			if (ch == null)
			{
				return false;
			}
			ch.onHpMpChangePack(pack);
			return true;
		}
		/// <summary>
		/// Coalesces HP/MP updates: for the same stat type, role id and character type, only the
		/// newest value is kept.
		/// </summary>
		void hpMpValChangeReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_NotifyHPMPChange pack = FTGameClient.DeserializeProtoBuf<GM_NotifyHPMPChange>(packet);
			bool find = false;
			// Example: HP 500 is pending for role 9 and HP 420 arrives for role 9 with the same
			// character type. The pending entry now holds 420 and nothing is added.
			foreach (GM_NotifyHPMPChange buff in m_HpMpChangePackBuff)
			{
				if (buff.type == pack.type && buff.roleid == pack.roleid && buff.CharacterType == pack.CharacterType)
				{
					buff.value = pack.value;
					find = true;
				}
			}
			if (!find)
			{
				m_HpMpChangePackBuff.Add(pack);
			}
		}
		/// <summary>
		/// Applies buffered HP/MP changes. Those whose character is not loaded yet are retried next
		/// frame; if every entry was applied, the list is simply cleared.
		/// </summary>
		void handleHpMpValChangeBuff()
		{
			if (m_HpMpChangePackBuff.Count == 0)
			{
				return;
			}
			List<GM_NotifyHPMPChange> tmp = new List<GM_NotifyHPMPChange>();
			foreach (GM_NotifyHPMPChange pack in m_HpMpChangePackBuff)
			{
				if (handleHpMpValChange(pack))
				{
					tmp.Add(pack);
				}
			}
			if (tmp.Count == 0)
			{
				return;
			}
			// Example: with three pending entries and two applied, the two are removed one by one
			// and the third waits for the next frame.
			if (tmp.Count == m_HpMpChangePackBuff.Count)
			{
				m_HpMpChangePackBuff.Clear();
				return;
			}
			foreach (GM_NotifyHPMPChange pack in tmp)
			{
				m_HpMpChangePackBuff.Remove(pack);
			}
		}
		/// <summary>
		/// Roles from other servers. CT_Other entries are skipped, and a pet entry whose id equals
		/// the local battleId is treated as the local player.
		/// </summary>
		void roleAppendReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_EnterScene net_struct = FTGameClient.DeserializeProtoBuf<GM_EnterScene>(packet);
			for (int i = 0; i < net_struct.entryInfo.Count; ++i)
			{
				GM_RoleEntryInfo entryInfo = net_struct.entryInfo[i];
				if (entryInfo.type == (uint)CharacterType.CT_Other)
				{
					continue;
				}
				if (entryInfo.type == (uint)CharacterType.CT_Pet && entryInfo.id == FTPlayerLocal.Instance().battleId)
				{
					entryInfo.type = (int)CharacterType.CT_Local;
				}
				// The key uses the type after the pet substitution, so such an entry is handled
				// under the local player's type.
				CharacterKey srcKey = new CharacterKey(entryInfo.id, entryInfo.type);
				
				AddPlayerDataToUI(srcKey, entryInfo);
			}
		}
		
		/// <summary>
		/// Roles for a scene that is not the current one (or arriving before any scene is loaded)
		/// are buffered, with the latest packet per key winning, until handleNetPackBuff or
		/// LoadPlayerLocal spawns them.
		/// </summary>
		void AddPlayerDataToUI(CharacterKey key, GM_RoleEntryInfo entryInfo)
		{
			if (mScene == null || mScene.id != entryInfo.sceneID)
			{
				if (m_NewRolePackBuff.ContainsKey(key))
				{
					m_NewRolePackBuff[key] = entryInfo;
				}
				else
				{
					m_NewRolePackBuff.Add(key, entryInfo);
				}
			}
			else if (entryInfo.type != (uint)CharacterType.CT_Monster)
			{
				// A role that left (or was let go of, as at a restored connection) and came back since the
				// last frame: its leave is done first, so that the entry brings it back where it now stands.
				Character left = m_LeavePackBuff.Remove(key) | m_CharacterTrack.Remove(getCharacter(key)) ? getCharacter(key) : null;
				// The | operator runs both removals even when the first succeeds, so the key
				// leaves the leave buffer and the character leaves the deferred-destroy list
				// together. The old object is then dropped from the map and destroyed; otherwise
				// addCharacter would find the key registered and stop.
				if (left != null)
				{
					m_Charaters.Remove(key);
					left.destory();
				}
				FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));	
			}
			else
			{
				// Monsters of the current scene load at once through addMonster, without the
				// load-complete gate that handleNetPackBuff applies to buffered ones.
				FTSceneManager.GetManager().StartCoroutine(addMonster(entryInfo));
                
			}
		}

		/// <summary>
		/// Queues a leave built from the key alone. handleLeave processes it on the next frame in
		/// the same way as one from the server.
		/// </summary>
		void DelPlayerFromUI(CharacterKey key)
		{
			GM_LeaveBattle leaveData = new GM_LeaveBattle();
			leaveData.roleID = key.id;
			leaveData.playerType = (int)key.type;
			if (m_LeavePackBuff.ContainsKey(key))
			{
				m_LeavePackBuff[key] = leaveData;//replace with the new
			}
			else
			{
				m_LeavePackBuff.Add(key, leaveData);
			}
		}
		/// <summary>
		/// In a PVE dungeon a revived character keeps its current position. Elsewhere it is moved
		/// to the server position.
		/// </summary>
		void getRoleRelive(FTGameClient client, GTNetPacket packet)
		{
			GM_NotifyRelive  relive = FTGameClient.DeserializeProtoBuf<GM_NotifyRelive>(packet);
			foreach(Character ch in m_Charaters.Values)
			{
				// Matches on battleId, not on key, and does not stop at the first match, so every
				// character with that battleId revives and raises RoleRelive.
				if (ch.battleId == relive.roleID)
				{
					FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
					if (mainScene != null && mainScene.typeWithoutLoading == SceneType.ST_PveDungeon)
					{
					}
					else
					{
                        ch.initWithServerPos(relive.posx, relive.posy);
					}
					ch.relive();
                    ClientEvent.singleton().sendEvent(EventId.RoleRelive, new EventBase(ch));
				}
			}
		}
		
		/// <summary>
		/// Attribute changes for the same key are concatenated, not replaced, so every queued item
		/// is applied in order.
		/// </summary>
		void roleAttriChangeReturn(FTGameClient client, GTNetPacket packet)
        {
           GM_FightDataChangeNotifyInFB net_struct = FTGameClient.DeserializeProtoBuf<GM_FightDataChangeNotifyInFB>(packet);
            CharacterKey key = new CharacterKey((int)net_struct.roleID, (int)net_struct.roleType);
            List<GM_FightDataChangeItem> infoArray = null;
            if (m_AttriCHangePackBuff.TryGetValue(key, out infoArray))
            {
                infoArray.AddRange(net_struct.changeitems);
            }
            else
            {
                // The packet's list object itself is stored, so later items for this key are
                // appended to that list.
                m_AttriCHangePackBuff.Add(key, net_struct.changeitems);
            }
        }
		
		/// <summary>
		/// Same apply-then-remove pattern as the other buffers. A character that is not loaded
		/// keeps its items, and more can be appended to them meanwhile.
		/// </summary>
		void handleAttriChange()
		{
            Character ch = null;
            foreach (KeyValuePair<CharacterKey, List<GM_FightDataChangeItem>> pair in m_AttriCHangePackBuff)
            {
                if (!m_Charaters.TryGetValue(pair.Key, out ch))
                {
                    continue;
                }
                ch.attributeChange(pair.Value);
                m_AttriChangePackTrack.Add(pair.Key);
            }

            if (m_AttriChangePackTrack.Count != 0)
            {
                foreach (CharacterKey key in m_AttriChangePackTrack)
                {
                    m_AttriCHangePackBuff.Remove(key);
                }
                m_AttriChangePackTrack.Clear();
            }
		}


        /// <summary>
        /// An action is applied immediately only if the character is loaded and in the current
        /// scene. Otherwise the latest action per key is kept.
        /// </summary>
        void actionReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_BattleAction net_struct = FTGameClient.DeserializeProtoBuf<GM_BattleAction>(packet);
            foreach (GM_NetRoleAction action in net_struct.m_RoleInScene)
            {
                CharacterKey key = new CharacterKey(action.id, action.type);
                
                if (mScene != null && action.sceneID == mScene.id && m_Charaters.ContainsKey(key))
                {
                    handleActionNetPack(action);
                }
                else
                {
                    if (m_ActionPackBuff.ContainsKey(key))
                    {
                        m_ActionPackBuff[key] = action;
                    }
                    else
                    {
                        m_ActionPackBuff.Add(key, action);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the packet to a coroutine that acts on it only after a 5-second wait.
        /// </summary>
        void acrossServerInfoReturn(FTGameClient client, GTNetPacket packet)
        {
            FTSceneManager.GetManager().StartCoroutine(WaitForSecond(packet));
        }

        /// <summary>
        /// Waits 5 seconds before switching to the cross-server battle. The address must be
        /// "host:port"; any other shape is ignored and no connection is made.
        /// </summary>
        IEnumerator WaitForSecond(GTNetPacket packet)
        {
            yield return new WaitForSeconds(5f);
            GM_TopFightNotifyStart net_struct = FTGameClient.DeserializeProtoBuf<GM_TopFightNotifyStart>(packet);
            // battleId switches to the new role id before the address is checked, so it changes
            // even when no connection is made.
            FTPlayerLocal.Instance().battleId = (int)net_struct.newroleID;
            // Example: "host:9000" splits into two parts and connects to port 9000. A value with a
            // second colon gives three parts and is skipped, and a non-numeric port makes
            // Convert.ToInt32 throw.
            string[] values = net_struct.fbserverip.Split(new string[] { ":" }, System.StringSplitOptions.None);
            if (values.Length == 2)
            {
                FTClientManager.GetManager().Connect(FTClientManager.ClientId.BattleAcross, values[0], System.Convert.ToInt32(values[1]), new AcrossServerConnectListener(net_struct.fbid));
            }
        }

        /// <summary>
        /// Spawns buffered roles for the current scene. Monsters are held back until
        /// m_loadComplete. After one pass that runs with load complete, the flag
        /// m_HasHandleAppendPack stops further passes until the next scene load resets it.
        /// </summary>
        void handleNetPackBuff()
        {
            if (m_HasHandleAppendPack)
            {
                return;
            }
            if (mScene == null)
            {
                return;
            }
            if (m_NewRolePackBuff.Count != 0)
            {
                List<CharacterKey> tmpRemove = new List<CharacterKey>();
                foreach (KeyValuePair<CharacterKey, GM_RoleEntryInfo> data in m_NewRolePackBuff)
                {
                    GM_RoleEntryInfo entryInfo = data.Value;
                    Helper.LogError("mScene.id=" + mScene.id + "  /entryInfo.sceneID=" + entryInfo.sceneID);
                    if (mScene.id == entryInfo.sceneID)
                    {
                        // Before load is complete, monster entries stay buffered while entries of
                        // other types are spawned at once.
                        if (m_loadComplete && entryInfo.type ==(uint)CharacterType.CT_Monster)
                        {
                            FTSceneManager.GetManager().StartCoroutine(addMonster(entryInfo));
                            tmpRemove.Add(data.Key);
                        }
                        else if (entryInfo.type != (uint)CharacterType.CT_Monster)
                        {
                            FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));
                            tmpRemove.Add(data.Key);
                        }
                    }
                    else
                    {
                        // Entries for another scene stay in the buffer and are logged again on
                        // every pass.
                        Helper.LogError("handle action pack buff error,scene is not fill,sceneId=" + entryInfo.sceneID);
                    }
                }
                if (tmpRemove.Count != 0)
                {
                    for (int remove_idx = 0; remove_idx != tmpRemove.Count; ++remove_idx)
                    {
                        m_NewRolePackBuff.Remove(tmpRemove[remove_idx]);
                    }
                }
                // The gate closes only when the buffer was non-empty during a load-complete pass.
                // With an empty buffer, m_loadComplete stays set.
                if (m_loadComplete)
                {
                    m_loadComplete = false;
                    m_HasHandleAppendPack = true;
                }
            }
        }
		
        /// <summary>
        /// Loads every buffered entry for the current scene in turn, waiting for each load. It then
        /// empties the whole buffer, dropping entries for other scenes as well; the values are
        /// copied first because the loads yield.
        /// </summary>
        public IEnumerator loadAllAppendPack()
        {
            if (mScene == null)
            {
                yield break;
            }
			if (m_NewRolePackBuff.Count != 0)
			{
				foreach (GM_RoleEntryInfo entryInfo in new List<GM_RoleEntryInfo>(m_NewRolePackBuff.Values))
				{
					if (mScene.id == entryInfo.sceneID)
					{
						if (entryInfo.type != (uint)CharacterType.CT_Monster)
						{
							yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));
						}
						else
						{
							yield return FTSceneManager.GetManager().StartCoroutine(addMonster(entryInfo));
						}
					}
					else
					{
						Helper.LogError("handle action pack buff error,scene is not fill,sceneId=" + entryInfo.sceneID);
					}
				}
				m_NewRolePackBuff.Clear();
			}
        }

        /// <summary>
        /// Drops the action when the character is not loaded. Callers that want it kept must buffer
        /// it themselves, as actionReturn does.
        /// </summary>
        void handleActionNetPack(GM_NetRoleAction pack)
        {
            CharacterKey key = new CharacterKey(pack.id, pack.type);
            Character ch = getCharacter(key);
            if (ch == null)
                return;
            ch.recieveAction(pack);

        }

		void OnRecvMessage(FTGameClient client, GTNetPacket packet)
		{
			GameMessage protocol = (GameMessage)packet.command;
			switch (protocol)
			{
			// Scene-switch replies within 1.5 s of the previous one are dropped, as are replies
			// for the scene already shown.
			case GameMessage.GM_LOGIN_SCENE_RETURN:
				float curTime = UnityEngine.Time.realtimeSinceStartup;
				if(curTime-mlastReceiveChangeScene<1.5f)
					return;
				mlastReceiveChangeScene = curTime;
				GM_LoginSceneReturn packetSwith = FTGameClient.DeserializeProtoBuf<GM_LoginSceneReturn>(packet);
                if (mScene != null && mScene.id == packetSwith.sceneID)
                {
                    return;
                }
				string sceneId = FTWorldInformation.Instance().GetCitySceneId(packetSwith.sceneID);
				FTSceneMain.Intent intent = new FTSceneMain.Intent();
				intent.sceneId = sceneId;
				intent.id = packetSwith.sceneID;

                // When leaving a battle for a non-battle scene, the battle and team state are torn
                // down before loading.
                if (!FTSceneMain.isBattleId(intent.id) && BattleBase.singleton() != null)
                {
                    BattleBase.singleton().onReturnCity();
					TeamSystem_TeamList.GetInstance().MyTeamInfo = null;
                    ChooseFBModel.FBId = (int)packetSwith.sceneID;
                    BattleBase.delete();
                    
                }
                // The login connection is closed before the scene load starts, whether or not a
                // battle was torn down.
                FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.Login);
				//clear battle data
				FTSceneManager.GetManager().StartCoroutine( GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneMain), mScene, intent) );
				break;
			case GameMessage.GM_NOTIFY_ROLE_LEAVESIGHT:
				// Same latest-per-key buffering as the dungeon leave case, and handleLeave applies
				// both.
				GM_RoleLeave net_struct = FTGameClient.DeserializeProtoBuf<GM_RoleLeave>(packet);
				//append the left role id list
				foreach (GM_LeaveBattle role in net_struct.leaveInfo)
                {
					CharacterKey key = new CharacterKey(role.roleID, role.playerType);
					if (m_LeavePackBuff.ContainsKey(key))
					{
						m_LeavePackBuff[key] = role;
					}
					else
					{
						m_LeavePackBuff.Add(key, role);
					}
				}
				break;
			}
		}
        #endregion

        #region 坐标转换
        /// <summary>
        /// Server coordinates treat the minimum corner of the ground bounds as the origin on the XZ
        /// plane. Example: center (10,0,20) and extents (5,1,5) map world (12,0,18) to server
        /// (7,3).
        /// </summary>
        public Vector2 PosWorldToServer(Vector3 pos)
        {
            Vector3 offset = pos - mGroundBounds.center + mGroundBounds.extents;
            return new Vector2(offset.x, offset.z);
        }
        /// <summary>
        /// Inverse of PosWorldToServer. Height is not carried by server coordinates, so the caller
        /// supplies Y; with the bounds above, (7,3) maps back to (12,y,18).
        /// </summary>
        public Vector3 PosServerToWorld(Vector2 pos, float oldWorldY = 0.0f)
        {
            Vector3 result = new Vector3(pos.x, 0.0f, pos.y) + mGroundBounds.center - mGroundBounds.extents;
            result.y = oldWorldY;
            return result;
        }
        /// <summary>
        /// Casts straight down from the top of the ground bounds and lifts the hit point by 0.05.
        /// If nothing on the ground layer is hit, pos is returned unchanged.
        /// </summary>
        public Vector3 ComputeCharacterPosY(Vector3 pos)
        {
            Ray ray = new Ray(new Vector3(pos.x, mGroundBounds.max.y, pos.z), new Vector3(0, -1, 0));
            RaycastHit hitRayInfo;
            if (Physics.Raycast(ray, out hitRayInfo, Mathf.Infinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)))
            {
                return new Vector3(hitRayInfo.point.x, hitRayInfo.point.y + 0.05f, hitRayInfo.point.z);
            }   
            return pos;
        }
        #endregion

        #region publicAPI
        /// <summary>
        /// With a scene name already set on the scene manager, the dungeon is loaded directly.
        /// Otherwise, from a city, a PVE request is sent to the server.
        /// </summary>
        public void EnterDungeon(int id,int chapterId,int hardLevel)
        {
            string strSceneId = FTWorldInformation.Instance().getSceneIdById(id);
            if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
            {
                FTSceneMain.Intent intent = new FTSceneMain.Intent();
                intent.sceneId = strSceneId;
                intent.id = id;
                FTSceneManager.GetManager().StartCoroutine( GTSceneManager.GetManager().LoadAndGotoSceneWithLoading(typeof(FTSceneMain), mScene, intent ) );
            }
            else if (mScene.type == SceneType.ST_City)
            {
                // This branch needs mScene to be set. Outside a city, and with no scene name set,
                // the method does nothing.
                GM_BattlePVE_Request packet = new GM_BattlePVE_Request();
                packet.roleid = (uint)FTPlayerLocal.Instance().id;
                packet.PVESceneID = id;
                packet.hardlevel = hardLevel;
                packet.chapterid = chapterId;

                // The chapter record is passed to the team model under "copy" before the request
                // is sent.
                fbcharpter curcharpter = new fbcharpter();
                curcharpter.fblevel = (uint)packet.hardlevel;
                curcharpter.charpter = (uint)packet.chapterid;
                curcharpter.m_PVESceneID = (uint)id;

                teaminfomodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
                if (teaminfomodel != null)
                {
                    teaminfomodel.notifyfunction("copy", curcharpter);
                }
                FTClientManager.GetManager().SendProtoBuf<GM_BattlePVE_Request>(GameMessage.GM_REQUEST_PVEBATTLE, packet);
            }
        }

        public void JumpCity(string citySceneId)
        {
            if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
            {
                FTSceneMain.Intent intent = new FTSceneMain.Intent();
                intent.sceneId = citySceneId;
				// The numeric id comes from the world table, while the intent carries the scene id
				// string that was passed in.
				intent.id = (int)FTWorldInformation.Instance().GetCityId(citySceneId);
				FTSceneManager.GetManager().StartCoroutine( GTSceneManager.GetManager().LoadAndGotoSceneWithLoading(typeof(FTSceneMain), mScene, intent ) );
				
            }
            // No travel within 1.5 s of the last scene reply: its reply would be dropped (OnRecvMessage).
            else if (mScene.type == SceneType.ST_City && UnityEngine.Time.realtimeSinceStartup - mlastReceiveChangeScene >= 1.5f)
            {
                GM_GotoNextScene packet = new GM_GotoNextScene();
                packet.sceneID = FTWorldInformation.Instance().GetCityId(citySceneId);
                FTClientManager.GetManager().SendProtoBuf<GM_GotoNextScene>(GameMessage.GM_GOTO_SCENE, packet);
            }
        }
        #endregion

        #region DungeonPacket
        /// <summary>
        /// controling is true when the target is the local player or the character is a pet, and
        /// false otherwise. The method returns false only when the character is not loaded, which
        /// keeps a buffered packet waiting.
        /// </summary>
        bool handleMonsterTargetPack(GM_SetAttack pack)
        {
            CharacterKey key = new CharacterKey((int)pack.mosterID, (int)pack.playerType);
            Character ch = getCharacter(key);
            if (ch == null)
            {
                return false;
            }
            if (pack.roleID == FTPlayerLocal.Instance().battleId)
            {
                ch.controling = true;
            }
            else
            {
                if (ch.type == CharacterType.CT_Pet)
                {
                    ch.controling = true;
                }
                else
                {
                    ch.controling = false;
                }
            }
            return true;
        }
        /// <summary>
        /// One handler for the dungeon messages. Each case deserializes its packet and then either
        /// acts at once or buffers for Update.
        /// </summary>
        void OnRecvMessageDungeon(FTGameClient client, GTNetPacket packet)
        {
            GameMessage protocol = (GameMessage)packet.command;
            switch (protocol)
            {
                 case GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD:
                    GM_SwitchCardInfo netinfo = FTGameClient.DeserializeProtoBuf<GM_SwitchCardInfo>(packet);
                    // A null card packet leaves the previous plate as it was.
                    if (netinfo == null)
                        return;
                    plate = new plateinfo();
                    plate.initdata(netinfo);
                    break;

            case GameMessage.GM_FBSERVERINFO_RETURN:
                // After a login request has been sent, repeated server-info replies within 1
                // second are ignored so that only one request goes out.
                if (m_getPackTime != 0f)
                {
                    if (Time.time - m_getPackTime <= 1.0f)
                    {
                        return;
                    }
                }
                GM_BattleFBServerInfo pack = FTGameClient.DeserializeProtoBuf<GM_BattleFBServerInfo>(packet);
                Helper.Log("FBID:" + pack.FBID + " FBServerID:" + pack.FBServerID + " result:" + pack.result);
                // Only a zero result records the server id and sends the login request. The wait
                // indicator is stopped for any result.
                if (pack.result == 0)
                {
                    BattleBase.fbServerId = (int)pack.FBServerID;
                    GM_LoginFBServer login_request = new GM_LoginFBServer();
                    login_request.roleID = (uint)FTPlayerLocal.Instance().id;
                    login_request.FBID = pack.FBID;
                    FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_LOGINFB_REQUEST, login_request);
                    m_getPackTime = Time.time;
                }
                Wait.stopWait("click dungeon start");
                break;
            case GameMessage.GM_LOGINFB_RETURN:
                GM_LoginFBServerResult result = FTGameClient.DeserializeProtoBuf<GM_LoginFBServerResult>(packet);
                // Accepted only with a zero result and exactly one own-role action. Any other
                // reply does nothing.
                if (result.result == 0 && result.m_myself.Count == 1)
                {
                    // The own action is applied or buffered first, then the battle is created, and
                    // then the dungeon scene load starts.
                    OnPlayerLocalDungeonLogin(result.m_myself[0]);

                    FTSceneMain.Intent intent = new FTSceneMain.Intent();
                    intent.id = (int)result.fbtypeID;
                    intent.sceneId = FTWorldInformation.Instance().getSceneIdById(intent.id);
                    BattleBase.create((int)result.fbid, (BATTLETYPE)result.battletype);
                    if (BattleBase.singleton() != null)
                    {
						TaskModel taskmodel = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
						if (taskmodel != null && result.battletype == (uint)BATTLETYPE.TASK)
						{
	                        List<GMTask> child_tasks = null;
							TaskModel.m_task_data.m_scene_task.TryGetValue(result.fbtypeID, out child_tasks);
							if (child_tasks != null)
							{
	                            for (int i = 0; i < child_tasks.Count; i++)
	                            {
	                                Helper.Log(child_tasks[i].m_Category + " child_tasks[i].m_Category");
	                            }
							}
						}
                    }
					ChooseFBModel.FBId = (int)result.fbtypeID;
					//clear battle data
					FTSceneManager.GetManager().StartCoroutine( GTSceneManager.GetManager().LoadAndGoDungeonWithLoading (typeof(FTSceneMain), mScene, intent) ); 
                }
                break;
            case GameMessage.GM_BROADCAST_BATTLESCENE_LEAVE:
                GM_RoleLeave net_struct = FTGameClient.DeserializeProtoBuf<GM_RoleLeave>(packet);
                if (net_struct == null || net_struct.leaveInfo == null)
                {
                    return;
                }
                foreach (GM_LeaveBattle role in net_struct.leaveInfo)
                {
                    CharacterKey key = new CharacterKey(role.roleID, role.playerType);
                    if (m_LeavePackBuff.ContainsKey(key))
                    {
                        m_LeavePackBuff[key] = role;
                    }
                    else
                    {
                        m_LeavePackBuff.Add(key, role);
                    }
                }
                break;
				
            case GameMessage.GM_MONSTER_SELTARGET:
                GM_SetAttack target_pack = FTGameClient.DeserializeProtoBuf<GM_SetAttack>(packet);
                // The character type is fixed to 1 here. If the monster is not loaded yet, only
                // the latest target packet for it is kept.
                CharacterKey target_key = new CharacterKey((int)target_pack.mosterID, 1);
                Character ch = getCharacter(target_key);
                if (ch != null)//if we had load him, handle it, or cache it
                {
                    handleMonsterTargetPack(target_pack);
                }
                else
                {
                    if (m_TargetPackBuff.ContainsKey(target_key))
                    {
                        m_TargetPackBuff[target_key] = target_pack;
                    }
                    else
                    {
                        m_TargetPackBuff.Add(target_key, target_pack);
                    }
                }
                break;
            case GameMessage.GM_ATTACK_RETURN:
                GM_Damage damage_pack = FTGameClient.DeserializeProtoBuf<GM_Damage>(packet);
                // Damage is always buffered, even for loaded characters, and handleDamage applies
                // it during the next Update.
                m_DamagePackBuff.Add(damage_pack);
                break;
            case GameMessage.GM_NOTIFY_DIE:
                GM_NotifyDie die_pack = FTGameClient.DeserializeProtoBuf<GM_NotifyDie>(packet);
                CharacterKey die_key = new CharacterKey((int)die_pack.roleID, die_pack.playerType);
                // A later death notice for the same key replaces the earlier one before it is
                // handled.
                if (m_DiePackBuff.ContainsKey(die_key))
                {
                    m_DiePackBuff[die_key] = die_pack;
                }
                else
                {
                    m_DiePackBuff.Add(die_key, die_pack);
                }
                break;
            case GameMessage.GM_REQUEST_PVEBATTLE_RETURN:
                GM_BattleResult pvp_result = FTGameClient.DeserializeProtoBuf<GM_BattleResult>(packet);
                if (BattleBase.singleton() != null)
                {
                    BattleBase.singleton().onRecieveBattleResult(pvp_result);
                }
                break;
            case GameMessage.GM_GOLDDROP_MSG:
                GM_GoldDrop gold_drop = FTGameClient.DeserializeProtoBuf<GM_GoldDrop>(packet);
                // The drop is placed on the ground below the server position and parented to the
                // current room. mScene must be set for this.
                FTGameScene cur_scene = mScene.GetComponentInChildren<FTGameScene>();
                GameObject obj = new GameObject("drop item");
                obj.transform.position = ComputeCharacterPosY(PosServerToWorld(new Vector2(gold_drop.goldposx, gold_drop.goldposy), 0.0f));
                obj.transform.parent = cur_scene.currentRoom.transform;
                // A Y of exactly 0 is taken to mean the ground ray missed, so the drop is placed
                // at the player.
                if (obj.transform.position.y == 0)
                    obj.transform.position = FTPlayerLocal.Instance().pos;
                FTDropItem item = obj.AddComponent<FTDropItem>();
                // id -1 marks gold, and the pickup case checks for it to choose the gold path.
                item.dropId = gold_drop.DropID; item.type = FTDropItem.Type.Gold; item.id = -1;
                item.count = (int)gold_drop.goldCount;

                Vector3 originPos = obj.transform.position;
                Vector3 tweenToPos = Vector3.zero;
                string scenekey =  GetManager().GetScene().scene_name;
				// In these two scenes the drop starts at the player's height and lands near the
				// player.
				if(scenekey == "RY1-7" || scenekey == "GD1-7")
                {
                	originPos.y = FTPlayerLocal.Instance().pos.y;
					tweenToPos = GetDropPosition(FTPlayerLocal.Instance().pos);
                }
                else
                {
                	tweenToPos = GetDropPosition(obj.transform.position);
                }
                // The drop arcs in two 0.35 s linear tweens: up to 3 units above the start at the
                // horizontal midpoint, then down to the landing point.
                float deltaX = tweenToPos.x - originPos.x; float deltaZ = tweenToPos.z - originPos.z;
                TweenPosition tp1 = obj.AddComponent<TweenPosition>();
                tp1.style = UITweener.Style.Once; tp1.duration = 0.35f;
                tp1.from = new Vector3(originPos.x, originPos.y, originPos.z);
                // Example: a start of (0,1,0) and a landing of (2,1,4) give a first tween ending
                // at (1,4,2) and a second ending at (2,1,4). The final height is the start height,
                // not the hit point's.
                tp1.to = new Vector3(originPos.x + deltaX / 2, originPos.y + 3.0f, originPos.z + deltaZ / 2);
                tp1.method = UITweener.Method.Linear;
                TweenPosition tp2 = obj.AddComponent<TweenPosition>();
                tp2.style = UITweener.Style.Once; tp2.duration = 0.35f; tp2.delay = 0.35f;
                tp2.from = new Vector3(originPos.x + deltaX / 2, originPos.y + 3.0f, originPos.z + deltaZ / 2);
                tp2.to = new Vector3(originPos.x + deltaX, originPos.y, originPos.z + deltaZ);
                tp2.method = UITweener.Method.Linear;
                tp2.onFinished = tweenPositionEnd;

                string soundList = "uieffect/" + 10103 + ".mp3";
                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(soundList, 1f));
                break;
            case GameMessage.GM_OBJ_DROP_MSG:
                GM_ObjDrop obj_drop = FTGameClient.DeserializeProtoBuf<GM_ObjDrop>(packet);
                FTGameScene drop_scene = mScene.GetComponentInChildren<FTGameScene>();
                GameObject drop_obj = new GameObject("drop item");
                drop_obj.transform.position = ComputeCharacterPosY(PosServerToWorld(new Vector2(obj_drop.objposx, obj_drop.objposy), 0.0f));
                if (drop_obj.transform.position.y == 0)
                    drop_obj.transform.position = FTPlayerLocal.Instance().pos;
                drop_obj.transform.parent = drop_scene.currentRoom.transform;
                FTDropItem drop_item = drop_obj.AddComponent<FTDropItem>();
                drop_item.dropId = obj_drop.DropID; drop_item.type = FTDropItem.Type.Item; drop_item.id = (int)obj_drop.objID;
                drop_item.count = (int)obj_drop.objCount;
                drop_item.forgeLv = obj_drop.forgeLV;

                Vector3 pos = drop_obj.transform.position;
                Vector3 itemTweenToPos = Vector3.zero;
                string sceneKeystr =  GetManager().GetScene().scene_name;
				if(sceneKeystr == "RY1-7" || sceneKeystr == "GD1-7")
                {
                	pos.y = FTPlayerLocal.Instance().pos.y;
					itemTweenToPos =  GetDropPosition(FTPlayerLocal.Instance().pos);
					// In those two scenes, items land one unit further along X than gold does.
					itemTweenToPos.x += 1;
                }
                else
                {
                	itemTweenToPos = GetDropPosition(drop_obj.transform.position);
                }
                float itemDeltaX = itemTweenToPos.x - pos.x; float itemDeltaZ = itemTweenToPos.z - pos.z;
                TweenPosition tp3 = drop_obj.AddComponent<TweenPosition>();
                tp3.style = UITweener.Style.Once; tp3.duration = 0.35f;
                tp3.from = new Vector3(pos.x, pos.y, pos.z);
                tp3.to = new Vector3(pos.x + itemDeltaX / 2, pos.y + 3f, pos.z + itemDeltaZ / 2);
                tp3.method = UITweener.Method.Linear;
                TweenPosition tp4 = drop_obj.AddComponent<TweenPosition>();
                tp4.style = UITweener.Style.Once; tp4.duration = 0.35f; tp4.delay = 0.35f;
                tp4.from = new Vector3(pos.x + itemDeltaX / 2f, pos.y + 3, pos.z + itemDeltaZ / 2);
                // The item ends 0.3 above its start height, while gold ends exactly at it.
                tp4.to = new Vector3(pos.x + itemDeltaX, pos.y + 0.3f, pos.z + itemDeltaZ);
                tp4.method = UITweener.Method.Linear;
                tp4.onFinished = tweenPositionEnd;
                break;
            case GameMessage.GM_OBJ_PICKUP:
                GM_PickUp pickup_result = FTGameClient.DeserializeProtoBuf<GM_PickUp>(packet);
                // Pickup confirmations are matched by dropId against requests sent by
                // SendPickupItem. An id of -1 marks gold. The loop breaks right after Remove,
                // since the list cannot keep being enumerated after it changes.
                foreach (PickUpItem resitem in pickedUpList)
                {
                    if (resitem.dropId == pickup_result.DropID)
                    {
                        if (BattleBase.singleton() != null)
                        {
                            if (resitem.id == -1)
                                BattleBase.singleton().onPickupItem(-1, resitem.count);
                            else
                            {
                                string soundL = "uieffect/" + 10006 + ".mp3";
                                BattleBase.singleton().onPickupItem(resitem.id, resitem.count);
                                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(soundL,1f));
                            }
                        }
                        // Only the first record with this dropId is consumed, and a confirmation
                        // with no matching record does nothing.
                        pickedUpList.Remove(resitem);
                        break;
                    }
                }
                break;
            case GameMessage.GM_NOTIFY_RESULT:
                ProcessAccountResult(packet);
                break;
            case GameMessage.GM_NOTIFY_EXTEND_RESULT:
                ProcessAppendResult(packet);
                break;
            }
		}
		/// <summary>
		/// Only the second tween has this callback. It disables and removes itself, and the first
		/// tween component stays on the object.
		/// </summary>
		void tweenPositionEnd(UITweener tween)
		{
			if(tween != null) { tween.enabled = false; UnityEngine.Object.Destroy(tween); }
		}
		/// <summary>
		/// Tries up to 51 random points within ±1.5 units on X and Z, casting down from 100 units
		/// above. If none hits the ground layer, it falls back to the player's position offset by
		/// one unit on X and Z.
		/// </summary>
		public Vector3 GetDropPosition(Vector3 pos)
        {
            RaycastHit hitInfo;
            for(int i = 0; i<=50;i++)
            {
                float px = UnityEngine.Random.Range(-1.5f,1.5f);
                float pz = UnityEngine.Random.Range(-1.5f,1.5f);
                Ray ray = new Ray(new Vector3(pos.x+px,pos.y+100,pos.z+pz),new Vector3(0,-1,0));
                if(Physics.Raycast(ray,out hitInfo, Mathf.Infinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)))
                {
                    // The hit point is returned as it is, without the 0.05 lift that
                    // ComputeCharacterPosY adds.
                    return new Vector3(hitInfo.point.x,hitInfo.point.y,hitInfo.point.z);
                }
            }
			return new Vector3(FTPlayerLocal.Instance().pos.x +1,FTPlayerLocal.Instance().pos.y ,FTPlayerLocal.Instance().pos.z +1);
        }

        void ProcessAccountResult(GTNetPacket packet)
        {
            GM_PostResult result = FTGameClient.DeserializeProtoBuf<GM_PostResult>(packet);
            // The manager reference is fetched here on every full result. ProcessAppendResult
            // fetches it only when no result has set it yet.
            m_accountmanager = AccountManager.getintance();
            m_accountmanager.InitData(result);
        }
        void ProcessAppendResult(GTNetPacket packet)
        {
            GM_PostExtendResult result = FTGameClient.DeserializeProtoBuf<GM_PostExtendResult>(packet);
            if (m_accountmanager == null)
            {
                m_accountmanager = AccountManager.getintance();

            }
            m_accountmanager.AddData(result);
        }

        /// <summary>
        /// Only acts inside a battle. force sends an abort request; otherwise a normal finish
        /// request is sent.
        /// </summary>
        public void ReturnCity(bool force)
        {
            if (mScene.isBattle())
            {
                if (force) //failed return
                {
                    GM_NotifyQuit packet = new GM_NotifyQuit();
                    packet.roleID = (uint)FTPlayerLocal.Instance().battleId;
                    
                    // The quit packet is built first, but it is sent only when a battle instance
                    // exists.
                    if (BattleBase.singleton() == null)
                    {
                        Helper.LogError("BattleBase.singleton==null");
                        return;
                    }
                    packet.fbid = (uint)BattleBase.singleton().fbId;
                    FTClientManager.GetManager().SendProtoBuf<GM_NotifyQuit>(GameMessage.GM_ABORT_FB, packet);
                }
                else //we must finish now
                {
                    GM_FinishFB finish = new GM_FinishFB();
                    if (BattleBase.singleton() == null)
                    {
                        Helper.LogError("BattleBase.singleton==null");
                        return;
                    }
                    finish.fbid = (uint)BattleBase.singleton().fbId;

                    FTClientManager.GetManager().SendProtoBuf<GM_FinishFB>(GameMessage.GM_BACKTOCITY, finish);
                }
            }
        }

        void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
        {
            ReturnCity(false);
        }

        /// <summary>
        /// Waits 2 seconds. A loss shows a dialog whose callback sends the normal finish request
        /// through ReturnCity(false), and a win shows nothing here.
        /// </summary>
        IEnumerator OnBattleResult(bool result)
        {
            yield return new WaitForSeconds(2.0f);
            if (!result)
            {
                GTDialogManager.DialogBox("you lose", DungeonVictoryCallback);
            }
        }

        #endregion


        public FTSceneMain GetScene()
		{
			return mScene;
		}

        /// <summary>
        /// The copy is recorded before the battle check, so it stays in pickedUpList even when no
        /// request is sent.
        /// </summary>
        public void SendPickupItem(PickUpItem item, FTDropItem.Type type)
        {
            PickUpItem resitem = new PickUpItem(item.id, item.count);
            resitem.dropId = item.dropId;
            resitem.forgeLv = item.forgeLv;
            pickedUpList.Add(resitem);
            GM_PickUp pickup = new GM_PickUp();
            if (BattleBase.singleton() == null)
                return;
            pickup.fbid = (uint)BattleBase.singleton().fbId;
            pickup.DropID = resitem.dropId;
            string soundLocation = "uieffect/";
            // The request goes out under the pickup command that matches the drop type, together
            // with that type's sound.
            if (type == FTDropItem.Type.Gold)
            {
                soundLocation = soundLocation + 10104 + ".mp3"; 
                FTClientManager.GetManager().SendProtoBuf<GM_PickUp>(GameMessage.GM_GOLDPICKUP, pickup);
            }
            else
                if (type == FTDropItem.Type.Item)
                {
                    soundLocation = soundLocation + 10006 + ".mp3"; 
                    FTClientManager.GetManager().SendProtoBuf<GM_PickUp>(GameMessage.GM_OBJ_PICKUP, pickup);
                }

            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(soundLocation,1f));
        }
        /// <summary>
        /// 遍历集合：通过委托调用实例或类的非静态方法。
        /// </summary>
        /// <param name="del"></param>
        public void foreachCharacter(CharacterDelegate del, object userData)
        {
            // The enumerator is advanced once before the loop and once after each visit, which
            // visits each entry once. The delegate must not add or remove characters, since the
            // dictionary enumerator then throws.
            Dictionary<CharacterKey, Character>.Enumerator it = m_Charaters.GetEnumerator();
            it.MoveNext();
            for (int i = 0; i != m_Charaters.Count; ++i)
            {
                Character ch = it.Current.Value;
                if (ch != null)
                    del.Invoke(ch, userData);
                it.MoveNext();
            }
        }
        /// <summary>
        /// Compares each character's obj by reference and skips characters that have none. Monsters
        /// held only in m_Monsters are not searched.
        /// </summary>
        public Character getCharacterByObj(GameObject obj)
        {
            Dictionary<CharacterKey, Character>.Enumerator it = m_Charaters.GetEnumerator();
            for (int i = 0; i != m_Charaters.Count; ++i)
            {
                it.MoveNext();
                Character ch = it.Current.Value;
                if (ch == null || ch.obj == null)
                {
                    continue;
                }
                if (ch.obj == obj)
                {
                    return ch;
                }
            }
            return null;
        }

    }

}
