namespace FallenTitan
{
	using PBMessage;
	using ZalveFen;
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	
	/// <summary>
	/// 本地控制的主玩家
	/// </summary>
	public class FTPlayerLocal : Player
	{
		/// <summary>
		/// Backing field for the lazily created singleton. Instance() fills it once, and logout
		/// keeps this component alive so the same object is reused for the next role.
		/// </summary>
		private static FTPlayerLocal mInstance = null;
		private bool m_IsTruelyCd = true; // 是否真实cd
		/// <summary>
		/// Set when the skill list changes. setupSkill or skillDataChange then builds or refreshes
		/// the SkillManager and clears the flag, so an unchanged list does not rebuild skills.
		/// </summary>
		private bool m_NeedFreshSkill = true; // 是否需要刷新技能
		
		public static float DistanceToCamera = 17f; // 主角离相机的距离
		private GameObject m_local_light;
		/// <summary>
		/// Kept from setupSkill so that skillDataChange can rebuild skills later without a fresh
		/// setup call. logout sets it to null, so skill changes that arrive before the next
		/// setupSkill only raise m_NeedFreshSkill.
		/// </summary>
		private System.Xml.XmlElement m_SkillXmlData;
		
		/// <summary>
		/// Loaded only the first time a battle scene is set up. On later scene changes it is only
		/// shown or hidden to match whether the scene is a battle.
		/// </summary>
		private GameObject m_Arrow = null;
		
		public static readonly float UILocalScale = 3.7f; // 主角头顶菜单上的文字缩放比
		/// <summary>
		/// Hit protection state. m_BeAttackCount counts hits that come less than 3 s apart.
		/// m_BeAttackSpaceTime is the seconds since the last hit, advanced in Update. m_ProtectTime
		/// measures how long the steel state has lasted.
		/// </summary>
		private int m_BeAttackCount = 0;
		private bool m_IsInProtect = false;
		private float m_BeAttackSpaceTime = 0;
		private float m_ProtectTime = 0;
		
		/// <summary>
		/// Where auto battle walks when no enemy can be targeted. It is taken from the wave points
		/// registered with registerBigWave.
		/// </summary>
		private Vector3 m_TargetPos = Vector3.zero;
		
		/// <summary>
		/// Seconds since the last auto-battle target search. The value -1 makes Update search on
		/// its very next frame.
		/// </summary>
		private float m_ChooseTargetSpace = 0;
		private bool m_IsAutoBattle = false;

		public static int accountId;
		public static int areaId;
		public static string serverName;

		/// <summary>
		/// Static, so the battle id is shared through the battleId property and is not tied to one
		/// role load.
		/// </summary>
		private static int p_BattleId = 0;
		
		/// <summary>
		/// Sorted by wave number so that onBigWaveEnd can walk the keys in ascending order to find
		/// the next wave.
		/// </summary>
		private SortedDictionary<int,Vector3> m_AiTargetPos = new SortedDictionary<int, Vector3>();
		/// <summary>
		/// 0 means no wave point has been registered yet.
		/// </summary>
		private int m_CurrentTargetWave = 0;
		
		/// <summary>
		/// Makes requestBuff send its request only once until logout clears this flag.
		/// </summary>
		private bool m_IsRequestBuff = false;
		
		public static Role_BaseInfo roleInfo = new Role_BaseInfo();
		
		/// <summary>
		/// -1 means no combo is running; any other value is the seconds since the last landed hit.
		/// </summary>
		private float m_ComboTime = -1;
		public static readonly float m_ComboKeepTime = 3f;
		
		private SkillCooling m_SkillCooling;
		
		private uint m_CurrentCombo;
		private bool m_IsLoaded;
		private GameObject tempObj;
		private bool m_PosInitDone;
		
		/// <summary>
		/// Finds the first non-city jump point whose box collider contains the player and walks to
		/// that point's position offset by its outBound center. If the player stands in no such
		/// box, nothing happens.
		/// </summary>
		public void backToEntrance ()
		{
			var jumps = JumpPointManager.singleton().jumpPoints;
			foreach (var jump in jumps)
			{
				if (jump.type == OutPosType.OPT_CITY)
				{
					continue;
				}
				var box = jump.GetComponent<BoxCollider>();
				if (box == null)
				{
					continue;
				}
				if (box.bounds.Contains(FTPlayerLocal.Instance().pos))
				{
					toPos(jump.transform.position + jump.outBound.center);
					break;
				}
			}
		}
		
		public static FTPlayerLocal Instance()
		{
			// The object is created on layer 14 and disabled right after initMono. Update
			// therefore does not run until setupRole sets enabled back to true.
			if (mInstance == null) {
				mInstance = new GameObject("LocalPlayer"){
					layer = 14
				}.AddComponent<FTPlayerLocal>();
				mInstance.initMono();
				mInstance.enabled = false;
			}
			return mInstance;
		}
		
		// 注意下这不是销毁
		public override void destory()
		{
			// Resets per-role battle state but keeps the object and its components, leaving it
			// disabled until setupRole runs again. The RoleDestroy event is sent before the state
			// is cleared.
			ClientEvent.singleton().sendEvent(EventId.RoleDestroy, new EventBase(this));
			m_BodyState.Clear();
			m_CurrentCombo = 0;
			m_ComboTime = -1;
			m_ChooseTargetSpace = 0;
			m_IsAutoBattle = false;
			m_CurrentTargetWave = 0;
			m_TargetPos = Vector3.zero;
			
			// 停掉动态不能反初始化，不然会隐藏buff。
			if (m_Buffs != null)
			{
				m_Buffs.onDie();
			}
			
			if (m_Ai != null)
			{
				m_Ai.target = null;
				m_Ai.setEnable(false); // 无目标了就不用Ai了
			}
			
			// The collider object is turned back on here so that the next use of the player starts
			// with an active collider.
			if (m_Collider != null && !m_Collider.activeSelf)
			{
				m_Collider.SetActive(true);
			}
			
			enabled = false;
			m_AiTargetPos.Clear();
		}
		
