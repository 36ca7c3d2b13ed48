/*
 * Drives one character's AI as a component: a hatred table picks the target, and a state machine
 * runs behaviours parsed from XML. Each behaviour pairs a trigger, whose conditions must all hold,
 * with weighted candidate states. gotoNextState prefers pending repeats, then queued combo steps,
 * then the first trigger whose weighted pick can switch state. Every second, Update adds
 * auto-growth hatred, decays hatred and re-evaluates the target. init must run before setEnable or
 * gotoNextState, because those use m_Owner and m_AiStateMachine without null checks.
 */
using FallenTitan;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class CharacterAi : MonoBehaviour
{
    /// <summary>
    /// Holds the pending repeats of a state whose behaviour had a count above 1; setEnable clears
    /// it.
    /// </summary>
    private MultipleStateInfo m_MultipleState;
    private Character m_Target;

    private Character m_Owner;

    private AiStateMachine m_AiStateMachine;
    /// <summary>
    /// Each trigger is paired with its candidate list. gotoNextState tries the triggers in the
    /// dictionary's enumeration order.
    /// </summary>
    private Dictionary<AiTrigger, List<NextAiState>> m_NextStateInfo = new Dictionary<AiTrigger, List<NextAiState>>();
    /// <summary>
    /// Holds the combo steps left over from the chosen candidate, consumed front to back.
    /// </summary>
    private List<NextAiState> m_ComboState;

    private AiEventManager m_Event = new AiEventManager();

    /// <summary>
    /// Summons are recorded under their summoner, and machines are never added.
    /// </summary>
    private Dictionary<Character, HatredInfo> m_Hatred = new Dictionary<Character, HatredInfo>();
    /// <summary>
    /// Every m_HatredChangeSpace seconds, each value of at least 1 loses m_HatredReducePercent of
    /// itself.
    /// </summary>
    private readonly float m_HatredChangeSpace = 1.0f;
    private readonly float m_HatredReducePercent = 0.1f;
    private float m_CurrentHatredTime = 0.0f;
    /// <summary>
    /// Holds the amount added to each listed character's hatred once per hatred interval.
    /// </summary>
    private Dictionary<Character, float> m_AutoGrowthHatred = new Dictionary<Character, float>();

    public GameObject targetName;
    public string stateName = string.Empty;

    /// <summary>
    /// These trigger handlers are removed again in OnDestroy.
    /// </summary>
    public CharacterAi()
    {
        ClientEvent.singleton().registerEvent(EventId.TriggerBegin, new ClientEvent.EventDelegate(onTriggerBeginEvent));
        ClientEvent.singleton().registerEvent(EventId.TriggerEnd, new ClientEvent.EventDelegate(onTriggerEndEvent));
    }

	/// <summary>
	/// The first entry for a character also subscribes to its death, destroy and relive events.
	/// Example: a summon dealing 5 adds 5 to its summoner's entry, and nothing is added when it has
	/// no summoner.
	/// </summary>
	public void addHatred(Character ch, float val)
	{
		if (ch == null)
		{
			return;
		}

		if (ch.type == CharacterType.CT_Machine)
		{
			return;
		}

		if (ch.type == CharacterType.CT_Summoning)
		{
			Summoning summoning = ch as Summoning;
			if (summoning.summoner != null)
				ch = summoning.summoner;
			else
				return;
		}

        HatredInfo hatredInfo = null;
        if (m_Hatred.TryGetValue(ch, out hatredInfo))
        {
            hatredInfo.hatredVal = hatredInfo.hatredVal + val;
        }
        else
        {
            hatredInfo = new HatredInfo();
            hatredInfo.hatredVal = val;
            m_Hatred.Add(ch, hatredInfo);
			ClientEvent.singleton().registerEvent(EventId.RoleDie, new ClientEvent.EventDelegate(onRoleEvent), ch);
			ClientEvent.singleton().registerEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(onRoleEvent), ch);
            ClientEvent.singleton().registerEvent(EventId.RoleRelive, new ClientEvent.EventDelegate(onRoleEvent), ch);
        }

        // The target is re-evaluated only while the owner is controlled.
        if(m_Owner.controling)
            onHatredChange();
	}

	/// <summary>
	/// Losing control drops the role handlers, clears the target and disables the AI. Gaining
	/// control seeds 1 hatred toward the local player for opposing characters, except the local
	/// player's own pet, and then picks a target.
	/// </summary>
	public void onOwnerControlingChange(bool b)
	{
		if (!b)
		{
			ClientEvent.singleton().unregisterEvent(EventId.RoleDie, new ClientEvent.EventDelegate(this.onRoleEvent));
			ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(this.onRoleEvent));
			ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, new ClientEvent.EventDelegate(this.onRoleEvent));
			this.target = null;
			this.setEnable(false);
		}
		else
		{
		    if (this.m_Owner.standPoint != FTPlayerLocal.Instance().standPoint)
		    {
		        if (this.m_Owner.type != CharacterType.CT_Pet || ((Pet)this.m_Owner).ownerId != FTPlayerLocal.Instance().id)
		        {
		            this.addHatred(FTPlayerLocal.Instance(), 1f);
		        }
		    }
		    this.onHatredChange();
		}
	}

    private void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, new ClientEvent.EventDelegate(onRoleEvent));
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(onRoleEvent));
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, new ClientEvent.EventDelegate(onRoleEvent));
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, new ClientEvent.EventDelegate(selfDie));
        ClientEvent.singleton().unregisterEvent(EventId.TriggerBegin, new ClientEvent.EventDelegate(onTriggerBeginEvent));
        ClientEvent.singleton().unregisterEvent(EventId.TriggerEnd, new ClientEvent.EventDelegate(onTriggerEndEvent));
    }

    /// <summary>
    /// Death zeroes the entry, relive adds 1 and destroy removes it. Example: a character that died
    /// and revives goes from 0 to 1, so it becomes eligible as a target again.
    /// </summary>
    private void onRoleEvent(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        HatredInfo tmpInfo = null;
        if (!m_Hatred.TryGetValue(ch,out tmpInfo))
            return;
        if (eveId == EventId.RoleDie)
        {
            tmpInfo.hatredVal = 0;
        }
        else if (eveId == EventId.RoleRelive)
        {
            tmpInfo.hatredVal++;
        }
        else if(eveId == EventId.RoleDestroy)
        {
            m_Hatred.Remove(ch);
		}

        if(m_Owner.controling)
            onHatredChange();
    }

    /// <summary>
    /// The target is the character with the highest hatred above 0. When every entry is 0 or the
    /// table is empty, the nearest valid enemy is given 1 hatred instead.
    /// </summary>
    private void onHatredChange()
    {
        if(m_Owner == null)
            return;

		if (!m_Owner.controling)
        {
            return;
		}

		// The local player runs its AI only while auto battle is on.
		if (m_Owner == FTPlayerLocal.Instance() && !FTPlayerLocal.Instance().autoBattle)
        {
			return;
		}

		if (m_Owner.type == CharacterType.CT_Machine)
        {
			return;
		}

        Character highestHatredCh = null;
        float hatredVal = 0;

        var enumerator = m_Hatred.GetEnumerator();
        for (int i = 0; i != m_Hatred.Count; ++i)
        {
            enumerator.MoveNext();

            var kv = enumerator.Current;

			// A strict comparison means ties keep the character enumerated first, and entries at 0
			// or below are never chosen.
			if (kv.Value.hatredVal > hatredVal)
            {
                highestHatredCh = kv.Key;
                hatredVal = kv.Value.hatredVal;
            }
        }

        //主动搜索最近的敌人
        if (hatredVal == 0)
        {
            target = null;

            Character.Holder holder = new Character.Holder();
            FTCharacterManager.GetManager().foreachCharacter(getTargetRole, holder);

            if (holder.ch != null)
            {
                // addHatred calls this method again. The new entry of 1 is then the maximum, so
                // the target is set and the AI enabled.
                addHatred(holder.ch, 1);
            }
            else
            {
                setEnable(false);
            }
        }
        else
        {
            if (highestHatredCh != null)
            {
                target = highestHatredCh;
                setEnable(true);
            }
        }
    }

    /// <summary>
    /// The method does nothing in a role-see scene without AI, when the state is unchanged, or when
    /// enabling while a trigger is running. Enabling hooks the five hit-reaction motions and enters
    /// state 0. Disabling unhooks them and, during a trigger, stops pathing and idles. Every
    /// applied change clears repeats and combos and broadcasts RoleAiStateChange.
    /// </summary>
    public void setEnable(bool b)
    {
        if (FTSceneManager.GetManager().isRoleSee() && !FTSceneManager.GetManager().hasAi)
            return;

		if (this.enabled == b)
        {
        	return;
        }

		if (b && FTTRigger.m_is_start)
		{
			return;
		}

        enabled = b;

        AnimControler anim = m_Owner.getAnim();
        // Without an animation controller, neither the hooks nor the state-machine entry happen.
        if (anim != null)
        {
            if (b)
            {
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeAttack, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeatBack, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BlowFly, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BeatBackStand, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_BlowFlyStand, -1f, new MotionEventDelegate(onBeAttack));

                m_AiStateMachine.gotoState(0);
            }
            else
            {
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeAttack, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeatBack, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BlowFly, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BeatBackStand, -1f, new MotionEventDelegate(onBeAttack));
                m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_BlowFlyStand, -1f, new MotionEventDelegate(onBeAttack));
                if (FTTRigger.m_is_start)
                {
                    m_Owner.stopFindPath();
                    m_Owner.toIdle();
                }
            }
        }

        m_MultipleState = null;
        m_ComboState = null;

        ClientEvent.singleton().sendEvent(EventId.RoleAiStateChange, new BoolEvent(m_Owner, enabled));
    }

    private void onTriggerBeginEvent(EventId eveId, EventBase data)
    {
        setEnable(false);
    }

    /// <summary>
    /// Machines are skipped by onHatredChange, so they take a separate path here; other characters
    /// re-pick a target, which may re-enable the AI.
    /// </summary>
    private void onTriggerEndEvent(EventId eveId, EventBase data)
    {
        if (Owner.type == CharacterType.CT_Machine)
        {
            Owner.controling = Owner.controling;
        }
        else
        {
            onHatredChange();
        }
    }

    /// <summary>
    /// The owner and machine are set only on the first call. "state" elements fill the machine, and
    /// each "behavior" element becomes a new trigger from its "condition" children, with candidates
    /// from its "state" children. Each AiTrigger is a new object, so every behaviour gets its own
    /// entry.
    /// </summary>
    public void init(Character owner, XmlElement data)
    {
        if (m_Owner == null)
        {
            m_Owner = owner;
        }

		if (m_AiStateMachine == null)
		{
        	m_AiStateMachine = new AiStateMachine();
        }

        IEnumerator ie = data.ChildNodes.GetEnumerator();
		while (ie.MoveNext())
		{
			XmlElement element = ie.Current as XmlElement;
            if (element == null)
            {
                continue;
            }
            if (element.Name == "state")
            {
                m_AiStateMachine.init(element, owner);
            }
            else if(element.Name == "behavior")
            {
                AiTrigger trigger = new AiTrigger(owner);
                List<NextAiState> nextAiState = new List<NextAiState>();
                IEnumerator childNode = element.ChildNodes.GetEnumerator();
                while (childNode.MoveNext())
                {
                    XmlElement childElement = childNode.Current as XmlElement;
                    if (childElement == null)
                    {
                        continue;
                    }
                    if (childElement.Name == "condition")
                    {
                        trigger.addCondition(childElement);
                    }
                    else if (childElement.Name == "state")
                    {
                        nextAiState.Add(new NextAiState(childElement));
                    }
                }
                m_NextStateInfo.Add(trigger, nextAiState);
            }
        }

        // The owner's death disables the AI and forgets all hatred.
        ClientEvent.singleton().registerEvent(EventId.RoleDie, new ClientEvent.EventDelegate(selfDie),m_Owner);
    }

    private void selfDie(EventId eveId, EventBase data)
    {
        setEnable(false);
        m_Hatred.Clear();
    }

    /// <summary>
    /// A repeated registration replaces the earlier amount rather than adding to it.
    /// </summary>
    public void registerHatredAutoGrowth(Character ch, float val)
    {
        if(m_AutoGrowthHatred.ContainsKey(ch))
        {
            m_AutoGrowthHatred[ch] = val;
        }
        else
        {
            m_AutoGrowthHatred.Add(ch, val);
        }
    }

    public void unregisterHatredAutoGrowth(Character ch)
    {
        if (m_AutoGrowthHatred.ContainsKey(ch))
        {
            m_AutoGrowthHatred.Remove(ch);
		}
	}

    /// <summary>
    /// A hit reaction interrupts the current state by choosing a next one, but only while the AI is
    /// enabled.
    /// </summary>
    private void onBeAttack(RoleMotionType type, float time)
    {
		if (!this.enabled)
		{
			return;
		}
		this.gotoNextState();
	}

	private void Start()
    {
    }

    private void Update()
    {
        if (m_Owner == null)
        {
            return;
        }
        if(m_AiStateMachine != null)
        {
            // stateName is rewritten only when the state actually changes.
            var stateBefore = m_AiStateMachine.getCurrentState();
            m_AiStateMachine.update();
            var stateNow = m_AiStateMachine.getCurrentState();
            if (stateBefore != stateNow)
            {
                stateName = m_AiStateMachine.getCurrentState().ToString();
            }
        }
        if(m_Event != null)
            m_Event.update();

        //技能等附加仇恨
        var deltaTime = Time.deltaTime;
        m_CurrentHatredTime += deltaTime;
        if (m_CurrentHatredTime >= m_HatredChangeSpace)
        {
            bool bChanged = false;
            //自动成长
            if (m_AutoGrowthHatred.Count != 0)
            {
                var enumerator = m_AutoGrowthHatred.GetEnumerator();
                for (int i = 0; i != m_AutoGrowthHatred.Count; ++i)
                {
                    enumerator.MoveNext();

                    var kv = enumerator.Current;

                    HatredInfo hatredInfo = null;
                    if (m_Hatred.TryGetValue(kv.Key, out hatredInfo))
                    {
                        hatredInfo.hatredVal = hatredInfo.hatredVal + kv.Value;
                    }
                    else
                    {
                        hatredInfo = new HatredInfo();
                        hatredInfo.hatredVal = kv.Value;
                        m_Hatred.Add(kv.Key, hatredInfo);
                        ClientEvent.singleton().registerEvent(EventId.RoleDie, new ClientEvent.EventDelegate(onRoleEvent), kv.Key);
                        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, new ClientEvent.EventDelegate(onRoleEvent), kv.Key);
                        ClientEvent.singleton().registerEvent(EventId.RoleRelive, new ClientEvent.EventDelegate(onRoleEvent), kv.Key);
                    }
                }
                bChanged = true;
                m_CurrentHatredTime = 0;
            }
            //随着时间逐渐降低仇恨值
            if (m_Hatred.Count != 0)
            {
                var enumerator = m_Hatred.GetEnumerator();
                for (int i = 0; i != m_Hatred.Count; ++i)
                {
                    enumerator.MoveNext();

                    var kv = enumerator.Current;

                    // Only values of at least 1 decay. Example: 10 becomes 9 and then 8.1, while
                    // 1.05 drops to 0.945 and stays there, still above 0 and so still targetable.
                    if (kv.Value.hatredVal >= 1)
                    {
                        kv.Value.hatredVal -= kv.Value.hatredVal * m_HatredReducePercent;
                        if (!bChanged)
                        {
                            bChanged = true;
                        }
                    }
                }
            }

            // Any growth or decay triggers a fresh target choice.
            if (bChanged)
            {
                onHatredChange();
            }
            m_CurrentHatredTime = 0;
        }
    }

    /// <summary>
    /// This callback is run for each character. It skips allies, obstacles, machines and the dead,
    /// and keeps the closest remaining one; with &gt;=, a later character at equal distance
    /// replaces an earlier one.
    /// </summary>
    void getTargetRole(Character ch, object data)
    {
        if (ch.standPoint == m_Owner.standPoint)
            return;

        if (ch.type == CharacterType.CT_Obstacles || ch.type == CharacterType.CT_Machine)
            return;

        if (ch.pIsDie)
            return;

        Vector3 distVector = ch.pos - m_Owner.pos;

        Character.Holder holder = data as Character.Holder;
        if (holder.ch == null)
        {
            holder.ch = ch;
        }
        else if ((holder.ch.pos - m_Owner.pos).magnitude >= distVector.magnitude)
        {
            holder.ch = ch;
        }
    }

    /// <summary>
    /// The setter mirrors the target's obj into targetName, or null when there is no target.
    /// </summary>
    public Character target
    {
        set 
        {
            m_Target = value;
            if (m_Target != null)
            {
                targetName = m_Target.obj;
            }
            else
            {
                targetName = null;
            }
        }
        get { return m_Target; }
    }

    /// <summary>
    /// Parsed from a behaviour's "state" element: percent weight (default 100), repeat count
    /// (default 1), an optional "param" child with per-behaviour attributes and cd, and nested
    /// "comboState" steps. A lastRunTime of 0 means the entry has never run.
    /// </summary>
    class NextAiState
    {
        private AiStateType m_StateType;
        private XmlElement m_TempData;
        private int m_Percent = 100;
        private int m_ExeCount = 1;
        private List<NextAiState> m_ComboState;
        private float m_Cd = 0;
        private float m_LastRunTime = 0;

        public NextAiState(XmlElement data)
        {
            m_StateType = (AiStateType)(int)Enum.Parse(typeof(AiStateType), data.GetAttribute("type"));
            if (data.HasAttribute("percent"))
                m_Percent = Convert.ToInt32(data.GetAttribute("percent"));
            if (data.HasAttribute("count"))
                m_ExeCount = Convert.ToInt32(data.GetAttribute("count"));

            XmlNodeList subNodes = data.ChildNodes;
            IEnumerator childNode = subNodes.GetEnumerator();
            for (int i = 0; i != subNodes.Count; ++i)
            {
                childNode.MoveNext();

                XmlNode subNode = childNode.Current as XmlNode;
                XmlElement subElement = subNode as XmlElement;
                // Non-element child nodes have names such as "#text", so they match neither
                // branch.
                if (subNode.Name == "param")
                {
                    m_TempData = subElement;
                    if (subElement.HasAttribute("cd"))
                        m_Cd = Convert.ToSingle(subElement.GetAttribute("cd"));
                }
                else if (subNode.Name == "comboState")
                {
                    if (m_ComboState == null)
                        m_ComboState = new List<NextAiState>();

                    m_ComboState.Add(new NextAiState(subElement));
                }
            }
        }

        public NextAiState()
        {
            m_Percent = 100;
            m_ExeCount = 1;
            m_Cd = 0;
            m_LastRunTime = 0;
            m_StateType = AiStateType.AST_Track;
        }

        public AiStateType stateType
        {
            get { return m_StateType; }
        }

        public int percent
        {
            get { return m_Percent; }
        }

        public XmlElement tmpData
        {
            get { return m_TempData; }
        }

        public int exeCount
        {
            get { return m_ExeCount; }
        }

        public List<NextAiState> comboState
        {
            get { return m_ComboState; }
        }

        public float cd
        {
            get { return m_Cd; }
        }

        public float lastRunTime
        {
            get { return m_LastRunTime; }
            set { m_LastRunTime = value; }
        }
    }
    
    /// <summary>
    /// A trigger fires only when every condition holds for the owner and its current target; a
    /// trigger with no conditions always fires.
    /// </summary>
    class AiTrigger
    {
        private Character m_Owner;

        private List<AiConditionBase> m_Conditions = new List<AiConditionBase>();

        public AiTrigger(Character owner)
        {
            m_Owner = owner;
        }

        public void destory()
        {

        }

        /// <summary>
        /// The condition object is created from the class name in the "type" attribute.
        /// </summary>
        public void addCondition(XmlElement data)
        {
            var typeName = data.GetAttribute("type");
            AiConditionBase condition = (AiConditionBase)Helper.createObjectByString(typeName);
            condition.init(data, m_Owner);
            m_Conditions.Add(condition);
        }

        public bool isTriiger()
        {
            foreach (var condition in m_Conditions)
            {
                if (!condition.isEstablished(m_Owner, m_Owner.ai.target))
                {
                    return false;
                }
            }
            return true;
        }

        public void createDefaultTrigger()
        {
            AiConditionBase defaultTrigger = new AiDistanceCondition(999f, 1f);
            m_Conditions.Add(defaultTrigger);
        }
    }

    /// <summary>
    /// cacheCd keeps the state's real cooldown while its repeats run with cd 0.
    /// </summary>
    class MultipleStateInfo
    {
        public AiStateType type;
        public float cacheCd;
        public int leftCount;

        public MultipleStateInfo(AiStateType t, float c, int l)
        {
            type = t;
            cacheCd = c;
            leftCount = l;
        }
    }

    class HatredInfo
    {
        public float hatredVal;
    }

    /// <summary>
    /// The behaviour's own cd is checked only after a first run, because lastRunTime 0 skips the
    /// check. The state must then be registered and allowed by the machine's cd. On success, the
    /// param element is applied and repeats are set up. Example: count 3 leaves 2 repeats and sets
    /// the state's cd to 0 so the machine does not block them.
    /// </summary>
    bool changeAiState(NextAiState nextAiData)
    {
        if (nextAiData.cd != 0 && nextAiData.lastRunTime != 0)
        {
            float deltaTime = Time.time - nextAiData.lastRunTime;
            if (deltaTime < nextAiData.cd)
            {
                return false;
            }
        }

        int type = (int)nextAiData.stateType;
        var stateObject = m_AiStateMachine.getState(type);
        if (stateObject == null)
        {
            return false;
        }

		AiStateBase aiState = stateObject as AiStateBase;

        bool b = m_AiStateMachine.gotoState(type);

        // 设置AI状态
        if (b)
		{
			aiState.refreshAttribute(nextAiData.tmpData);

			// 多次执行
            if (nextAiData.exeCount > 1)
            {
                m_MultipleState = new MultipleStateInfo(nextAiData.stateType, aiState.cd, nextAiData.exeCount - 1);
                aiState.cd = 0;
            }
			
            nextAiData.lastRunTime = Time.time;
        }

        return b;
    }

    public void gotoNextState()
    {
        // AST_NoAction has cd 0, so this switch always succeeds and leaves the previous state
        // before another is chosen.
        m_AiStateMachine.gotoState((int)AiStateType.AST_NoAction);

        // 连续状态
        if (m_MultipleState != null && m_MultipleState.leftCount > 0)
        {
            // A repeat ignores percent and the behaviour cd, and the count drops even if the
            // switch fails. After the last repeat, the cached cd is restored.
            m_AiStateMachine.gotoState((int)m_MultipleState.type);
            m_MultipleState.leftCount = m_MultipleState.leftCount - 1;
            if (m_MultipleState.leftCount == 0)
            {
                var stateObject = m_AiStateMachine.getState((int)m_MultipleState.type);
                AiStateBase aiState = stateObject as AiStateBase;
                aiState.cd = m_MultipleState.cacheCd;
                m_MultipleState = null;
            }
            return;
        }

        if (m_ComboState != null)
        {
            if (m_ComboState.Count == 0)
            {
                m_ComboState = null;
            }
            else
            {
                var nextState = m_ComboState[0];
                m_ComboState.RemoveAt(0);
                if (m_ComboState.Count == 0)
                {
                    m_ComboState = null;
                }

                // The roll is 0 to 99, so percent 100 always passes and percent 30 passes on 31 of
                // 100 rolls.
                int randomVal = UnityEngine.Random.Range(0,100);
                if (nextState.percent >= randomVal)
                {
					// 从combolist中返回的个体可以重新决定新的状态
                    if (!changeAiState(nextState))
                    {
                        // A step that fails or misses its roll moves on to the next step. Once the
                        // queue is empty, the triggers are tried.
                        gotoNextState();
                    }
                }
                else
                {
                    gotoNextState();
                }
                return;
            }
        }

        {
            bool bTrigger = false;

            List<NextAiState> nextState = null;

            var enumerator = m_NextStateInfo.GetEnumerator();
            for (int i = 0; i != m_NextStateInfo.Count; ++i)
            {
                enumerator.MoveNext();

                var kv = enumerator.Current;

                if (kv.Key.isTriiger())
                {
                    nextState = kv.Value;

                    // Candidates share one roll from 0 to 99 by cumulative weight. Example:
                    // weights 30 and 50 give rolls 0–29 to the first and 30–79 to the second, and
                    // 80–99 picks nothing, so the next trigger is tried.
                    var randomPercent = UnityEngine.Random.Range(0, 100);
                    int accumulatePercent = 0;
                    NextAiState stateCanExecute = null;

                    var enumerator2 = nextState.GetEnumerator();

                    for (int j = 0; j != nextState.Count; ++j)
                    {
                        enumerator2.MoveNext();

                        var kv2 = enumerator2.Current;
                        if (randomPercent >= accumulatePercent &&
                            randomPercent < kv2.percent + accumulatePercent)
                        {
                            stateCanExecute = kv2;
                            break;
                        }
                        accumulatePercent += kv2.percent;
                    }

                    if (stateCanExecute != null)
                    {
                        // 从tirrigerlist 中返回的个体必须获取到状态切换权
                        if (changeAiState(stateCanExecute))
                        {
                            // If the switch fails, the loop goes on to the next firing trigger.
                            bTrigger = true;

                            if (stateCanExecute.comboState != null)
                            {
                                // The list is copied so that consuming the queue leaves the
                                // candidate's own list intact for later runs.
                                m_ComboState = new List<NextAiState>(stateCanExecute.comboState);
                            }

                            break;
                        }
                    }
                }
            }
            if (!bTrigger)
            {
                // The owner stays in AST_NoAction, which calls back here after its wait.
                m_AiStateMachine.gotoState((int)AiStateType.AST_NoAction);
            }
        }
    }

    /// <summary>
    /// Event registration and lookup are passed through to the AiEventManager, which Update ticks
    /// every frame.
    /// </summary>
    public void registerEvent(EventId eveId)
    {
        m_Event.registerEvent(eveId);
    }

    public bool getEventData(EventId eveId, ref List<EventBase> data)
    {
        return m_Event.getEventData(eveId, ref data);
    }

    public Character Owner
    {
        get { return m_Owner; }
    }
}
