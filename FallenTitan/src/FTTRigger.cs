/*
 * Runs a scripted sequence of motions (camera moves, dialogues, role commands, animations) once
 * the conditions configured in its XML attribute are all met. SetAttribute registers the trigger
 * with FTTRiggerGroup and, unless TeamSystem_TeamList reports team info, builds one MotionBase per
 * configured motion type and subscribes to the game events its conditions name. Each event handler
 * records a met condition in m_meet_param_value and calls JudgeCondition, which either starts step
 * 0 at once or, for role conditions, first polls the player's distance to the found character.
 * Awake must run before SetAttribute so the step and condition dictionaries exist, and nothing
 * starts until the scene-load event has set m_is_loaded.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;
public class FTTRigger : FTSceneObject
{
    /// <summary>
    /// Static and public, so it is shared by every FTTRigger: once any trigger sets it, StartMotion
    /// on every trigger returns early until other code sets it back to false.
    /// </summary>
    static public bool m_is_start = false;

    #region attribute
    /// <summary>
    /// Trigger configuration read from and written to XML under the root FTTRigger; the arrays
    /// marked XmlAttribute carry the data, while fields marked XmlIgnore are skipped by
    /// XmlSerializer.
    /// </summary>
    [Serializable,XmlRootAttribute("FTTRigger")]
	public class Attribute : ObjectAttribute 
	{
		/// <summary>
		/// Condition kinds. SetAttribute subscribes an event for RoleID, TaskID and RoleBloodNum
		/// only; TaskState is recorded inside the TaskID handler, and the other values get no event
		/// of their own.
		/// </summary>
		public enum ParamNameType
		{
			SceneID,   
			RoleID,
			RoleBloodNum,
			TaskID,
            TaskState,
            NoneType
			
		}
		
		/// <summary>
		/// Kind of each step; AddStep maps each value to its MotionBase subclass, and Motion_None
		/// still produces a step (a MotionNone).
		/// </summary>
		public enum motion_type
		{
			MotionMoveCamera,
            MotionDialoge,
            MotionRoleCommand,  
            MotionBossCamera,
            MotionAnimPlay,
			Motion_None
		}

        public enum dialoge_type 
        {
            DialogeUpDown,
            DialogeUpDownWhithRole ,
            DialogeMiddleBlack,
            DialogeAllBlack ,
            DialogeLeftRight,
            Dialoge_None

        }

        public enum CameraMoveType
        {
            SmoothMove ,
            DirectMove,
            AnimationMove
        }

        public enum enent_type
        {
            Event_Change_Scene,
            Event_Boss ,
            Event_None
        }

		[XmlAttribute]
		public bool         isEnd                 = false;
		/// <summary>
		/// Identifies the trigger to FTTRiggerGroup, to the trigger model's saved-state check in
		/// JudgeCondition, and in the game object's name.
		/// </summary>
		[XmlAttribute]
			
		public int triggerID;
		
		[XmlAttribute]
		public int conditionNums                 = 0;
		/// <summary>
		/// Paired by index with paramValue; FindParamNameByType reads the value at the index of the
		/// first matching name, so a repeated name only ever uses its first entry.
		/// </summary>
		[XmlAttribute]
		public ParamNameType[]    paramName ;
		[XmlAttribute]
		public int[]        paramValue ;
		
		[XmlAttribute]
		public int        MotionNums               = 0;
        /// <summary>
        /// One entry per step; Init creates steps 0 to Length-1 in this order, and step 0 is the
        /// one StartMotion runs.
        /// </summary>
        [XmlAttribute]
        public motion_type[] motionType;

        //------------------Camera------------------//
        [XmlAttribute]
        public CameraMoveType[] cameraMoveType;
        [XmlAttribute]
        public string[] cameraPos;
        [XmlAttribute]
        public string[] cameraAngle;

        /// <Dialoge/>
        [XmlAttribute]
        public dialoge_type[] dialogeType;
        [XmlAttribute]
        public int[] dialogeRoleID;
        [XmlAttribute]
        public string[] dialogeVoice;
        [XmlAttribute]
        public string[] dialogeContent;
        [XmlAttribute]
        public bool[] dialogeEffect;

        //------------------Character-----------------//

		[XmlAttribute]
		public CharacterCommand[] roleCommand  ; //命令
		[XmlAttribute]
		public int[]              roleID       ; //type id
        [XmlAttribute]
        public string[] assertPath;  //资源path 通过这个路径在 ModelManager中获得对应的model
        [XmlAttribute]
        public string[] roleType; // 角色的类别 如 monster, npc, player
        [XmlAttribute]
        public string[] rolePos; //角色的生成位置
		[XmlAttribute]
        public string[] roleAttackAngle; //怪物攻击的角度
		[XmlAttribute]
        public int[] roleAttackDistance; //怪物攻击的距离
        [XmlAttribute]
        public float[] attackDelayTime;   //怪物移动攻击的延迟时间
		[XmlAttribute]
		public bool[]             goNext       ; 
		
		[XmlAttribute]
		public string[] cameraName   ;
		[XmlAttribute]
		public string[] animRoleID   ;
		[XmlAttribute]
		public string[] modelRoleID  ;
		[XmlAttribute]
		public string[] cameraAnim   ;

        //------------------Subtitle---------------------//
        [XmlAttribute]
        public string[] subtitleTime;
        [XmlAttribute]
        public string[] subtitleText;
        [XmlAttribute]
        public string[] subtitleAudio;

        ///<effect/>
        [XmlAttribute]
        public string[] effectResName;
        [XmlAttribute]
        public string[] effectStartTime;
        [XmlAttribute]
        public string[] effectPosition ;

        [XmlAttribute]
        public enent_type eventType = enent_type.Event_None;
       
		

		[XmlIgnore]
		public List<ParamNameType> paramName_  = new List<ParamNameType>();
		[XmlIgnore]
		public List<int>        paramValue_    = new List<int>();
		
		
		[XmlIgnore]
		public List<motion_type> motionType_      = new List<motion_type>();
        


        //------------------Camera------------------//
        [XmlIgnore]
        public List<CameraMoveType> cameraMoveType_ = new List<CameraMoveType>();
       

        [XmlIgnore]
        public List<string> cameraPos_ = new List<string>();

        [XmlIgnore]
        public List<string> cameraAngle_ = new List<string>();

        /// <Dialoge/>
        [XmlIgnore]
        public List<dialoge_type> dialogeType_ = new List<dialoge_type>();
        [XmlIgnore]
        public List<int> dialogeRoleID_ = new List<int>();
        [XmlIgnore]
        public List<string> dialogeVoice_ = new List<string>();
        [XmlIgnore]
        public List<string> dialogeContent_ = new List<string>();
        [XmlIgnore]
        public List<bool> dialogeEffect_ = new List<bool>();

        //------------------Character-----------------//

        [XmlIgnore]
        public List<CharacterCommand> roleCommand_ = new List<CharacterCommand>(); //命令
        [XmlIgnore]
        public List<int> roleID_ = new List<int>(); //type id
        [XmlIgnore]
        public List<string> assertPath_ = new List<string>();  //资源path 通过这个路径在 ModelManager中获得对应的model
        [XmlIgnore]
        public List<string> roleType_ = new List<string>(); // 角色的类别 如 monster, npc, player
        [XmlIgnore]
        public List<string> rolePos_ = new List<string>(); //角色的生成位置
        [XmlIgnore]
        public List<string> roleAttackAngle_ = new List<string>(); //怪物攻击的角度
        [XmlIgnore]
        public List<int> roleAttackDistance_ = new List<int>(); //怪物攻击的距离
        [XmlIgnore]
        public List<float> attackDelayTime_ = new List<float>();   //怪物移动攻击的延迟时间
        [XmlIgnore]
        public List<bool> goNext_ = new List<bool>();

        [XmlIgnore]
        public List<string> cameraName_ = new List<string>();
        [XmlIgnore]
        public List<string> animRoleID_ = new List<string>();
        [XmlIgnore]
        public List<string> modelRoleID_ = new List<string>();
        [XmlIgnore]
        public List<string> cameraAnim_ = new List<string>();

        //------------------Subtitle---------------------//
        [XmlIgnore]
        public List<string> subtitleTime_ = new List<string>();
        [XmlIgnore]
        public List<string> subtitleText_ = new List<string>();
        [XmlIgnore]
        public List<string> subtitleAudio_ = new List<string>();

        ///<effect/>
        [XmlIgnore]
        public List<String> effectResName_ = new List<string>();
        [XmlIgnore]
        public List<string> effectStartTime_ = new List<string>();
        [XmlIgnore]
        public List<string> effectPosition_ = new List<string>();
        /// <summary>
        /// Held only in memory, so effect instances never reach the XML.
        /// </summary>
        [XmlIgnore]
        public List<GameObject> m_effectObj = new List<GameObject>();
       

      

   

	}

	public FTTRigger()
	{
		
	}
	
	/// <summary>
	/// Index of the step most recently started by StartSteps; -1 until the first step starts.
	/// </summary>
	private int  m_steps  = -1      ;
	[HideInInspector]
	public  Attribute attribute       = new Attribute();

	 #endregion
	#region property
	//游戏步骤
	private Dictionary<int, MotionBase > m_dic_steps;

    /// <summary>
    /// Shared curve through (0,0), (0.5,0.5) and (1,1), flat at the first two keys, with tangents
    /// of 1.12 at the last key.
    /// </summary>
    public static AnimationCurve  m_cure = new AnimationCurve(new Keyframe(0.0f, 0.0f,0.0f,0.0f),
                                                              new Keyframe(0.5f, 0.5f,0.0f,0.0f),
                                                              new Keyframe(1.0f ,1.0f ,1.12f,1.12f));


	/// <summary>
	/// Only read and written through Is_over; no method here changes it.
	/// </summary>
	private bool m_is_over   ; //触发器是否结束
     
	 
   #endregion

    #region
	/// <summary>
	/// 游戏触发的条件
	/// </summary>
	public Dictionary<Attribute.ParamNameType, int> MeetParamValue
	{
		// Returns the live dictionary, so callers see and can change the conditions met so far;
		// JudgeCondition checks only whether a key is present, not its value.
		get {return m_meet_param_value ;}
	}

    public Character FindCharacter
    {
        // Set by RoleCreate when a role with the configured type id appears; JudgePos measures the
        // player's distance to it.
        get { return m_find_character ;}
        set { m_find_character = value; }
    }
    public int Steps
    {
        get { return  m_steps; }
        set { m_steps = value; }
    }
    public bool Is_over
    {
        get {return m_is_over; }
        set {m_is_over = value ; }
    }
    #endregion

    #region life cycle

    PBMessage.GM_BattleResult m_battle_result = null;

    public PBMessage.GM_BattleResult BattleResult
    {
        get { return m_battle_result ;}
        set { m_battle_result = value; }
    }

    /// <summary>
    /// Creates the step and condition dictionaries that SetAttribute, Init and every event handler
    /// rely on.
    /// </summary>
    void Awake()
    {
        m_dic_steps = new Dictionary<int, MotionBase>();
        m_meet_param_value = new Dictionary<Attribute.ParamNameType, int>();
    }

    /// <summary>
    /// Set once EnterSceneLoadXmlFinished arrives. Until then JudgeCondition can report every
    /// condition met yet start nothing, so the load event's own JudgeCondition call is what starts
    /// a trigger whose conditions came early.
    /// </summary>
    public bool m_is_loaded = false;
    
   	/// <summary>
   	/// Undoes SetAttribute: stops distance polling, drops the per-condition subscriptions using the
   	/// same paramName list, removes the trigger from the group by id, then drops the monster-create
   	/// and scene-load subscriptions.
   	/// </summary>
   	void OnDisable()
	{
        CancelInvoke("JudgePos");
		if(attribute == null)
			return;
		for(int i = 0; attribute.paramName != null && i < attribute.paramName.Length ; ++ i)
		{
            Attribute.ParamNameType t_name = attribute.paramName[i];
            if (t_name == Attribute.ParamNameType.RoleID)
               ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(RoleCreate));
        	else if (t_name == Attribute.ParamNameType.TaskID)
                ClientEvent.singleton().unregisterEvent(EventId.TaskFinished, new ClientEvent.EventDelegate(TaskFinished));
            else if (t_name == Attribute.ParamNameType.RoleBloodNum)
                ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(ReceiveRoleDestory));
			
			
		}		 
        FTTRiggerGroup.GetInstance().DeleteTrigger(attribute.triggerID);

        ClientEvent.singleton().unregisterEvent(EventId.TriggerMonsterCreate, new ClientEvent.EventDelegate(ReceiveMonsterCreate));
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneLoadXmlFinished, new ClientEvent.EventDelegate(ReceiveEnterSceneLoadXml));
    }

    /// <summary>
    /// 用来查找触发器对应的参数类型 <see cref="Attribute.ParamNameType"/>.
    /// </summary>
    /// <param name="type">类型.</param>
    private int FindParamNameByType(Attribute.ParamNameType type)
    {
        if (attribute.paramName == null || attribute.paramValue == null)
            return -1;
        // Returns -1 when either array is missing, the name is absent, or paramValue is shorter
        // than the matching index; e.g. paramName [TaskID, TaskState] with paramValue [7] gives 7
        // for TaskID and -1 for TaskState.
        int idx = -1;
        for(int i = 0 ; i < attribute.paramName.Length; ++i)
        {
            if (attribute.paramName[i] == type)
            {
                idx = i;
                break;
            }
        }

        if (idx >= 0 && idx < attribute.paramValue.Length)
            return  attribute.paramValue[idx];
        else
            return -1;
    } 

    //检查当前的场景是否加载完毕
    void ReceiveEnterSceneLoadXml(EventId id, EventBase event_base)
    {
        
        m_is_loaded = true;
        if (FTSceneManager.GetManager().triggerEnable)
        {
            // The quests came before the scene: the task model hands them on again, so the task
            // conditions are judged on the quests the role holds.
            TaskModel task_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task) as TaskModel;
            if (task_model != null)
                task_model.sendTaskEnvent();
        }
        // Runs even when no condition event has arrived, so a trigger whose conditions were all
        // met earlier, or that has none, can start now that the scene is loaded.
        JudgeCondition();
    }
    //检查任务是否完成
    void TaskFinished(EventId event_id, EventBase event_base)
    {

        EventTaskFinished event_task = event_base as EventTaskFinished;
        // Records TaskID only when the finished task's id equals the configured value; with no
        // TaskID condition the configured value read here is -1.
        int task_id = FindParamNameByType(Attribute.ParamNameType.TaskID);
        if (event_task != null && task_id == event_task.m_task.m_TaskID)
        {
            if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.TaskID))
            {
                m_meet_param_value[Attribute.ParamNameType.TaskID] = (int)event_task.m_task.m_TaskID;
            }
            else
                m_meet_param_value.Add(Attribute.ParamNameType.TaskID, (int)event_task.m_task.m_TaskID);


            // TaskState is only recorded inside a matching task event, and only when the task's
            // state equals the configured value; e.g. TaskID 7 and TaskState 2: an event for task
            // 7 in state 1 records TaskID alone, so JudgeCondition still fails on TaskState.
            int  tst = FindParamNameByType(Attribute.ParamNameType.TaskState);
            if (tst == event_task.m_task.m_State)
            {
                if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.TaskState))
                    m_meet_param_value[Attribute.ParamNameType.TaskState] = (int)event_task.m_task.m_State;
                else
                    m_meet_param_value.Add(Attribute.ParamNameType.TaskState, (int)event_task.m_task.m_State);
            }


        }

        // Called after every task event, matched or not.
        JudgeCondition();

    }

    private void RoleCreate(EventId id, EventBase event_base)
    {
        
        Character ch = event_base.ch as Character;
        
        if (ch == null)
            return;
        int role_id = FindParamNameByType(Attribute.ParamNameType.RoleID);
        // The value read is the one configured for RoleID; with no RoleID condition it is -1.
        if (ch.typeId != role_id) //角色的type id和设置的type id不一样
            return;
        m_find_character = ch;
        if(m_meet_param_value.ContainsKey(Attribute.ParamNameType.RoleID))
        {
            m_meet_param_value[Attribute.ParamNameType.RoleID] = (int)ch.typeId;
        }
        else
            m_meet_param_value.Add(Attribute.ParamNameType.RoleID, (int)ch.typeId);

        // Publishes the matched type id through the shared group.
        FTTRiggerGroup.GetInstance().GetRoleID = ch.typeId;
        JudgeCondition();
        
    }

    TriggerModel m_trigger_model;
    Character m_find_character;
    Character m_stop_ai_character;
    //监听怪物触发事件
    private void ReceiveMonsterCreate(EventId id, EventBase event_base)
    {
        if (event_base == null)
            return;
        // Kept whether or not it is passed on to the trigger model below.
        m_stop_ai_character = event_base.ch as Character;

        MotionBase t_motion = GetStepsMotion(0);
        if (m_trigger_model == null)
        {
            m_trigger_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
        }
       
        // Forwarded only while step 0 is absent or has Is_End set. AddStep creates steps with
        // Is_End true and StartSteps clears it, so monsters created while step 0 runs are not
        // forwarded.
        if (t_motion == null || (t_motion != null && t_motion.Is_End )  )
        {
            m_trigger_model.SendMonsterCreate(m_stop_ai_character);
        }
    }
    private bool m_is_role_die = false;
    //监听玩家死亡事件
    private void ReceiveRoleDestory(EventId id, EventBase event_base)
    {
        if (event_base == null)
            return;
        Character t_ch = event_base.ch as Character;
        // The local player's death is noted before the type check, whatever role this trigger
        // watches; StartMotion then returns right after marking step 0 started.
        if (t_ch == FTPlayerLocal.Instance())
        {
            m_is_role_die = true;

        }
        if (t_ch == null)
            return;
        // The RoleBloodNum condition is met by the destruction of a character whose type id equals
        // the configured RoleID value, and is recorded with value 0.
        int role_id = FindParamNameByType(Attribute.ParamNameType.RoleID);
        if (t_ch.typeId != role_id) //角色的type id和设置的type id不一样
            return;

        if (m_meet_param_value.ContainsKey(Attribute.ParamNameType.RoleBloodNum))
        {
            m_meet_param_value[Attribute.ParamNameType.RoleBloodNum] = 0;
        }
        else
        {
            m_meet_param_value.Add(Attribute.ParamNameType.RoleBloodNum, 0);
        }
        JudgeCondition();
    }

    /// <summary>
    /// 触发条件是否达成 达成时执行游戏步骤
    /// </summary>
    /// <returns></returns>
    bool JudgeCondition()
    {

        bool meet_all_conditions = true ; 
        if(m_meet_param_value == null || attribute.paramName == null)
            return false;


        // Re-fetched on each call; if GetTriggerXmlState returns true for this trigger id, the
        // method returns false and nothing starts.
        m_trigger_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
        if (m_trigger_model != null)
        {
            meet_all_conditions = !m_trigger_model.GetTriggerXmlState(attribute.triggerID);
        }


        if (!meet_all_conditions)
            return false;
        // Follows the last RoleID or RoleBloodNum key in paramName order: [RoleID] polls distance,
        // [RoleID, RoleBloodNum] starts directly, [RoleBloodNum, RoleID] polls.
        bool role_trigger = false;
        for(int i = 0; i < attribute.paramName.Length ; ++ i)
        {
            Attribute.ParamNameType key = attribute.paramName[i];

           
            // Only key presence counts. An empty paramName array leaves the result true, so such a
            // trigger starts on the scene-load event.
            meet_all_conditions &= m_meet_param_value.ContainsKey(key);
            if (key == Attribute.ParamNameType.RoleID)
                role_trigger = true;
            else if (key == Attribute.ParamNameType.RoleBloodNum)
                role_trigger = false;
        }
        if (meet_all_conditions)
        {
            if (m_is_loaded  )
            {
                // Polls JudgePos every 0.1 s, starting now, until it starts the motion or
                // OnDisable cancels it.
                if (role_trigger)
                    InvokeRepeating("JudgePos", 0.0f, 0.1f);
                else
                    StartMotion();
            }
        }
        return meet_all_conditions;
    }


    private void JudgePos()
    {
        // While the character has no body or the local player has no object, the poll does nothing
        // and waits for the next tick.
        if(m_find_character != null && m_find_character.bodyObj != null)
        {
            FTTRiggerGroup.GetInstance().GetFindCharacter = m_find_character;
            Vector3 pos = m_find_character.bodyObj.transform.position;
            if (FTPlayerLocal.Instance().obj != null)
            {
                // NPCs must come within 2.5 units and any other type within 10.5; e.g. a monster 8
                // units from the player starts the motion, while an NPC at 8 keeps the polling
                // going.
                float f_distance = m_find_character.type == CharacterType.CT_Npc ? 2.5f : 10.5f;
                // A monster in MT_BOSSSTATE starts the motion on the first poll, whatever the
                // distance.
                if (m_find_character.type == CharacterType.CT_Monster && m_find_character.monsterType == MonsterType.MT_BOSSSTATE)
                {
                    StartMotion();
                    CancelInvoke("JudgePos");
                    return ;
                }
                if ((FTPlayerLocal.Instance().obj.transform.position - pos).magnitude <= f_distance)
                {
                    StartMotion();
                    CancelInvoke("JudgePos");
                }
            }
        }
    }

    #endregion

    #region 对外公开的接口
    public void StartMotion()
    {
        if (m_is_start == true)
            return;
        // Set before the checks below, so if step 0 is missing or the player has died it stays set
        // and StartMotion starts nothing on any trigger until it is reset.
        m_is_start = true;
        // StartSteps returns true whenever step 0 exists, even when step 0 was not idle and its
        // state was left unchanged.
        if (StartSteps(0))
        {
            if (m_is_role_die)
                return;
            // Runs step 0 with this trigger as owner, then halts normal play: AI off, the current
            // GTScene's windows disabled, the move marker hidden, joystick reset, local player
            // stopped and TriggerBegin sent.
            MotionBase t_base = m_dic_steps[0];

            t_base.Init(this);
            t_base.ExcuteStep(this, 0);
            FTTRiggerGroup.GetInstance().SetAI(false);
            GTScene gt_scene = GTSceneManager.GetManager().GetCurrentScene();
            if (gt_scene != null)
            {
                gt_scene.SetAllWindowEnable(false);
            }
            if (FTCharacterManager.GetManager().MoveTarget != null)
            {
                FTCharacterManager.GetManager().MoveTarget.SetActive(false);
            }
            FTJoyStick.GetJoyStick().Rest();
            FTPlayerLocal.Instance().stop();
            ClientEvent.singleton().sendEvent(EventId.TriggerBegin, null);
        }
    }

    /// <summary>
    /// 换场景的时候清引用.
    /// </summary>
    public void ClearModel()
    {
        if (m_dic_steps == null)
            return;
        
        // Matches the runtime class by its exact name, so only MotionRoleCommand and
        // MotionAnimPlay steps are cleared; a subclass of either is passed over.
        foreach (int key in m_dic_steps.Keys)
        {
            MotionBase t_base = m_dic_steps[key];
            if (t_base == null)
                continue;
            if (t_base.GetType().Name == "MotionRoleCommand")
            {
                MotionRoleCommand t_role = t_base as MotionRoleCommand;
                if (t_role != null)
                {
                    t_role.ClearModel();
                }
            }
            else if (t_base.GetType().Name == "MotionAnimPlay")
            {
                MotionAnimPlay t_anim = t_base as MotionAnimPlay;
                if (t_anim != null)
                {
                    t_anim.clearAnimObj();
                }
            }

        }

        
    }
    #endregion

    /// <summary>
    /// Condition kinds met so far; entries are added or overwritten but never removed in this
    /// class.
    /// </summary>
    private Dictionary< Attribute.ParamNameType, int > m_meet_param_value;


    #region 实现父类的接口
    public override FTAttribute GetAttribute()   
    {
        return UpdateTransform(attribute);
    }
    public override void SetAttribute(FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;

        // The monster-create subscription and group registration happen for every trigger, before
        // the team check below can end the method.
        ClientEvent.singleton().registerEvent(EventId.TriggerMonsterCreate, new ClientEvent.EventDelegate(ReceiveMonsterCreate));
        FTTRiggerGroup.GetInstance().AddTrigger(this);

        TeamSystem_TeamList t_team_list = TeamSystem_TeamList.GetInstance();
        GM_TeamInfo t_team_info = t_team_list.MyTeamInfo;
        // With team info present the method returns here: no steps, no condition subscriptions and
        // no scene-load subscription, so none of the start paths is reached through this trigger's
        // handlers.
        if ( t_team_info != null)
        {
            return;
        }

        // Builds the steps before any condition event is subscribed, so the steps exist by the
        // time a handler can reach StartMotion.
        Init();
        for (int i = 0; attribute.paramName != null && i < attribute.paramName.Length; ++i)
        {
            Attribute.ParamNameType key = attribute.paramName[i];

            if(key == Attribute.ParamNameType.RoleID)
                ClientEvent.singleton().registerEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(RoleCreate));
            else if (key == Attribute.ParamNameType.TaskID)
                ClientEvent.singleton().registerEvent(EventId.TaskFinished, new ClientEvent.EventDelegate(TaskFinished));
            else if (key == Attribute.ParamNameType.RoleBloodNum)
                ClientEvent.singleton().registerEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(ReceiveRoleDestory));
        }

        ClientEvent.singleton().registerEvent(EventId.EnterSceneLoadXmlFinished, new ClientEvent.EventDelegate(ReceiveEnterSceneLoadXml));

    }

    
    private void Init()
    {

        if (attribute.motionType == null)
            return;

      
		// Adds steps in increasing order, which AddStep needs in order to link each new step to
		// the one before it.
		for (int i = 0 ; i < attribute.motionType.Length; ++ i )
		{
            
			AddStep(i);
		}

       
    }

    public override IEnumerator OnLoadedXml()
    {
        if(attribute != null)
        {
            // E.g. triggerID 12 gives the name FTTRigger12.
            gameObject.name = "FTTRigger" + attribute.triggerID;
        }
		// Yielding 0 resumes the caller's coroutine on the next frame.
		yield return 0;
    }

    public override void OnCreateSceneObject()
    {
        if (attribute != null)
            gameObject.name = "FTTRigger" + attribute.triggerID;
        
    }
    #endregion

    #region private method for access step collection
    [HideInInspector]
	public UnityEngine.Object m_scene_camera_obj = null;
    

	
	/// <summary>
	/// 加入游戏步骤
	/// <param name="step">Step.</param>
	/// </summary>
	bool AddStep(int step)
	{
		// Returns false when the dictionary is missing or the step already exists, and true both
		// when a step is added and when the type has no case below.
		if (m_dic_steps == null)
			return false;
		if (!m_dic_steps.ContainsKey(step))
		{
			MotionBase t_motion = null;
            switch (attribute.motionType[step])
			{
			    
                case Attribute.motion_type.MotionMoveCamera :
                    t_motion = new MotionCamera();
                    break;
                case Attribute.motion_type.MotionDialoge:
                    t_motion = new MotionDialoge();
                    break;
                case Attribute.motion_type.MotionRoleCommand:
                    t_motion = new MotionRoleCommand();
                    break;
                case Attribute.motion_type.MotionBossCamera:
                    t_motion = new MotionBossCamera();
                    break;
                case Attribute.motion_type.Motion_None:
                    t_motion = new MotionNone();
                    break;
                case Attribute.motion_type.MotionAnimPlay:
                    t_motion = new MotionAnimPlay();
                    break;

				// An unmatched type adds nothing and leaves a gap, so the step after it finds no
				// step-1 entry and gets no link from before.
				default :
                    return true;
			}
			
			if (t_motion == null)
				return false;
			
			// New steps start idle (not started, ended), the state StartSteps requires before it
			// starts a step.
			t_motion.Is_Start = false;
			t_motion.Is_End = true ;
			m_dic_steps.Add(step, t_motion);
			// The previous step's m_last_motion is pointed at this new step, so each step refers
			// to the one after it; e.g. adding 0, 1, 2 links step 0 to step 1 and step 1 to step
			// 2.
			if (m_dic_steps.ContainsKey(step - 1))
			{
				MotionBase t_last_motion = m_dic_steps[step - 1];
				t_last_motion.m_last_motion = t_motion;
			}
            
			
			return true ;
		}
		return false;
	}
	
	
	[HideInInspector]
	public int m_insert_motion_pos = 0      ;
	
	
	/// <summary>
	/// Returns true whenever the step exists, whether or not it started. It starts only if the
	/// previous step has run and ended and this one is idle; starting records the index in m_steps,
	/// stamps Time.time and sets the flags to running.
	/// </summary>
	public  bool StartSteps(int step)
	{
		if (m_dic_steps == null)
			return false ;
		
		
		if (m_dic_steps.ContainsKey(step))
		{
			
			
			if (JudgePreIsEnd(step) && !m_dic_steps[step].Is_Start && m_dic_steps[step].Is_End)
			{
				m_steps = step;
				m_dic_steps[step].m_start_time = Time.time;
				m_dic_steps[step].Is_Start = true;
				m_dic_steps[step].Is_End = false;
			}
			return true ;
		}
		return false;
	}
	
	/// <summary>
	/// Step 0 has no predecessor and always passes; for step n the previous step must exist with
	/// both Is_Start and Is_End true, which a step that never ran (Is_Start false) fails. Negative
	/// indexes fail.
	/// </summary>
	public bool JudgePreIsEnd(int step)
	{
		if (step < 0)
			return false;
		if (step == 0)
			return true;
		MotionBase t_motion = GetStepsMotion(step - 1);
		if(t_motion == null)
			return false;
		return t_motion.Is_End && t_motion.Is_Start;
		
	}
	
	/// <summary>
	/// Gets the steps motion.
	/// 得到对多的步骤
	/// </summary>
	/// <returns>The steps.</returns>
	/// <param name="step">Step.</param>
	MotionBase GetStepsMotion(int step )
	{
		// Returns null when the dictionary is missing or no step has that index.
		if (m_dic_steps == null)
			return null;
		if (m_dic_steps.ContainsKey(step))
		{
			return m_dic_steps[step] ;
		}
		return null;
	}



	/// <summary>
	/// Replaces only an existing step. It does not relink m_last_motion, so the previous step still
	/// refers to the replaced motion.
	/// </summary>
	bool ChangeStepsState(int step , MotionBase motion)
	{
		if (m_dic_steps == null)
			return false;
		if (m_dic_steps.ContainsKey(step))
		{
			
			m_dic_steps[step] = motion;
			return true ;
		}
		return false;
	}
	
	[HideInInspector]
	public List<GameObject> m_load_assert ;
	
	#endregion
	
}