		private void initMono()
		{
			// This runs once from Instance(). The role id comes from GetHashCode of this
			// component, and the same value is stored as the battle id.
			base.initMono(GTSceneManager.LAYER.LOCAL_PLAYER, CharacterType.CT_Player);
			controling = true;
			m_SkillCooling = new SkillCooling();
			BattleUiDataHolder.singleton();
			if (FTSceneManager.GetManager().isRoleSee())
			{
				m_TypeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
				roleInfo.m_profession = (int)FTSceneManager.GetManager().profession;
				roleInfo.m_RoleID = GetHashCode();
				p_BattleId = roleInfo.m_RoleID;
				
				if (FTSceneManager.GetManager().unmatched)
				{
					addBodyState(BodyState.BS_NaturalUnmatched, "system");
				}
				
				// 技能列表
				for (int i = 0; i != FTSceneManager.GetManager().skillData.Count; ++i)
				{
					int lv = 1;
					if (i < FTSceneManager.GetManager().skillLv.Count)
					{
						lv = FTSceneManager.GetManager().skillLv[i];
					}
					
					notifyskillinfo info = new notifyskillinfo();
					info.skillid = FTSceneManager.GetManager().skillData[i];
					info.level = lv;
					if (!m_SkillData.ContainsKey(info.skillid))
					{
						m_SkillData.Add(info.skillid, info);
					}
				}
				
				m_NeedFreshSkill = true;
			}
			
			// Paired with the unregister call in OnDestroy, so skill updates reach this instance
			// for its whole lifetime.
			ClientEvent.singleton().registerEvent(EventId.SkillChange, skillDataChange);
			m_IsTruelyCd = true;
		}

		private void OnDestroy()
		{
			ClientEvent.singleton().unregisterEvent(EventId.SkillChange, skillDataChange);
		}
		
		private void onIdleBegin(RoleMotionType motion, float time)
		{
			// Animation event at the start of the idle motion. If the joystick is still held, the
			// player switches straight back to running instead of standing still.
			Vector3 jp = FTJoyStick.GetJoyStick().getJoyStickDir();
			if (jp != Vector3.zero)
			{
				exeCommand(CharacterCommand.CC_Run);
			}
		}
		
		protected override IEnumerator setupAi(RoleConfig data)
		{
			// Base coroutines run on the scene manager's MonoBehaviour. They therefore keep
			// running regardless of whether this component is enabled.
			yield return FTSceneManager.GetManager().StartCoroutine(base.setupAi(data));
		}
		
		protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
		{
			// The isBattle argument is not passed on; the base is always called with true.
			yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, true));
		}
		
		protected override void setupSkill (System.Xml.XmlElement data)
		{
			// The XML is stored on every call, but the skill manager is only created or refreshed
			// when m_NeedFreshSkill is set.
			m_SkillXmlData = data;
			
			// 需要刷新技能时重新创建技能管理器
			if (m_NeedFreshSkill)
			{
				if (m_Skills == null)
				{
					m_Skills = new SkillManager(this, data);
				}
				else
				{
					m_Skills.refreshData(data);
				}
				m_NeedFreshSkill = false;
			}
		}
		
		/// <summary>
		/// 初始化角色
		/// </summary>
		protected override IEnumerator setupRole(Transform parent)
		{
			// isBattle stays false when there is no main scene, so the arrow is neither loaded nor
			// shown.
			enabled = true; // 恢复Update,主角一使用就死了.他是激活的,但是body状态是Die,只有这里恢复,以后才能Update.
			bool isBattle = false;
			
			FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
			if (mainScene != null)
			{
				int sceneId = mainScene.id;
				isBattle = FTSceneMain.isBattleId(sceneId);
			}
			
			// 第一次加载
			if (!m_IsLoaded)
			{
				// The first load runs the full base setup. Later calls are scene changes and only
				// reset the motion to idle and bring the pet back.
				yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
			}
			// 切换场景
			else
			{
				toIdle();
				
				if (m_Pet != null)
				{
					// The pet is hidden in PvP dungeons. Otherwise it is given the player's
					// attributes, placed one unit behind the player in local space, and announced
					// with RoleCreate.
					if (mainScene.typeWithoutLoading == SceneType.ST_PvpDungeon)
					{
						m_Pet.gameObject.SetActive(false);
					}
					else
					{
						m_Pet.gameObject.SetActive(true);
						m_Pet.controling = true; 	// 宠物也要受控制
						m_Pet.setBaseAttri(m_Attribute); // 宠物得属性跟谁走
						m_Pet.setPos(tran.TransformPoint(0.0f, 0.0f, -1.0f));
						FTCharacterManager.GetManager().addLocalCharacter(m_Pet);
						ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(m_Pet));
					}
				}
				else
				{
					// With no pet object, the pending pet change stored in m_NextChangePet and
					// m_NextPetName is started.
					StartCoroutine(changePet(m_NextChangePet, m_NextPetName));
				}
			}
			
			// 加载箭头
			if (m_Arrow == null)
			{
				if(isBattle)
				{
					string resName = "effect/SceneEff/playerArrow/playerArrow.prefab";
					GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
					yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, obj));
					m_Arrow = holder.obj;
				}
			}
			else
			{
				m_Arrow.SetActive (isBattle);
			}
			
			// With useLight fixed at false, the light block below is not entered.
			bool useLight = false; // 不使用光束，这样省些
			if (useLight && m_local_light == null)
			{
				m_local_light = new GameObject("player around light");
				GameObject light = m_local_light;
				light.transform.parent = obj.transform;
				light.transform.localPosition = FTComponent.StringToVector3(FTLight.Instance().attribute.GroundAroundLightPos);
				Light lit = light.AddComponent(typeof(Light)) as Light;
				lit.type = LightType.Point;
				lit.color = FTComponent.stringToColor(FTLight.Instance().attribute.GroundAroundLightColor);
				lit.range = FTLight.Instance().attribute.GroundAroundLightRange;
				lit.intensity = FTLight.Instance().attribute.GroundAroundLightIntensity;
				lit.renderMode = LightRenderMode.ForcePixel;
				lit.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND); // just light the ground can see the light
			}
			
			if (FTSceneManager.GetManager().isRoleSee())
			{
				// Index 3 holds max HP and index 4 current HP; parseData writes the same two
				// slots. Indexes 7, 6 and 2 receive MP, max MP and level.
				roleInfo.ForChangeValue(3, getAttri(FightAttribute.enHP));
				roleInfo.ForChangeValue(4, hp);
				roleInfo.ForChangeValue(7, mp);
				roleInfo.ForChangeValue(6, getAttri(FightAttribute.enMP));
				roleInfo.ForChangeValue(2, (int)lv);
				foreach (var id in FTSceneManager.GetManager().buffs)
				{
					addBuff(id, 100000000, null);
				}
			}
			
			if (m_Animation != null)
			{
				m_Animation.addAnimEvent(RoleMotionType.RMT_Idle, 0, onIdleBegin);
			}
			
			// init runs last because it needs the loaded body and attributes. Setting m_IsLoaded
			// afterwards sends the next setupRole call down the scene-change path.
			init();
			m_IsLoaded = true;
		}
		
		public override bool translate(Vector3 tran)
		{
			return base.translate(tran);
		}

		protected override void Update()
		{
			base.Update();
			// Protection ends once the steel state has lasted 3 s. The hit count then resets, so
			// three new hits are needed to trigger it again.
			m_BeAttackSpaceTime += Time.deltaTime;
			if (m_IsInProtect)
			{
				m_ProtectTime += Time.deltaTime;
				if (m_ProtectTime >= 3)
				{
					m_IsInProtect = false;
					removeBodyState(BodyState.BS_Steel, "attack_protect");
					m_ProtectTime = 0;
					m_BeAttackCount = 0;
				}
			}
			else
			{
				
			}
			
			// 连击计时
			if (m_ComboTime != -1)
			{
				m_ComboTime += Time.deltaTime;
				if (m_ComboTime >= m_ComboKeepTime)
				{
					m_ComboTime = -1;
					m_CurrentCombo = 0;
				}
			}
			// The camera is updated here, right after the player's own update, rather than in its
			// own Update.
			FTCameraControlManage.GetInstance().update(); // 在这里改变脚本执行的先后顺序，解决卡顿的问题
			
			if (autoBattle && ai != null)
			{
				// A new target is sought when there is none, when the current one is dead, or when
				// the AI is disabled. Searches happen at most every 0.5 s, or on the next frame
				// when the timer was set to -1.
				if (ai.target == null || ai.target.hasBodyState(BodyState.BS_Die) || !ai.enabled)
				{
					if (m_ChooseTargetSpace != -1)
					{
						m_ChooseTargetSpace += Time.deltaTime;
					}
					if (m_ChooseTargetSpace >= 0.5f || m_ChooseTargetSpace == -1)
					{
						ai.target = null;
						var holder = new Character.Holder();
						FTCharacterManager.GetManager().foreachCharacter(getTargetRole, holder);
						if (holder.ch != null)
						{
							// The nearest valid enemy receives 10 hatred, which the AI is expected
							// to turn into its target.
							ai.addHatred(holder.ch, 10);
						}
						
						if (ai.target == null)
						{
							// When no enemy is found, the player walks to the current wave point
							// if it is at least 1 unit away. Once there, any running path search
							// is stopped.
							if ((pos - m_TargetPos).magnitude >= 1)
							{
								toPos(m_TargetPos, RoleMotionType.RMT_Run);
							}
							else
							{
								// 没有目标时且已经到达快进地点后,要停止自动寻路
								// 否则当按下按键时就不能立即攻击.会等到寻路后再攻击
								if(m_PathFinding.isFinding)
								{
									m_PathFinding.stopFindPath ();
								}
							}
						}
						m_ChooseTargetSpace = 0;
					}
				}
			}
		}
		
		/// <summary>
		/// Callback for foreachCharacter that keeps the nearest hostile character in the Holder. It
		/// skips allies with the same standPoint, obstacles, machines and unmatched characters.
		/// Because the comparison uses &gt;=, a tie goes to the character visited later.
		/// </summary>
		private void getTargetRole(Character ch, object data)
		{
			if (ch.standPoint == standPoint)
			{
				return; 
			}
			// 机关和石柱不能打
			if (ch.type == CharacterType.CT_Obstacles||ch.type == CharacterType.CT_Machine)
			{
				return;
			}
			if (ch.isUnmatched())
			{
				return;
			}
			
			var holder = data as Character.Holder;
			var vector = ch.pos - pos;
			if (holder.ch == null) 
			{
				holder.ch = ch; 
			}
			else if ((holder.ch.pos - pos).magnitude >= vector.magnitude)
			{
				holder.ch = ch;
			}
		}
		
		public override IEnumerator changePet(int petId, string petName)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(base.changePet(petId, petName));
		}
		
		// 这个太恶心了，不应该放这里
		private void exeSkill(int id)
		{
			// Simulates a press of a battle UI button by finding it under the UI camera and
			// calling click on its SkillInfor. For example, id 5 resolves to "Panel/Anchor
			// BottomRight/offset/group_1/roll/texture_btn". Ids outside 1 to 6 do nothing.
			FTSceneMain main = FTSceneManager.GetManager().getMainScene();
			if (main == null)
			{
				return;
			}

			Camera ui_cam = main.getUICamera();
			if (ui_cam == null)
			{
				return;
			}
			
			string path = "Panel/Anchor BottomRight/offset/";
			if (id == 5)
			{
				path += "group_1/roll";
			}
			else if(id == 6)
			{
				path +="group_1/run";
			}
			else if (id == 1)
			{
				path += "group_3/skill_2";
			}
			else if (id == 2)
			{
				path += "group_2/skill_1";
			}
			else if (id == 3)
			{
				path += "group_2/skill_3";
			}
			else if (id == 4)
			{
				path += "group_3/skill_4";
			}
			else
			{
				return;
			}
			
			Transform tran = ui_cam.transform.Find(path + "/texture_btn");
			if (tran == null)
			{
				return;
			}
			
			var info = tran.GetComponent<SkillInfor>();
			if (info == null)
			{
				return;
			}
			info.click();
		}

		public override Profession profession
		{
			get
			{
				return (Profession)roleInfo.m_profession;
			}
		}
		
		public override int id
		{
			get
			{
				return roleInfo.m_RoleID;
			}
		}
		
		// 与怪对战时的ID
		public override int battleId
		{
			// Backed by the static p_BattleId, which initMono first sets to the role id.
			get
			{
				return p_BattleId;
			}
			
			set
			{
				p_BattleId = value;
			}
		}
		
		/// <summary>
		/// 获得BO位置
		/// </summary>
		protected override string fbxPath()
		{
			// PVP使用镜像模式
			if (!FTSceneManager.GetManager().isRoleSee())
			{
				return base.fbxPath();
			}
			// A role name that parses as an integer from 1700000 to 2000000 selects the machine
			// animation folder. For example, "1750000" gives "anim/machine/", while a non-numeric
			// name falls back to the base path. Any exception falls back to "anim/character/".
			try
			{
				string tmp = FTSceneManager.GetManager().roleName;
				bool IsNum = false;
				int N = 0;
				IsNum = int.TryParse(tmp, out N);
				if (IsNum && N >= 1700000 && N <= 2000000)
				{
					return "anim/machine/";
				}
				return base.fbxPath();
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
				return "anim/character/";
			}
		}

		public void logout()
		{
			// The audio listener is moved to the scene manager before the player's parts are torn
			// down.
			AudioManager.singleton().addAudioListen(FTSceneManager.GetManager().gameObject); // 退出主角后换一个听众
			base.destory();
			if (m_SkillData != null)
			{
				m_SkillData.Clear();
			}
			m_SkillXmlData = null;
			m_CurrentCombo = 0;
			m_ComboTime = -1;
			
			// Clearing m_IsLoaded and setting m_NeedFreshSkill makes the next setupRole do a full
			// first load and a skill rebuild.
			m_IsLoaded = false;
			m_NeedFreshSkill = true;
			m_Attribute.reset();
			m_Hp = 0; // the health goes with the attributes: the next role's come with its data
			m_IsRequestBuff = false;
			
			m_ChooseTargetSpace = 0;
			m_IsAutoBattle = false;
			m_CurrentTargetWave = 0;
			m_TargetPos = Vector3.zero;
			
			tran.parent = null;
			// Object.Destroy takes effect at the end of the frame, so childCount stays the same
			// while this loop runs.
			for (int i = 0; i < tran.childCount; i++)
			{
				GameObject.Destroy(tran.GetChild(i).gameObject);
			}
			
			var list = obj.GetComponents<Component>();
			foreach (var com in list)
			{
				// Every component except this one, m_Attribute and the transform is removed. This
				// keeps the singleton object alive for the next role.
				if (com != mInstance && com != m_Attribute && com != tran)
				{
					GameObject.Destroy(com);
				}
			}
			
			// Drops any NPC search that was still waiting for a RoleCreate event.
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
		}

		public void parseRoleBaseInfo(GM_CheckRoleInfo info)
		{
			roleInfo.initdata(info);
			m_Name = info.name;
		}
		
		private void skillDataChange(EventId eveId, EventBase data)
		{
			// The local skills are replaced by a copy of the incoming dictionary when the counts
			// differ, or when any incoming skill is missing locally or has a different level. For
			// example, {101:lv1, 102:lv2} against incoming {101:lv1, 102:lv3} triggers a replace.
			Dictionary<int, notifyskillinfo> info = (data as AllSkillID).m_AllSkillID;
			
			if (info.Count != m_SkillData.Count)
			{
				m_SkillData = new Dictionary<int, notifyskillinfo>(info);
				m_NeedFreshSkill = true;
			}
			else
			{
				Dictionary<int, notifyskillinfo>.Enumerator it = info.GetEnumerator();
				for (int i = 0; i != info.Count; ++i)
				{
					it.MoveNext();
					var val = it.Current;
					if (!m_SkillData.ContainsKey(val.Key))
					{
						m_SkillData = new Dictionary<int, notifyskillinfo>(info);
						m_NeedFreshSkill = true;
						break;
					}
					else if (m_SkillData[val.Key].level != val.Value.level)
					{
						m_SkillData = new Dictionary<int, notifyskillinfo>(info);
						m_NeedFreshSkill = true;
						break;
					}
				}
			}
			
			// 需要刷新技能时重新创建技能管理器
			if (m_NeedFreshSkill && m_SkillXmlData != null)
			{
				if (m_Skills == null)
				{
					m_Skills = new SkillManager(this, m_SkillXmlData);
				}
				else
				{
					m_Skills.refreshData(m_SkillXmlData);
				}
				m_NeedFreshSkill = false;
			}
		}
		
		// 外部数据通常都在这里被解析
		protected override void parseData(GM_RoleEntryInfo data)
		{
			// After the base parse, the HP values in roleInfo are brought in line and their events
			// are sent. A max HP of 0 is ignored.
			base.parseData(data);
			
			if (getAttri(FightAttribute.enHP) != 0 && getAttri(FightAttribute.enHP) != roleInfo.m_hpfull)
			{
				roleInfo.ForChangeValue(3, getAttri(FightAttribute.enHP));
				ClientEvent.singleton().sendEvent(EventId.MaxHpChange, new EventBase(this));
			}
			
			if (hp != roleInfo.m_hpnow)
			{
				// The event carries the change relative to the last stored value. For example, a
				// stored 500 with a new hp of 420 sends -80.
				int diff = hp - roleInfo.m_hpnow;
				
				roleInfo.ForChangeValue(4, hp);
				
				CharacterIntEvent evt = new CharacterIntEvent(this, diff);
				
				ClientEvent.singleton().sendEvent(EventId.HpChange, evt);
			}
		}
		
		public override void initWithServerPos(float posX, float posY)
		{
			// The server position is recorded in roleInfo before the base call uses it.
			roleInfo.m_playerposx = posX;
			roleInfo.m_playerposy = posY;
			base.initWithServerPos(posX, posY);
		}
		
		/// <summary>
		/// 初始化那些要在属性表和RoleInfo表配置好后进行的操作
		/// </summary>
		protected override void init()
		{
			// Names the object after the role id and turns on the net sender. The pet is placed
			// one unit lower on world z, and the audio listener moves to the player body.
			base.init();
			obj.name = "character " + id;
			if (m_NetSender != null)
			{
				m_NetSender.setEnable(true);
			}
			
			if ( m_Pet != null)
			{
				FTSceneMain _main = FTSceneManager.GetManager().getMainScene();
				if (_main.typeWithoutLoading == SceneType.ST_PvpDungeon)
				{
					m_Pet.gameObject.SetActive(false);
				}
				else
				{
					m_Pet.gameObject.SetActive(true);
					m_Pet.controling = true; 	// 宠物也要受控制
					m_Pet.setBaseAttri(m_Attribute); // 宠物得属性跟谁走
					Vector3 newPos = pos;
					newPos.z -= 1;
					m_Pet.setPos(newPos);
				}
			}
			
			AudioManager.singleton().addAudioListen(obj);
		}
		
		// 替代模型
		IEnumerator loadMolde()
		{
			// Expects a child named "warrior(Clone)". It loads a single clip and plays it on that
			// child under the name "test_10".
			GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
			string path = string.Empty;
			tempObj = obj.transform.Find("warrior(Clone)").gameObject;
			
			path = "anim/character/warrior@skill_1.fbx";
			
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(h, path, false));
			
			if (h.obj != null)
			{
				var targetAnim = tempObj.animation;
				var clipAnim = h.obj.animation;
				
				targetAnim.AddClip(clipAnim.clip, "test_10");
				targetAnim.Play("test_10");
			}
		}
		
		public override RoleMotionType beAttack(Character hiter, postAttack attachInfo, GameObject damager)
		{
			RoleMotionType motion = base.beAttack (hiter, attachInfo, damager);
			// The hit image is shown only for an undodged hit whose finalDamage is negative. The
			// protection count in onBeAttack is updated for every hit.
			if (!attachInfo.postDodge && attachInfo.finalDamage < 0)
			{
				FightSceneUI.singleton().showBeAttackImage(hiter, damager);
			}
			
			onBeAttack();
			return motion;
		}
		
		/// <summary>
		/// 被攻击
		/// </summary>
		private void onBeAttack()
		{
			// Hits less than 3 s apart raise the count, and the third such hit grants the steel
			// state. For example, hits at 0, 1 and 2 s give counts 1, 2 and 3, which turns
			// protection on. A gap of more than 3 s restarts the count at 1.
			if (m_IsInProtect)
			{
				return;
			}
			
			if (m_BeAttackSpaceTime <= 3)
			{
				m_BeAttackCount++;
				if (m_BeAttackCount >= 3)
				{
					addBodyState(BodyState.BS_Steel, "attack_protect");
					m_IsInProtect = true;
					m_ProtectTime = 0;
					m_BeAttackCount = 0;
				}
			}
			else
			{
				m_BeAttackCount = 1;
			}
			
			m_BeAttackSpaceTime = 0;
		}
		
		public RoleMotionType useSkill(int skillId, CharacterCommand command)
		{
			// Silence, or a missing cooldown tracker, stops the skill and returns RMT_None.
			if (hasBodyState(BodyState.BS_Silence))
			{
				return RoleMotionType.RMT_None;
			}
			if (m_SkillCooling == null)
			{
				return RoleMotionType.RMT_None;
			}
			return m_SkillCooling.useSkill(skillId, command); // 为什么不把cd放到server端呢？
		}
		
		/// <summary>
		/// 重置skill_id = skillId的cd
		/// </summary>
		/// <param name='skillId'>
		/// Skill identifier.
		/// </param>
		public float resetSkillCd(int skillId)
		{
			// Without a cooldown tracker, this returns 0, getLastSkillCd returns -1, and getLeftCd
			// returns 0.
			if (m_SkillCooling != null)
			{
				return m_SkillCooling.resetSkillCd(skillId);
			}
			return 0;
		}
		
		public float getLastSkillCd(int skillId)
		{
			if (m_SkillCooling != null)
			{
				return m_SkillCooling.getLastSkillCd(skillId);
			}
			return -1;
		}
		
		public float getLeftCd(int skillId)
		{
			if (m_SkillCooling != null)
			{
				return m_SkillCooling.leftCd(skillId);
			}
			return 0;
		}

		public override bool setPos(Vector3 p)
		{
			return base.setPos(p);
		}
		
		private MonsterLocker m_MonsterLocker = new MonsterLocker();
		/// <summary>
		/// Runs on the scene manager, so the lock coroutine is not tied to this component.
		/// </summary>
		public void lockCharacter(Character ch)
		{
			FTSceneManager.GetManager().StartCoroutine(m_MonsterLocker.lockCharacter(ch));
		}
		
		public void missionComplete()
		{
			// Attaches the task-complete effect to the body and plays its sound. Nothing happens
			// if the body object does not exist.
			if (obj == null)
			{
				return;
			}
			
			string otherEffect = "effect/SceneEff/effect/3d/renwu.prefab";
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			StartCoroutine(Helper.loadObject(otherEffect, holder, obj));
			
			// 任务完成播放声音
			StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3"));
		}
		
		public void lvUp()
		{
			// Same pattern as missionComplete, with the level-up effect and sound.
			if (obj == null)
			{
				return;
			}
			
			string otherEffect = "effect/SceneEff/LvUp/LvUp.prefab";
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			StartCoroutine(Helper.loadObject(otherEffect, holder, obj));
			StartCoroutine(AudioManager.singleton().playEff("uieffect/10088.mp3"));
		}
		
		public override void hit(Character hitRole, postAttack attachInfo, GameObject damager)
		{
			// Only undodged hits count. The combo timer restarts, and the first hit after a reset
			// sets the count to 1 without showing it. Later hits increase the count, show it, and
			// send LocalPlayerCombo. For example, three quick hits show 2 and then 3.
			base.hit(hitRole, attachInfo, damager);
			if (!attachInfo.postDodge)
			{
				m_ComboTime = 0;
				if (m_ComboTime == -1 || m_CurrentCombo == 0)
				{
					m_CurrentCombo = 1;
				}
				else
				{
					++m_CurrentCombo;
					FightSceneUI.singleton().showCombo(m_CurrentCombo);
					ClientEvent.singleton().sendEvent(EventId.LocalPlayerCombo, new CharacterIntEvent(Instance(), (int)m_CurrentCombo));
				}
			}
		}

		public void requestBuff(BaseModel buffMo)
		{
			// The request goes through buffMo only the first time; later calls do nothing until
			// logout clears the flag.
			if (!m_IsRequestBuff)
			{
				buffMo.notifyfunction("requestPlayerBuff", null);
				m_IsRequestBuff = true;
			}
		}
		
		// 注册一个站立目标点给AI
		public void registerBigWave(int waveNum, Vector3 pos)
		{
			// Only the first position registered for a wave number is kept. The walking target
			// follows the lowest registered wave. For example, registering 3 and then 1 targets
			// wave 1, and a later 5 leaves it at 1.
			if (!m_AiTargetPos.ContainsKey(waveNum))
			{
				m_AiTargetPos.Add(waveNum, pos);
				if (m_CurrentTargetWave == 0 || m_CurrentTargetWave > waveNum)
				{
					m_CurrentTargetWave = waveNum;
					m_TargetPos = pos;
				}
			}
		}
		
		/// <summary>
		/// 当当前大波次结束
		/// </summary>
		public void onBigWaveEnd(int bigWave)
		{
			// Moves to the first registered wave above the one that ended. For example, with keys
			// {1,3,5}, ending wave 3 moves to 5. If there is no higher wave, the target stays
			// unchanged.
			SortedDictionary<int,Vector3>.Enumerator it = m_AiTargetPos.GetEnumerator();
			for (int i = 0; i != m_AiTargetPos.Count; ++i)
			{
				it.MoveNext();
				var val = it.Current;
				if (val.Key > bigWave)
				{
					m_CurrentTargetWave = val.Key;
					m_TargetPos = val.Value;
					break;
				}
			}
		}
		
		public bool autoBattle
		{
			get
			{
				return m_IsAutoBattle;
			}
			
			set
			{
				// Setting the same value again does nothing, so handlers are never registered
				// twice.
				if (m_IsAutoBattle == value)
				{
					return;
				}
				m_IsAutoBattle = value;
				// Turning auto battle off stops pathing, clears and disables the AI, and stops
				// auto potions. Turning it on registers the potion handler and sets the timer to
				// -1 so Update searches at once.
				if (!m_IsAutoBattle)
				{
					m_PathFinding.stopFindPath();
					if (ai != null)
					{
						ai.target = null;
						ai.setEnable(false); // 无目标了就不用Ai了
					}
					ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
				}
				else
				{
					ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
					m_ChooseTargetSpace = -1;
				}
			}
		}
		
		private void onHpChange(EventId eveId, EventBase data)
		{
			// Uses a blood bottle when current HP falls to 40% of max or lower while auto battle
			// is on and bottles remain. For example, 400 of 1000 HP gives 0.4, so a bottle is
			// used.
			if (data.ch != this)
			{
				return;
			}
			
			if (!autoBattle)
			{
				return;
			}
			
			if (BattleUiDataHolder.singleton().bloodBottleCount <= 0)
			{
				return;
			}

			float pro = (float)hp / (float)getAttri(FightAttribute.enHP);
			if (pro <= 0.4f)
			{
				BattleUiDataHolder.singleton().useBloodBottle();
			}
		}
		
		public override void relive()
		{
			// After reviving in auto battle, the old target is dropped and a new search runs on
			// the next frame.
			base.relive();
			if (autoBattle)
			{
				m_ChooseTargetSpace = -1;
				if (ai != null)
				{
					ai.target = null;
				}
			}
		}
		
		// 自定义蓝量消耗附加函数
		private List<CostMpAdditionDel> m_CostMpAddition = new List<CostMpAdditionDel>();
		
		/// <summary>
		/// mp(firend) every 2s add 
		/// </summary>
		public bool addCostMpAdditionalFunc(CostMpAdditionDel del)
		{
			// A delegate that is already registered is not added again, and this always returns
			// true. removeCostMpAdditionalFunc returns false only when the delegate was not
			// registered.
			if(m_CostMpAddition.Contains(del))
			{
				return true;
			}
			m_CostMpAddition.Add(del);
			return true;
		}
			
		public bool removeCostMpAdditionalFunc(CostMpAdditionDel del)
		{
			if(!m_CostMpAddition.Contains(del))
			{
				return false;
			}
			m_CostMpAddition.Remove(del);
			return true;
		}
		
		/// <summary>
		/// Gets the skill mp cost. 单一获取角色技能消耗的蓝量，注意若遊戲玩法需要改动技能消耗则应使用外部数据务必时刻正确
		/// </summary>
		/// <returns>The skill mp cost.</returns>
		/// <param name='skill_id'>
		/// skill id.
		/// </param>
		public int getSkillMpCost(int skill_id)
		{
			// The level stored in roleInfo is used as skill_lv in the lookup. This returns 0 when
			// no row is found. When modifiers are registered, each one adjusts the same
			// MpCostOutput in order, and its finalMpCost is returned.
			localItem item = null;
			int pLevel = 1;
			pLevel = roleInfo.m_Level;
			string sql = "select costmp from type_skill_attribute where skill_id=" + skill_id + " and skill_lv=" + pLevel;
			LocalConifg.getInstance().getLocalItem(sql, out item);
			if (item != null && item.read())
			{
				int baseCosr = item.getByColumnName("costmp", 0);
				if(m_CostMpAddition.Count > 0)
				{
					MpCostOutput info = new MpCostOutput(skill_id, baseCosr);
					foreach(var del in m_CostMpAddition)
					{
						del(info);
					}
					return info.finalMpCost;
				}
				return baseCosr;
			}
			return 0;
		}
		
		// --------------- auto find path --------------
		
		public class DungeonInfo
		{
			/// <summary>
			/// Holds a server battle record next to its world dungeon entry.
			/// </summary>
			public GM_BattleFBServerInfo server = new GM_BattleFBServerInfo();
			public FTWorldInformation.Dungeon dungeon = new FTWorldInformation.Dungeon();
		}
		public class MpCostOutput
		{
			public int skillId;
			public float baseMpCost
			{
				get;
				set;
			}
			public int baseCd; // s
			public int fix;
			public int percent;
			
			public MpCostOutput(int si, int bCost)
			{
				this.skillId = si;
				this.baseMpCost = bCost;
			}
			
			public int finalMpCost
			{
				get
				{
					// The percent scales the base cost, and fix is then added; a negative result
					// is clamped to 0. For example, base 50, percent -20 and fix 5 give 40 + 5 =
					// 45.
					int result = (int)(baseMpCost * (1+percent/100f)) + fix;
					if (result < 0)
					{
						result = 0;
					}
					return result;
				}
			}
		}
		protected enum FindPathType
		{
			Npc,
			Dungeon,
			Monster
		}
		protected class FindPathNode
		{
			/// <summary>
			/// id is the target NPC or monster, and id2 is the dungeon for a Monster search.
			/// </summary>
			public FindPathType type;
			public int id;
			public int id2;
		}
		
		public delegate void CostMpAdditionDel(MpCostOutput data);
		
		/// <summary>
		/// The NPC currently being walked to. OnPathTargetArrive and ReceiveNpcCameraEnd act on it,
		/// and stopFindPath or FindPathQuest clear it.
		/// </summary>
		private Npc m_FindingNpc;
		private int m_FindingDungeon;
		private int m_FindingLevel;
		/// <summary>
		/// Static, so a pending search outlives the scene change it starts; ContinueFind resumes
		/// it.
		/// </summary>
		private static FindPathNode m_FindingCache;

		/// <summary>
		/// The value -1 means no dungeon exit is being sought; stopFindPath puts it back.
		/// </summary>
		public OutPosType outPos = (OutPosType)(-1);
		public void ReceiveNpcCameraEnd(EventId id, EventBase event_base)
		{
			// Opens the window of the NPC that was sought and then forgets it, so the window opens
			// only once.
			if (m_FindingNpc != null)
			{
				m_FindingNpc.OpenNpcWindow();
				m_FindingNpc = null;
			}
		}
		
		private GMTask m_select_task;
		public GMTask SelectTask { get { return m_select_task; } }

		private void onRoleCreate(EventId eveId, EventBase data)
		{
			// Used when the sought NPC is in the current scene but has not spawned yet. When a
			// matching NPC appears, the player walks to it, the pending search is cleared, and
			// this handler unregisters itself.
			if (data.ch.type != CharacterType.CT_Npc)
			{
				return;
			}
			
			if (m_FindingCache != null && m_FindingCache.type == FindPathType.Npc)
			{
				if (data.ch.typeId != m_FindingCache.id)
				{
					return;
				}
				
				m_FindingNpc = data.ch as Npc;
				if (m_FindingNpc != null)
				{
					FTSceneManager.GetManager().StartCoroutine(m_FindingNpc.showFindPathLock());
					toPos(m_FindingNpc.pos);
				}
				
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
				m_FindingCache = null;
			}
		}
		
		//查找NPC
		public IEnumerator FindPathNpc(int npcId)
		{
			// Looks first for a spawned NPC in the current scene. Failing that, it loads each
			// city's scene text and checks it there. A zero position means the NPC was not found,
			// in which case nothing happens.
			int sceneId = -1;
			Vector3 npcPos = Vector3.zero;
			Npc findNpc = null;
			m_FindingCache = null;
			
			if ((findNpc = FTGameScene.IsNpcInScene(npcId)) != null)
			{
				sceneId = FTSceneManager.GetManager().getMainScene().id; // 当前场景
				npcPos = findNpc.pos;
			}
			else
			{
				// 遍历所有场景
				foreach (var cit in FTWorldInformation.Instance().citys)
				{
					var holder = new GTResourceManager.ObjectHolder();
					var path = new System.Text.StringBuilder();
					// City scene text is loaded one file at a time and the loop stops at the first
					// city that contains the NPC.
					path.AppendFormat("text/scene xml/{0}.txt", cit.Value.sceneId);
					yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path.ToString(), typeof(UnityEngine.TextAsset)));
					var asset = holder.obj as UnityEngine.TextAsset;
					
					if ((npcPos = FTGameScene.IsNpcInScene(npcId, asset.text)) != Vector3.zero)
					{
						sceneId = cit.Value.id;
						break;
					}
				}
			}
			
			if (sceneId >= 0 && npcPos != Vector3.zero)
			{
				int curr = FTSceneManager.GetManager().getMainScene().id;
				// In the current scene, the player walks straight to the NPC if it has spawned.
				// Otherwise the search waits for RoleCreate.
				if (sceneId == curr)
				{
					if (findNpc == null)
					{
						findNpc = FTGameScene.IsNpcInScene(npcId);
					}
					
					if (findNpc != null)
					{
						m_FindingNpc = findNpc;
						if (m_FindingNpc != null)
						{
							FTSceneManager.GetManager().StartCoroutine(m_FindingNpc.showFindPathLock());
						}
						toPos(npcPos);
					}
					else
					{
						m_FindingCache = new FindPathNode();
						m_FindingCache.type = FindPathType.Npc;
						m_FindingCache.id = npcId;
						ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
					}
				}
				else
				{
					// For another scene, the player walks to the city jump point leading there,
					// and the request is cached for ContinueFind.
					var citys = JumpPointManager.singleton().jumpPoints;
					foreach (var it in citys)
					{
						if (it.type != OutPosType.OPT_CITY)
						{
							continue;
						}
						if (string.IsNullOrEmpty(it.sceneStr))
						{
							continue;
						}
						if (FTWorldInformation.Instance().GetCityId(it.sceneStr) == sceneId)
						{
							m_FindingCache = new FindPathNode();
							m_FindingCache.type = FindPathType.Npc;
							m_FindingCache.id = npcId;
							toPos(it.transform.position);
							break;
						}
					}
				}
			}
		}
		
		// 查找副本
		public void FindPathDungeon(int dungeonId, int guideLevel)
		{
			// Stores the guide level that the FindingLevel property exposes, then runs the normal
			// dungeon search.
			m_FindingLevel = guideLevel;
			FindPathDungeon(dungeonId);
		}

		public void FindPathDungeon(int dungeonId)
		{
			// The chapter id decides which jump type to walk to: 1 normal, 3 death tower, 4 elite,
			// 5 MoWang, 8 special. Other chapter ids cause no movement. Each matching jump point
			// gets a toPos call and sets outPos.
			m_FindingDungeon = dungeonId;
			
			// 遍历所有章节，判断副本属于哪个章节
			foreach (var cit in FTWorldInformation.Instance().citys)
			{
				foreach (var chap in cit.Value.chapters)
				{
					if (chap.Value.dungeons.ContainsKey(dungeonId))
					{
						var jumps = JumpPointManager.singleton().jumpPoints;
						foreach (var it in jumps)
						{
							switch (chap.Value.id)
							{
								case 1:
									if (it.type == OutPosType.OPT_NORMALFB)
									{
										toPos(it.transform.position);
										outPos = it.type;
									}
									break;
								case 3:
									if (it.type == OutPosType.OPT_DEATHTOWER)
									{
										toPos(it.transform.position);
										outPos = it.type;
									}
									break;
								case 4:
									if (it.type == OutPosType.OPT_Elite)
									{
										toPos(it.transform.position);
										outPos = it.type;
									}
									break;
								case 5:
									if (it.type == OutPosType.OPT_MoWang)
									{
										toPos(it.transform.position);
										outPos = it.type;
									}
									break;
								case 8:
									if (it.type == OutPosType.OPT_SpecialFb)
									{
										toPos(it.transform.position);
										outPos = it.type;
									}
									break;
								default:
									break;
							}
						}
						// This break leaves only the chapter loop; the remaining cities are still
						// checked.
						break;
					}
				}
			}
		}
		
		// 查找怪物
		public void FindPathMonster(int dungeonId, int monsterId)
		{
			// 当前场景中
			if (FTSceneManager.GetManager().getMainScene().id == dungeonId)
			{
				// Inside the dungeon, the player walks to the stronghold whose npcId matches the
				// monster. If none matches, the search falls through to the city scan.
				var strongs = FTSceneManager.GetManager().GetComponentsInChildren<FTNPCStronghold>();
				foreach (var strong in strongs)
				{
					if (strong.attribute.npcId == monsterId.ToString())
					{
						toPos(strong.transform.position);
						return;
					}
				}
			}
			
			foreach (var cit in FTWorldInformation.Instance().citys)
			{
				foreach (var chap in cit.Value.chapters)
				{
					if (chap.Value.dungeons.ContainsKey(dungeonId))
					{
						// In the dungeon's own city, only chapter 1 or 3 entrances are used.
						// Elsewhere, the player heads to the city jump point. Either way the
						// monster search is cached for ContinueFind.
						if (cit.Value.id == FTSceneManager.GetManager().getMainScene().id)
						{
							var jumps = JumpPointManager.singleton().jumpPoints;
							foreach (var it in jumps)
							{
								if ((chap.Value.id == 1 && it.type == OutPosType.OPT_NORMALFB) || (chap.Value.id == 3 && it.type == OutPosType.OPT_DEATHTOWER))
								{
									m_FindingCache = new FindPathNode();
									m_FindingCache.type = FindPathType.Monster;
									m_FindingCache.id = monsterId;
									m_FindingCache.id2 = dungeonId;
									toPos(it.transform.position);
									break;
								}
							}
						}
						else
						{
							var citys = JumpPointManager.singleton().jumpPoints;
							foreach (var it in citys)
							{
								if (it.type != OutPosType.OPT_CITY)
								{
									continue;
								}
								if (string.IsNullOrEmpty(it.sceneStr))
								{
									continue;
								}
								if (FTWorldInformation.Instance().GetCityId(it.sceneStr) == cit.Value.id)
								{
									m_FindingCache = new FindPathNode();
									m_FindingCache.type = FindPathType.Monster;
									m_FindingCache.id = monsterId;
									m_FindingCache.id2 = dungeonId;
									toPos(it.transform.position);
									break;
								}
							}
						}
						break;
					}
				}
			}
		}
		
		// 继续之前没有完成的寻找操作
		public IEnumerator ContinueFind()
		{
			// Resumes the cached search after a scene load. An NPC search reruns FindPathNpc,
			// which resets the cache itself. A monster search waits frame by frame until
			// m_PosInitDone is true.
			if (m_FindingCache != null)
			{
				if (m_FindingCache.type == FindPathType.Npc)
				{
					yield return FTSceneManager.GetManager().StartCoroutine(FindPathNpc(m_FindingCache.id));
				}
				else if (m_FindingCache.type == FindPathType.Dungeon)
				{
					FindPathDungeon(m_FindingCache.id);
					m_FindingCache = null;
				}
				else if (m_FindingCache.type == FindPathType.Monster)
				{
					while (!m_PosInitDone)
					{
						yield return 0;
					}
					FindPathMonster(m_FindingCache.id2, m_FindingCache.id);
					m_FindingCache = null;
				}
			}
			yield return 0;
		}
		
		// 停止寻找
		public override bool stopFindPath()
		{
			// The targets are cleared whether or not a path was running. LocalPlayerFindPathEnd is
			// sent only when one was running.
			bool IsFinding = base.stopFindPath();
			m_FindingNpc = null;
			m_FindingDungeon = -1;
			outPos = (OutPosType)(-1);
			if (IsFinding)
			{
				ClientEvent.singleton().sendEvent(EventId.LocalPlayerFindPathEnd, new EventBase());
			}
			return IsFinding;
		}

		private void OnPathTargetArrive()
		{
			// Called on arrival, whether by walking or by a direct jump. Arriving while seeking an
			// NPC acts as a click on it.
			if (m_FindingNpc != null)
			{
				ClientEvent.singleton().sendEvent(EventId.ClickNpc, new EventBase(m_FindingNpc));
			}
		}

		public void FindPathQuest(GMTask quest)
		{
			m_select_task = quest;
			m_FindingNpc = null;
			// Quest states 0 and 3 seek the accepting NPC, and state 2 seeks the committing NPC.
			// State 1 follows the quest guide to an NPC or a dungeon, and a negative guide type or
			// id does nothing.
			switch (quest.m_State)
			{
				case 0:
					{
						FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_AcceptNPC));
						break;
					}
				case 1:
					{
						int guide_type = (int)quest.m_guidetype;
						int guide_id = (int)quest.m_guideid;
						if (guide_type >= 0 && guide_id >= 0)
						{
							GuideEnum type = (GuideEnum)guide_type;
							if (type == GuideEnum.findNpc)
							{
								FTSceneManager.GetManager().StartCoroutine(FindPathNpc(guide_id));
							}
							else if (Utility.IsFbByGuide(type))
							{
								FindPathDungeon(guide_id, quest.m_guidelevel);
							}
						}
						break;
					}
				case 2:
					{
						FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_CommitNPC));
						break;
					}
				case 3:
					{
						FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_AcceptNPC));
						break;
					}
			}
		}
		
		public int GetFindingDungeon()
		{
			return m_FindingDungeon;
		}
		
		public int FindingLevel
		{
			get
			{
				return m_FindingLevel;
			}

			set
			{
				m_FindingLevel = value;
			}
		}
		
		/// <summary>
		/// 人物行走
		/// </summary>
		/// <returns>返回有没有到达终点</returns>
		public bool toPos(Vector3 p)
		{
			// 试图直接进入接触到的副本和野外
			var main = FTSceneManager.GetManager().getMainScene();
			// If the player and the target are both inside the same jump collider, the jump is
			// triggered at once and true is returned instead of walking.
			if (main != null)
			{
				var jumps = JumpPointManager.singleton().jumpPoints;
				foreach (var jump in jumps)
				{
					if (jump.collider == null)
					{
						continue;
					}
					if (jump.collider.bounds.Contains(this.pos))
					{
						if (jump.collider.bounds.Contains(p))
						{
							jump.OnTriggerEnter(this.obj.collider);
							OnPathTargetArrive();
							return true;
						}
					}
				}
				
				var cityJumps = JumpPointManager.singleton().jumpPoints;
				foreach (var it in cityJumps)
				{
					if (it.type != OutPosType.OPT_CITY)
					{
						continue;
					}
					if (it.collider == null)
					{
						continue;
					}
					if (it.collider.bounds.Contains(this.pos))
					{
						if (it.collider.bounds.Contains(p))
						{
							it.OnTriggerEnter(this.obj.collider);
							OnPathTargetArrive();
							return true;
						}
					}
				}
			}
			
			// Otherwise the path finder walks there at run speed and calls OnPathTargetArrive when
			// the player arrives.
			return m_PathFinding.toPos(p, RoleMotionType.RMT_Run, OnPathTargetArrive);
		}
		
		public bool isAutoFinding
		{
			get
			{
				return m_PathFinding.isFinding;
			}
		}
	}
}
