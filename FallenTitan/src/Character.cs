/*
 * Provides the shared MonoBehaviour base for scene roles: createCharater builds or reuses the
 * right subclass for a server entry, parseData copies name, move speed, position and attributes,
 * setupRole loads the role config and body asynchronously, and init applies the pending position,
 * speeds and layers. Each frame Update drives the animation controller, skills, knockback, a
 * pending server position, smooth turning, queued translation with wall and ground raycasts, the
 * hit highlight, the network receiver and sender, and path finding, in that order. Combat enters
 * through beAttack, either from a local hit or from a server damage packet, and passes through
 * damage blockers, hit motions, local HP bookkeeping and death. Body states are kept as reason
 * lists so several sources can hold one state, while buffs and attributes are forwarded to
 * BuffCollect and RoleAttributeHolder. Many changes are announced through ClientEvent and, in
 * non-local battles, sent to the server as protobuf packets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;

using PB = PBMessage;
public class Character : MonoBehaviour 
{
    /// <summary>
    /// Built once in initMono with this character as its source and reused by exeTranslate for
    /// every RoleMove event; setPos sends a fresh EventBase instead.
    /// </summary>
    protected EventBase m_cache_event = null;
    
    /// <summary>
    /// Child GameObject named "collider" holding a Rigidbody and BoxCollider, created in
    /// initPhysicCollider when the role config asks for one; it is disabled on death, enabled on
    /// relive and toggled by setVisible.
    /// </summary>
    protected GameObject m_Collider = null;
    /// <summary>
    /// Cached transform of m_Collider; Update reads its local offset each frame as physics drift
    /// and zeroes it again.
    /// </summary>
    protected Transform m_ColliderTran = null;
    /// <summary>
    /// Shadow prefab instance from GameObjectCache, parented to the root in setupShadow; it stays
    /// null when realtime shadows are in use.
    /// </summary>
    protected GameObject m_Shadow = null;
    /// <summary>
    /// Unscaled collision radius; loadRoleBody replaces it with config width times the character
    /// scale, and the radius property multiplies it by m_Scale again.
    /// </summary>
    protected float m_Radius = 0.5f;

    /// <summary>
    /// Kinematic flag of the collider's rigidbody, saved when BS_Toilet is first added and written
    /// back when its last reason is removed.
    /// </summary>
    private bool m_CacheToilet = false;

    /// <summary>
    /// Static, so the first lookup is shared by all characters; getBeAttackShader and
    /// getDiffuseShader fill these on first use.
    /// </summary>
    private static Shader s_BeattackShader = null;
    private static Shader s_DiffuseShader = null;

    /// <summary>
    /// Renderer chosen in setupRole: the first SkinnedMeshRenderer under the body, otherwise the
    /// first MeshRenderer. While it is null no hit highlight is shown.
    /// </summary>
    protected Renderer m_Render = null;
    /// <summary>
    /// Material whose shader is swapped to the be-attack shader and back during a hit highlight.
    /// </summary>
    protected Material m_MainMaterial = null;

    /// <summary>
    /// Knockback or fly-away driver, replaced on each qualifying hit in beAttack and ticked by
    /// Update while set.
    /// </summary>
    private CharacterBeHitManager m_BeHitManager = null;

    /// <summary>
    /// Holds -1 cast to CharacterType until initMono stores the real role type.
    /// </summary>
    private CharacterType m_CharacterType = (CharacterType)(-1);

    /// <summary>
    /// Level bonus added to every skill in getSkillLv; addSkillLvChange with skill id 0 adjusts it.
    /// </summary>
    private int m_AllSkillAdiitive = 0;
  
    /// <summary>
    /// Set in Start and cleared in OnDestroy; the tran property refills it from gameObject whenever
    /// it is null while the object still exists.
    /// </summary>
    public Transform m_Tran = null;
  
    protected int m_TypeId = 0; // 和typeid意义一致 都是普通怪/玩家才有的
    /// <summary>
    /// loadRoleBody compares against this to skip reloading the same body, and destory resets it to
    /// 0 so the next setup loads again.
    /// </summary>
    protected int m_CurrentTypeId = 0; // 和typeid意义一致 都是普通怪/玩家才有的 正确的
    /// <summary>
    /// AI component added in setupAi and left disabled there; addAI enables it and removeAI
    /// disables it.
    /// </summary>
    protected CharacterAi m_Ai = null;
    /// <summary>
    /// Animation controller built from config motions in loadRoleBody; most command methods return
    /// early while it is null.
    /// </summary>
    protected AnimControler m_Animation = null;
    /// <summary>
    /// Skill manager from setupSkill; null when the config has no skills or the role is outside
    /// battle and not the local player.
    /// </summary>
    protected SkillManager m_Skills = null;
    /// <summary>
    /// Visual body GameObject, loaded or passed in by loadRoleBody, parented under this root at
    /// local zero.
    /// </summary>
    protected GameObject m_BodyObj = null;
    /// <summary>
    /// Display name from server data or, for an unnamed pet, from config; the roleName setter
    /// raises RoleNameChange only on a real change.
    /// </summary>
    protected string m_Name = string.Empty;
    protected int m_Lv = 0;   

	/// <summary>
	/// Current HP. Set from server entry data in setBaseAttri and from Set_HP packets, and changed
	/// locally by beAttack only in a local battle; the enHP attribute serves as its maximum.
	/// </summary>
	public int m_Hp = 0;
   
    /// <summary>
    /// Current MP, changed by Set_MP packets and by mpChange in a local battle; the enMP attribute
    /// serves as its maximum.
    /// </summary>
    private int m_Mp = 0;
    /// <summary>
    /// Camp id from the server's camps field; weapon hits between equal values are dropped in PVE
    /// dungeons when roles cannot see each other.
    /// </summary>
    private int m_StandPoint = 1;
 

    /// <summary>
    /// Copied from the server's iszero flag in setBaseAttri.
    /// </summary>
    protected bool m_IsZero = false;

   
    /// <summary>
    /// Server monster type, read by isBoss and through it by gotoDie to choose the death
    /// presentation.
    /// </summary>
    private MonsterType m_MonsterType = MonsterType.MT_NORMAL;
   
    /// <summary>
    /// The same CharacterController as m_CharacterController, exposed as a plain Collider through
    /// getcharactercontorller.
    /// </summary>
    protected Collider m_CharacterCollider = null;
    protected CharacterController m_CharacterController = null;

    /// <summary>
    /// Pending server-space position. pos.x holds the server x and pos.z the server y; needUpdate
    /// tells init or Update to convert and apply it.
    /// </summary>
    private class PosInfo
    {
        public Vector3 pos = Vector3.zero;
        public bool needUpdate = false;
    }
    /// <summary>
    /// Created in initMono, so initWithServerPos, init and Update's position step need initMono to
    /// have run first.
    /// </summary>
    private PosInfo m_PosInfo = null;

    /// <summary>
    /// Attribute component added to this GameObject in initMono; every getAttri, setBaseAttri and
    /// addition call goes through it.
    /// </summary>
    protected RoleAttributeHolder m_Attribute = null;

    /// <summary>
    /// Reports local motions, moves, damage and turns to the server; loadRoleBody and controling
    /// enable it only when this client controls the role.
    /// </summary>
    public RoleActionSender m_NetSender = null;
    /// <summary>
    /// Applies actions from the server; enabled only when this client does not control the role,
    /// and destroyed when the body is rebuilt or the role is destroyed.
    /// </summary>
    protected RoleActionReciever m_NetReciver = null;
    /// <summary>
    /// Scene layer for the body, applied by setLayer and reused for the death effect.
    /// </summary>
    protected ZalveFen.GTSceneManager.LAYER m_Layer = ZalveFen.GTSceneManager.LAYER.DEFAULT;


    /// <summary>
    /// Smooth-turn state used by the dir setter and Update. from and to are the start and target
    /// rotations, cur runs from 0 to 1, and toAngle holds the flattened target direction, with zero
    /// meaning no turn is pending.
    /// </summary>
    private class TurnInfo
    {
        public Quaternion from = Quaternion.identity;
        public Quaternion to = Quaternion.identity;
        public Vector3 toAngle = Vector3.zero;
        public float cur = 0;

        /// <summary>
        /// Clearing toAngle back to zero is what stops Update from turning and makes dir read the
        /// transform again.
        /// </summary>
        public void reset()
       {
           from = Quaternion.identity;
           to = Quaternion.identity;
           toAngle = Vector3.zero;
           cur = 0;
       }
    }
    private TurnInfo m_TurnInfo = null;

    /// <summary>
    /// BuffCollect component on the root, replaced by initBuff on each setupRole.
    /// </summary>
    protected BuffCollect m_Buffs = null;

  

    /// <summary>
    /// Unscaled height, from config height times the character scale; the height property
    /// multiplies it by m_Scale.
    /// </summary>
    protected float m_Height = 1.0f;
 

    /// <summary>
    /// Whether this client controls the role; change it through controling so sender, receiver and
    /// AI follow.
    /// </summary>
    private bool m_IsLocalControl = false;
    /// <summary>
    /// Created in initPathFinding during setupRole; toPos, stopFindPath and isFinding call it
    /// directly, so they need setupRole to have run.
    /// </summary>
    protected AutoPathfinding m_PathFinding = null;
   
    /// <summary>
    /// Config die type; 1 on a non-boss monster hides the body and plays the meat effect in
    /// gotoDie.
    /// </summary>
    protected int m_DieType = 0;


    /// <summary>
    /// Raw move speed value that maps to a multiplier of 1.0; for example 8000 becomes moveSpeed
    /// 0.8.
    /// </summary>
    private static readonly int m_NormalMoveSpeed = 10000;
    /// <summary>
    /// Raw move speed from the server entry, kept until init turns it into moveSpeed; setMoveSpeed
    /// puts 10000 back when given 0.
    /// </summary>
    private int m_MoveSpeedVal = m_NormalMoveSpeed;

    /*受击特效表  */
    protected string m_HitEff = "effect/SceneEff/beattack/monster_hit/monster_hit.prefab";
    /// <summary>
    /// Fallback used by showHitEff when no attacker is given; m_HitEff is the effect this character
    /// makes appear on the targets it hits.
    /// </summary>
    private static string m_DefalutHitEff = "effect/SceneEff/beattack/monster_hit/monster_hit.prefab";
    /// <summary>
    /// Death flag read through pIsDie; gotoDie sets it, and init and relive clear it.
    /// </summary>
    protected bool tz;

    /// <summary>
    /// -1 while no highlight runs; otherwise seconds since showHightLight switched the shader.
    /// Update restores the diffuse shader once it reaches 0.25.
    /// </summary>
    private float m_HighLightTime = -1f;
    /// <summary>
    /// Skill id to its skill info, read by hasSkill and getSkillLv and exposed through skillData.
    /// </summary>
    protected Dictionary<int, notifyskillinfo> m_SkillData = new Dictionary<int, notifyskillinfo>();
    /// <summary>
    /// Damage absorbers keyed by their end callback, so one callback can hold only one blocker; the
    /// value is how much damage it still absorbs.
    /// </summary>
    private Dictionary<BlockEndDelegate, int> m_Blockers = new Dictionary<BlockEndDelegate, int>();
    /// <summary>
    /// CD modifiers, run in registration order by getSkillCdById.
    /// </summary>
    private List<SkillCdAdditionDel> m_CdAddition = new List<SkillCdAdditionDel>();
    /// <summary>
    /// Body state id to the reasons holding it; a key is present only while its reason list is
    /// non-empty.
    /// </summary>
    protected Dictionary<int, List<string>> m_BodyState = new Dictionary<int, List<string>>();
    /// <summary>
    /// Animation speed multiplier for non-movement motions; set it through motionSpeed so the
    /// motions are refreshed.
    /// </summary>
    protected float m_MotionSpeed = 1.0f;
    /// <summary>
    /// Animation speed multiplier for movement motions, types 1 to 7, derived from m_MoveSpeedVal.
    /// </summary>
    protected float m_MoveSpeed = 1.0f;
    /// <summary>
    /// Uniform scale of the root; height, radius and the death effect size follow it.
    /// </summary>
    protected float m_Scale = 1.0f;

	/// <summary>
	/// Caches the transform; the tran property also fills m_Tran lazily if it is read before Start.
	/// </summary>
	void Start()
	{
		m_Tran = transform;
	}
	/// <summary>
	/// Clearing m_Tran here is what makes hasDestroyed return true.
	/// </summary>
	void OnDestroy()
	{
		m_Tran = null;
  
	}
    /// <summary>
    /// Coroutine that fills holder.ch for one server role entry. The local player reuses its
    /// singleton instance, and other roles get a new GameObject with the component that matches the
    /// type. An unknown type ends the coroutine with holder.ch left null.
    /// </summary>
    public static IEnumerator createCharater(Holder holder, PBMessage.GM_RoleEntryInfo data, Transform parent, bool b = false)
    {
        // The key pairs server id and role type; matching the local player's key reuses its
        // existing singleton instead of creating a second instance.
        CharacterKey key = new CharacterKey(data.id, data.type);
        // Set only when a new monster component is created, which switches the body load below to
        // the monster path.
        bool loadMonster = false;
        if (key == FallenTitan.FTPlayerLocal.Instance().key)
        {
            holder.ch = FallenTitan.FTPlayerLocal.Instance();
        }
        else
        {
            // Created up front for every non-local role; each branch attaches its component here,
            // except a reused monster, which destroys this object again.
            GameObject newChObj = new GameObject("Character");
            // These typeId ranges are always built as TrapMachine, whatever data.type says.
            if ((data.typeId >= 1700055 && data.typeId <= 1700058) || (data.typeId >= 1900001 && data.typeId <= 1900005))
            {
                TrapMachine ch = newChObj.AddComponent<TrapMachine>();
                ch.initMono(data.typeId);
                holder.ch = ch;
            }
            else
            {
                // The server type number picks the subclass; each branch calls that class's
                // initMono before holder.ch is set, and parseData below relies on initMono having
                // run.
                switch ((CharacterType)data.type)
                {
                    case CharacterType.CT_Player:
                        RemotePlayer remotePlayer = newChObj.AddComponent<RemotePlayer>();
                        remotePlayer.initMono();
                        holder.ch = remotePlayer;
                        break;

                    case CharacterType.CT_Monster:
                        // If the manager already has a monster for this typeId, that instance is
                        // reused and the empty GameObject made above is destroyed; only a new
                        // monster is marked for body loading.
                        FallenTitan.Monster monster = (FallenTitan.Monster)FallenTitan.FTCharacterManager.GetManager().getMonster(data.typeId);
                        if (monster == null)
                        { 
                            monster = newChObj.AddComponent<FallenTitan.Monster>();
                            // Without b, a new monster is placed on the WALL layer; with b it uses
                            // the default layer from initMono.
                            if (b)
                            {
                                monster.initMono();
                            }
                            else
                            {
                                monster.initMono(ZalveFen.GTSceneManager.LAYER.WALL);
                            }
                            
                            loadMonster = true;
                        }
                        else
                        {
                            monster.initMono();
                            Destroy(newChObj);
                        }
                        holder.ch = monster;
                        break;

                    case CharacterType.CT_Machine:
                        TrapMachine trapMachine = newChObj.AddComponent<TrapMachine>();
                        trapMachine.initMono(data.typeId);
                        holder.ch = trapMachine;
                        break;

                    case CharacterType.CT_Summoning:
                        Summoning summoning = newChObj.AddComponent<Summoning>();
                        summoning.initMono();
                        holder.ch = summoning;
                        break;

                    case CharacterType.CT_UiRole:
                        UiRole uiRole = newChObj.AddComponent<UiRole>();
                        uiRole.initMono();
                        holder.ch = uiRole;
                        break;

                    case CharacterType.CT_Pet:
                        Pet pet = newChObj.AddComponent<Pet>();
                        pet.initMono();
                        holder.ch = pet;
                        break;

                    case CharacterType.CT_NoobstacleMonster:
                        FallenTitan.NoObstacleMonster noobstaclemonster = newChObj.AddComponent<FallenTitan.NoObstacleMonster>();
                        noobstaclemonster.initMono();
                        holder.ch = noobstaclemonster;
                        break;

                    // A player-monster is built as a RemotePlayer with CT_PlayerMonster passed to
                    // initMono.
                    case CharacterType.CT_PlayerMonster:
                        RemotePlayer playerMonster = newChObj.AddComponent<RemotePlayer>();
                        playerMonster.initMono(CharacterType.CT_PlayerMonster);
                        holder.ch = playerMonster;
                        break;
                    default:
                        yield break;
                }
            }       
        }
        // The component stays disabled while data is parsed and the body loads asynchronously, so
        // Update does not run on a half-built character; it is enabled again at the end.
        holder.ch.enabled = false;
        // parseData runs before setupRole, so name, move speed value, server position and
        // attributes are set before the body loads; loadRoleBody reads m_Name to decide whether a
        // pet takes its config name.
        holder.ch.parseData(data);
        // Monsters skip this step: a new one loads its body in the loadMonster branch, and a
        // reused one keeps the body it has.
        if (holder.ch.type != CharacterType.CT_Monster)
        {
            // The single-argument setupRole forwards to setupRole(parent, null), which loads the
            // body for typeId from its config.
            yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent));
        }
        
        // The component is enabled again further down even when the body failed to load.
        if (loadMonster)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent));
            // A new monster created without b runs neither init nor the RoleCreate event here.
            if (b)
            {
                holder.ch.init();
                ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));
            }
        }
        else
        {
            // init applies the pending server position, attack and move speed and layers, so it
            // runs only after setupRole has built the body.
            holder.ch.init();
            // RoleCreate is raised here only for monsters; other types are left to their own code.
            if (holder.ch.type == CharacterType.CT_Monster)
            {
                ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));
            }
        }
        // Once enabled, Update starts running for this character on the following frames.
        holder.ch.enabled = true;
    }
    /// <summary>
    /// True for the six boss monster types; every other monster type returns false.
    /// </summary>
    public bool isBoss()
    {
        if (monsterType == MonsterType.MT_BOSS ||
            monsterType == MonsterType.MT_BOSSSTATE ||
            monsterType == MonsterType.MT_ELITEBOSS ||
            monsterType == MonsterType.MT_MAGICBOSS ||
            monsterType == MonsterType.MT_WORLDBOSS ||
            monsterType == MonsterType.MT_GANGBOSS)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Must run before parseData and setupRole: it creates the position and turn records, the
    /// attribute holder and the cached event that later steps use.
    /// </summary>
    public virtual void initMono(ZalveFen.GTSceneManager.LAYER layer, CharacterType roleType)
    {
        m_PosInfo = new PosInfo();
        m_TurnInfo = new TurnInfo();
        m_TurnInfo.reset();

        m_Layer = layer;

        m_CharacterType = roleType;

        m_Attribute = gameObject.AddComponent<RoleAttributeHolder>();
        m_cache_event = new EventBase(this);
    }

    /// <summary>
    /// The local player's roleInfo takes each change first; then every item is applied to this
    /// character through setBaseAttri, which refreshes motion or move speed when those attributes
    /// change.
    /// </summary>
    public void attributeChange( List<PB.GM_FightDataChangeItem> changeData )
    {
        if (this == FTPlayerLocal.Instance())
        { 
            foreach (PB.GM_FightDataChangeItem one in changeData)
            {         
                FTPlayerLocal.roleInfo.ChangeValueForFightAttribute((FightAttribute)one.property, one.changevalue);
            }
        }

        foreach (PB.GM_FightDataChangeItem one in changeData)
        {
            setBaseAttri( (FightAttribute)one.property, one.changevalue );
		}
    }
    ~Character()
	{
    }
    /// <summary>
    /// RoleDestroy is sent first, while the role's parts still exist. Skills, the network receiver
    /// and path finding are dropped, speeds return to 1.0 and m_CurrentTypeId returns to 0 so a
    /// later setupRole reloads the body.
    /// </summary>
    public virtual void destory()
    {
        ClientEvent.singleton().sendEvent(EventId.RoleDestroy, new EventBase(this));

        if (m_Skills != null)
        {
            m_Skills.destory();
            m_Skills = null;
        }      

        if (m_Buffs != null)
        {
            m_Buffs.destory();
        }
        m_Animation = null;
        m_NetSender = null;
        if (m_NetReciver != null)
        {
            m_NetReciver.destory();
            m_NetReciver = null;
        }
        
        m_MotionSpeed = 1.0f;
        m_MoveSpeed = 1.0f;
        
        m_CurrentTypeId = 0;
        m_BodyState.Clear();
        m_WeaponColliders.Clear();
        m_PathFinding = null;

        // The local player's GameObject is kept alive across destory, and the other roles are
        // destroyed.
        if (this != FTPlayerLocal.Instance())
        {
            Destroy(obj);
        }
   
    }
    /// <summary>
    /// A new CharacterKey is built from this character on every read.
    /// </summary>
    public CharacterKey key 
    {
        get
        {
            return new CharacterKey( this );
        }
    }
    /// <summary>
    /// Only the first fullInfo entry is used; an empty list leaves attributes, HP and MP as they
    /// were. The server position is mapped to world space and its height fixed before setPos, which
    /// ignores moves of 0.05 or less.
    /// </summary>
    protected virtual void parseData(PB.GM_RoleEntryInfo data)
    {
        m_Name = data.name;
        m_MoveSpeedVal = data.moveSpeed;

         Vector3 p = FTCharacterManager.GetManager().PosServerToWorld( new Vector2( data.posX, data.posy ) );
         setPos(FTCharacterManager.GetManager().ComputeCharacterPosY( p ));
         

        if (data.fullInfo.Count > 0)
        {
            updateFullAttribute(data.fullInfo[0]);
        }     
    }
    public void updateFullAttribute(PB.GM_BattleRoleInfo fullAttri)
    {
        setBaseAttri(fullAttri);
    }
    /// <summary>
    /// Convenience overload that drops the success flag; subclasses can override this one.
    /// </summary>
    public virtual RoleMotionType exeCommand(CharacterCommand command)
    {
        bool exeSuc = false;
        return exeCommand( command, out exeSuc );
    }
    /// <summary>
    /// Checks run in order: no animation, a stop command, loss of control, then silence. CC_Stop is
    /// refused here on every path, so stop() hands it to the animation controller directly. exeSuc
    /// stays false on every early return.
    /// </summary>
    public RoleMotionType exeCommand(CharacterCommand command, out bool exeSuc)
    {
        exeSuc = false;
        if (m_Animation == null)
        {
            return RoleMotionType.RMT_None;
        }
        if (command == CharacterCommand.CC_Stop)
        {
            return RoleMotionType.RMT_None;
        }

        if (hasBodyState(BodyState.BS_NoControler))
        {
            return RoleMotionType.RMT_None;
        }
        if (hasBodyState(BodyState.BS_Silence))
        {
            // Commands numbered 100 to 199 are blocked while silenced.
            if ((int)command > 99 && (int)command < 200)
            {
                return RoleMotionType.RMT_None;
            }
        }
        // The controller decides whether the command changes motion and reports success through
        // exeSuc.
        RoleMotionType next = m_Animation.onCommand(command, out exeSuc);
        if (next == RoleMotionType.RMT_None)
        {
            return RoleMotionType.RMT_None;
        }
        return next;
    }
    /// <summary>
    /// Asks the current motion to start a command-driven move; only when it agrees is the move
    /// reported to the server with the flag true.
    /// </summary>
    public bool move()
    {
        if (m_Animation == null)
        {
            return false;
        }
        RoleMotion motion = m_Animation.currentMotion();
        if (motion == null)
        {
            return false;
        }
        if (motion.beginMoveByCommand())
        {
            if (m_NetSender != null)
            {
                m_NetSender.commandMoveEvent((RoleMotionType)motion.getType(), true);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// RMT_None when no animation controller exists yet.
    /// </summary>
    public RoleMotionType currentMotion()
    {
        if (m_Animation == null)
        {
            return RoleMotionType.RMT_None;
        }
        return m_Animation.currentMotionType();
    }
    /// <summary>
    /// Returns false only when no receiver exists, meaning the pack was not handled.
    /// </summary>
    public bool recieveAction(PBMessage.GM_NetRoleAction pack)
    {
        if (m_NetReciver == null)
        {
            return false;
        }
        m_NetReciver.recieveAction(pack);
        return true;
    }
    /// <summary>
    /// Sends CC_Stop straight to the animation controller, bypassing the checks in exeCommand, then
    /// lets the current motion end its command move and reports that to the server with the flag
    /// false. With no current motion it returns true; when the motion refuses to end the move it
    /// returns false.
    /// </summary>
    public bool stop()
    {
        if (m_Animation == null)
        {
            return false;
        }
        bool breset;
        RoleMotionType next = m_Animation.onCommand(CharacterCommand.CC_Stop, out breset);
        RoleMotion motion = m_Animation.currentMotion();
        if (motion != null)
        {
            if (motion.endMoveByCommand())
            {
                if (m_NetSender != null)
                {
                    m_NetSender.commandMoveEvent((RoleMotionType)motion.getType(), false);
                }
                return true;
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// Reports the end of motion as Idle to the server; exeTranslate calls this when a blocker
    /// halts a moving role.
    /// </summary>
    public void StopInDataToServe()
    {
        if (m_Animation == null)
        {
            return;
        }
        m_NetSender.commandMotionEnd(RoleMotionType.RMT_Idle, 0);
    }
    /// <summary>
    /// pos reads tran, so this compares against the current world position. Example: from (0,0,0) a
    /// target of (0,0,0.04) returns false and sends nothing, while (0,0,0.06) moves the role and
    /// raises RoleMove.
    /// </summary>
    public virtual bool setPos(Vector3 p)
    {
        // Moves of 0.05 units or less are ignored and raise no RoleMove event.
        if (Vector3.Distance(p, pos) <= 0.05f)
        {
            return false;
        }

        m_Tran.position = p;
        ClientEvent.singleton().sendEvent(EventId.RoleMove, new EventBase(this));
        return true;
    }

    /// <summary>
    /// Handles four notify types: current HP, current MP, max HP and max MP. For current values
    /// nothing happens when the value did not change; for max values the MaxHpChange or MaxMpChange
    /// event fires if either the attribute or the local player's roleInfo differed.
    /// </summary>
    public void onHpMpChangePack(PBMessage.GM_NotifyHPMPChange packData)
    {
        NotifyType action = (NotifyType)packData.type;
        if (action == NotifyType.Set_HP)
        {
            // The "before" value for the local player comes from roleInfo, which may differ from
            // m_Hp. An unchanged value returns early with no event.
            int unchange_hp = 0;
            if (this != FTPlayerLocal.Instance())
            {
                unchange_hp = hp;
            }
            else
            {
                unchange_hp = FTPlayerLocal.roleInfo.m_hpnow;
            }

            if (unchange_hp == packData.value)
            {
                return;
            }
            m_Hp = packData.value;
            
            if (this == FTPlayerLocal.Instance())
            {
                // ForChangeValue key 4 is current HP, 3 is max HP, 7 is current MP and 6 is max
                // MP, as these call sites use them.
                FTPlayerLocal.roleInfo.ForChangeValue(4, (float)packData.value);
            }

            // Example: an HP of 500 set to 420 sends HpChange with -80.
            int change = packData.value - unchange_hp;
            if (change != 0) // 变化值非0 才发送通知 避免频繁消息
            {
                CharacterIntEvent evt_change_hp = new CharacterIntEvent(this, change);
                ClientEvent.singleton().sendEvent(EventId.HpChange, evt_change_hp);
            }
        }
        else if (action == NotifyType.Set_MP)
        {
            int unchange_mp = 0;
            if (this != FTPlayerLocal.Instance())
            {
                unchange_mp = mp;
            }
            else
            {
                unchange_mp = FTPlayerLocal.roleInfo.m_mpnow;
            }

            if (unchange_mp == packData.value)
            {
                return;
            }
            m_Mp = packData.value;
            
            if (this == FTPlayerLocal.Instance())
            {
                FTPlayerLocal.roleInfo.ForChangeValue(7, (float)packData.value);
            }
            // Example: an MP of 40 set to 100 sends MpChange with +60.
            int change = packData.value - unchange_mp;

            CharacterIntEvent evt_change_mp = new CharacterIntEvent(this, change);
            ClientEvent.singleton().sendEvent(EventId.MpChange, evt_change_mp);
        }
        else if (action == NotifyType.Set_FullHP)
        {
            bool isNotify = false;
            // enHP is used as max HP here, so this compares the new maximum with the stored one.
            if (getAttri(FightAttribute.enHP) != packData.value)
            {
                setBaseAttri(FightAttribute.enHP, packData.value);
                isNotify = true;
            }
            if (this == FTPlayerLocal.Instance() && FTPlayerLocal.roleInfo.m_hpfull != packData.value)
            {
                FTPlayerLocal.roleInfo.ForChangeValue(3, (float)packData.value);
                isNotify = true;
            }
            if (isNotify)
            {
                EventBase evt_maxHp = new EventBase(this);
                ClientEvent.singleton().sendEvent(EventId.MaxHpChange, evt_maxHp);
            }
        }
        else if (action == NotifyType.Set_FullMP)
        {
            bool isNotify = false;
            if (getAttri(FightAttribute.enMP) != packData.value)
            {
                setBaseAttri(FightAttribute.enMP, packData.value);
                isNotify = true;
            }
            if (this == FTPlayerLocal.Instance() && FTPlayerLocal.roleInfo.m_mpfull != packData.value)
            {
                FTPlayerLocal.roleInfo.ForChangeValue(6, (float)packData.value);
                isNotify = true;
            }
            if (isNotify)
            {
                EventBase evt_maxMp = new EventBase(this);
                ClientEvent.singleton().sendEvent(EventId.MaxMpChange, evt_maxMp);
            }
        }
    }
    public void mpChange(int changeVal)
    {
        // In a local battle MP is clamped to the range 0..max MP and changed here. Otherwise only
        // the delta is sent to the server and m_Mp stays as it is. The event carries the requested
        // delta, not the clamped one.
        if (BattleBase.localBattle())
        {
            // Example with max MP 100: mp 30 and a change of -50 gives 0; mp 30 and a change of
            // +90 gives 100.
            if (changeVal < 0)
            {
                if (mp < Math.Abs(changeVal))
                {
                    m_Mp = 0;
                }
                else
                {
                    m_Mp += changeVal;
                }
            }
            else
            {
                m_Mp += changeVal;
                if (m_Mp > getAttri(FightAttribute.enMP) )
                {
                    m_Mp = getAttri(FightAttribute.enMP);
                }
            }
            if (this == FTPlayerLocal.Instance())
            {
                FTPlayerLocal.roleInfo.ForChangeValue(7, (float)m_Mp);
            }
            CharacterIntEvent evt_change_mp = new CharacterIntEvent(this, changeVal);
            ClientEvent.singleton().sendEvent(EventId.MpChange, evt_change_mp);
        }
        else
        {
            // Outside a local battle only the delta is sent, and m_Mp is not touched here.
            PB.GM_MpChangeNotify pack = new PB.GM_MpChangeNotify();
            pack.roleId = id;
            pack.roleType = (int)type;
            pack.mpChange = changeVal;
            FTClientManager.GetManager().SendProtoBuf<PB.GM_MpChangeNotify>(GameMessage.GM_CLIENT_MP_CHANGE_NOTIFY, pack);
        }
    }

	/// <summary>
	/// Lowers a buff's success chance by the owner's matching resistance. The chances are in
	/// ten-thousandths, and a resistance attribute is looked up only for the listed buff ids.
	/// </summary>
	public static int buffPercent( int buffId, int originalPer, Character owner )
	{
		float add = 0;

		// 转单机时,根据初始属性转单机效果.其余特殊换算,暂时无使用
		switch( buffId )
		{
		case 260001://冻
			add = owner.getAttri( FightAttribute.enFrozenresistance );
			break;
		case 260002://沉
			add = owner.getAttri( FightAttribute.enSilentresistance );
			break;
		case 260003://流
			add = owner.getAttri( FightAttribute.enBleedresistance );
			break;
		case 260004://电
			add = owner.getAttri( FightAttribute.enElecresistance );
			break;
		case 260010://慢
			add = owner.getAttri( FightAttribute.enSlowresistance );
			break;
		case 260012://恐
			add = owner.getAttri( FightAttribute.enDreadresistance );
			break;
		case 260014://感
			add = owner.getAttri( FightAttribute.enSensresistance );
			break;
		case 260015://化
			add = owner.getAttri( FightAttribute.enPetriresistance );
			break;
		case 260016://缚
			add = owner.getAttri( FightAttribute.enTieresistance );
			break;
		case 260017://眠
			add = owner.getAttri( FightAttribute.enSleepresistance );
			break;
		case 260020://昏
			add = owner.getAttri( FightAttribute.enVertigoresistance );
			break;
		case 260021://酔
			add = owner.getAttri( FightAttribute.enIntoxresistance );
			break;
		case 260026://火
			add = owner.getAttri( FightAttribute.enScorchresistance );
			break;
		case 260027://咒
			add = owner.getAttri( FightAttribute.enCurseresistance );
			break;
		}

		// A resistance of 0, or a buff id not in the list, returns the original chance unchanged.
		if( add == 0 )
			return originalPer;

        // 万分比
		int final =(int)( add / 500f * 10000 );
		final = originalPer - final;


		if( final < 0 )
			final = 0;

		return final;
	}

    /// <summary>
    /// Moves accumulate in local space until exeTranslate runs in Update, so several calls in one
    /// frame add up. An inactive object refuses the move.
    /// </summary>
    public virtual bool translate(Vector3 tran)
    {
        if (!obj.activeSelf)
        {
            return false;
        }
        m_TranslateBuff += tran;
        return true;
    }
    /// <summary>
    /// Empty in the base class; Update calls it just before exeTranslate.
    /// </summary>
    protected virtual void computeGravity()
    {
        
    }
    /// <summary>
    /// Pending local-space translation, filled by translate and by collider drift, consumed and
    /// zeroed in exeTranslate.
    /// </summary>
    protected Vector3 m_TranslateBuff = Vector3.zero;
    /// <summary>
    /// Applies the pending translation once per Update. It needs a CharacterController to exist,
    /// turns the buffer into a world direction on the ground plane, shortens it against blockers,
    /// snaps to ground height and then moves the root transform directly.
    /// </summary>
    protected virtual void exeTranslate()
    {
        if (m_TranslateBuff == Vector3.zero)
        {
            return;
        }
        if (m_CharacterController == null)
        {
            return;
        }

        Vector3 globalTran = tran.TransformDirection( m_TranslateBuff );
        // Vertical motion from the buffer is dropped here; height comes from the ground raycast
        // further down.
        globalTran.y = 0;

        float sphereRadius = 0;
        // 预判移动后位置是否有其他collider挡住
        if ( m_Collider != null && m_Collider.activeSelf && radius > 0)
        {
            RaycastHit raycastHit;
            sphereRadius = radius;
            // The ray starts at mid-height and reaches past the destination by one radius, so a
            // blocker just beyond the end of the step still counts.
            float length = globalTran.magnitude + radius;

            // Only the WALL and ROLE_COLLIDER layers are tested.
            if (Physics.Raycast(center, globalTran, out raycastHit, length, ZalveFen.GTSceneManager.GetLayerMask(ZalveFen.GTSceneManager.LAYER.WALL) | ZalveFen.GTSceneManager.GetLayerMask(ZalveFen.GTSceneManager.LAYER.ROLE_COLLIDER)))
            {
                // staticCollider 强制碰撞列。可能是静态阻挡或者是其他对象（如其他玩家的）
                if (raycastHit.transform.gameObject.layer == 18 || (raycastHit.rigidbody != null && raycastHit.rigidbody.isKinematic))
                {
                    // Distance is measured on the horizontal plane from the role's origin to the
                    // hit point.
                    Vector2 vectorB = new Vector2(raycastHit.point.x - pos.x, raycastHit.point.z - pos.z);
                    float movement = vectorB.magnitude - sphereRadius;

                    // When already touching the blocker, the move is dropped, and if the character
                    // was moving the server is told it has stopped.
                    if (movement <= 0)
                    {
                        m_TranslateBuff = Vector3.zero;
                        if (m_NetSender != null)
                        {
                            if ( m_NetSender.bMoveing == true )
                            {
                                StopInDataToServe();
                            }
                            m_NetSender.bMoveing = false;
                        }
                        return;
                    }

                    // Example: a hit point 1.5 units away with radius 0.5 leaves 1.0, so a
                    // requested 3-unit step is cut to 1.0 along the same direction.
                    globalTran = globalTran.normalized * movement;
                }
            }
        }
        // 处理水平和垂直速度后的合力
        Vector3 movePos = tran.position + globalTran;
        RaycastHit rayCastInfo;
        // This casts down from 5 units above the target point, over 30 units, against layer mask
        // 512, to find the ground height; with no hit, the current y is kept.
        if (Physics.Raycast(movePos + new Vector3(0, 5, 0), new Vector3(0, -1, 0), out rayCastInfo, 30.0f, 512))
        {
            movePos.y = rayCastInfo.point.y;
        }
        // 修正角色站立点的正确Y值
        globalTran.y = movePos.y - tran.position.y;
        m_TranslateBuff.y = movePos.y - tran.position.y;
        // Moves the root by the horizontal step plus the ground height change, then the buffer is
        // cleared.
        tran.position += globalTran;
        m_TranslateBuff = Vector3.zero;

        // Fires even when the step was shortened, using the shared cached event.
        ClientEvent.singleton().sendEvent(EventId.RoleMove, m_cache_event);
    }
    /// <summary>
    /// Refuses when the role has lost control, has no animation or current motion, or the motion
    /// cannot turn. A true result only means the dir setter ran, which may still ignore turns under
    /// 4 degrees.
    /// </summary>
    public virtual bool setDirection(Vector3 dir)
    {
        if (hasBodyState(BodyState.BS_NoControler))
        {
            return false;
        }
        if (m_Animation == null)
        {
            return false;
        }
        RoleMotion motion = m_Animation.currentMotion();
        if (motion == null)
        {
            return false;
        }
        if (!motion.turnAbel())
        {
            return false;
        }
        this.dir = dir;
        return true;
    }
    /// <summary>
    /// Runs only while the component is enabled, so not during createCharater's setup. Order:
    /// animation, skills, knockback, pending position, turn, gravity, translation, collider drift,
    /// highlight timer, network receive, network send, path finding.
    /// </summary>
    protected virtual void Update()
    {
        if (m_Animation != null)
        {
            m_Animation.update();
        }

        if (m_Skills != null)
        {
            m_Skills.update();
        }

        if (m_BeHitManager != null)
        {
            m_BeHitManager.update();
        }

        if (m_PosInfo != null && m_PosInfo.needUpdate)
        {
            // Same conversion as parseData and init: server x and y to world, then the ground
            // height is fixed.
            Vector3 p = FTCharacterManager.GetManager().PosServerToWorld( new Vector2(m_PosInfo.pos.x, m_PosInfo.pos.z) );
            p = FTCharacterManager.GetManager().ComputeCharacterPosY(p);
            setPos(p);
            m_PosInfo.needUpdate = false;
        }
        if (m_TurnInfo != null && m_TurnInfo.toAngle != Vector3.zero)
        {
            // The turn runs at speed 15, so it finishes in about 1/15 second. A turn is pending
            // while its target direction is set (a turn toward identity too).
            m_TurnInfo.cur += Time.deltaTime * 15;
            if (m_TurnInfo.cur >= 1.0)
            {
                m_Tran.localRotation = m_TurnInfo.to;
                m_TurnInfo.reset();
            }
            else
            {
                m_Tran.localRotation = Quaternion.Lerp(m_TurnInfo.from, m_TurnInfo.to, m_TurnInfo.cur);
            }
        }

        // Subclasses can add movement in computeGravity before the buffer is applied.
        computeGravity();
        exeTranslate();

        // Any drift the physics collider child has picked up is fed back into next frame's
        // translation and the collider is reset to the origin, so the root follows where physics
        // pushed it. This runs after exeTranslate, so the drift is applied one frame later.
        if (m_ColliderTran != null)
        {
            if (m_ColliderTran.localPosition != Vector3.zero)
            {
                m_TranslateBuff = m_ColliderTran.localPosition;
                m_ColliderTran.localPosition = Vector3.zero;
            }
        }

        if (m_HighLightTime != -1 && m_Render != null)
        {
            m_HighLightTime += Time.deltaTime;
            if (m_HighLightTime >= 0.25f)
            {
                Shader m_DiffuseShader = getDiffuseShader();
                m_MainMaterial.shader = m_DiffuseShader;
                m_HighLightTime = -1;
            }
        }
        if (m_NetReciver != null)
        {
            m_NetReciver.update();
        }
        if (m_NetSender != null)
        {
            m_NetSender.update();
        }
        if (m_PathFinding != null)
        {
            m_PathFinding.update();
        }
    }


    protected virtual string fbxPath()
    {
        return "anim/character/";
    }
    protected virtual string xmlPath()
    {
        return "text/roleCfg/";
    }
    public AnimControler getAnim()
    {
        return m_Animation;
    }
    /// <summary>
    /// Destroy on a component is deferred to the end of the frame, so for that moment the old and
    /// new BuffCollect both sit on obj.
    /// </summary>
    protected virtual void initBuff()
    {
        if (m_Buffs != null)
        {
            Destroy(m_Buffs);
        }
            m_Buffs = obj.AddComponent<BuffCollect>();
            m_Buffs.init(this);
    }

    /// <summary>
    /// Used by createCharater; setupRole(parent, body) can be called directly to adopt an existing
    /// body.
    /// </summary>
    protected virtual IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(setupRole(parent, null));
    }

    private float logCodeExeTime(float lastTime, string logStr)
    {
        return 0;
    }

    /// <summary>
    /// Subclasses can replace the pathfinder; the base one is built for this character.
    /// </summary>
    protected virtual void initPathFinding()
    {
        m_PathFinding = new AutoPathfinding(this);
    }
    /// <summary>
    /// Resets the root under parent, builds buffs and path finding, loads the body through
    /// loadRoleBody and then picks a renderer for highlighting. isBattle stays false when no main
    /// scene exists.
    /// </summary>
    public virtual IEnumerator setupRole(Transform parent, GameObject body)
    {
        tran.parent = parent;
        tran.rotation = Quaternion.identity;
		tran.localScale = new Vector3( 1, 1, 1 );

        bool isBattle = false;
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        if (mainScene != null)
        {
            int sceneId = mainScene.id;
            isBattle = FTSceneMain.isBattleId(sceneId);
        }

            // Buffs must exist before the body loads because loadRoleBody may add the config self
            // buff, and addBuff refuses while m_Buffs is null.
            initBuff();
        initPathFinding();
        yield return FTSceneManager.GetManager().StartCoroutine(loadRoleBody(typeId, body, isBattle));

        if (m_BodyObj != null)
        {
            m_Render = m_BodyObj.GetComponentInChildren<SkinnedMeshRenderer>();
            if (m_Render == null)
            {
                m_Render = m_BodyObj.GetComponentInChildren<MeshRenderer>();
            }
            if (m_Render != null)
            {
                m_Render.receiveShadows = false;
                m_Render.useLightProbes = true;

                // Renderer.material returns this renderer's own material instance, so swapping its
                // shader for the hit highlight affects only this character.
                m_MainMaterial = m_Render.material;
            }
        }
    }
    /// <summary>
    /// Example: radius 0.5 and height 0.8 give a controller height of 1.0 with its center at y 0.5;
    /// radius 0.5 and height 1.8 keep 1.8 with the center at 0.9.
    /// </summary>
    protected virtual void initCollider(RoleConfig data)
    {
        m_CharacterController = gameObject.AddComponent<CharacterController>();
        // The controller height is never less than its diameter, and the center is lifted by half
        // the height so the capsule rests on the ground.
        if (m_Height >= m_Radius * 2)
        {
            m_CharacterController.height = m_Height;
        }
        else
        {
            m_CharacterController.height = m_Radius * 2;
        }
        m_CharacterController.radius = m_Radius;
        m_CharacterController.center = new Vector3(0 , m_CharacterController.height/2, 0);
        m_CharacterCollider = m_CharacterController;
    }
    /// <summary>
    /// Builds a pushable physics proxy as a child of the root: a gravity-free Rigidbody with
    /// rotation and vertical position frozen, drag 5 and a box collider. It runs after
    /// initCollider, so both the controller and this child collider exist.
    /// </summary>
    protected virtual void initPhysicCollider(RoleConfig config)
    {
        //如果有就不用建立
        if (m_Collider == null)
        {
            if (config.collider)
            {
                m_Collider = new GameObject("collider");
                m_ColliderTran = m_Collider.transform;
                m_ColliderTran.parent = tran;
                m_ColliderTran.localPosition = Vector3.zero;
                m_ColliderTran.localRotation = Quaternion.identity;
                Rigidbody body = m_Collider.AddComponent<Rigidbody>();
                body.useGravity = false;

                body.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
                body.drag = 5f;
                BoxCollider boxcollider = m_Collider.AddComponent<BoxCollider>();
                if (boxcollider != null)
                {
                    // The box is a little smaller than the role, and its mass is taken from the
                    // cylinder volume. Toilet configs make the body kinematic so it cannot be
                    // pushed.
                    boxcollider.size = new Vector3(radius * 0.9f, height * 0.8f, radius * 0.9f);
                    boxcollider.center = new Vector3(0, height * 0.5f, 0);
                }
              
                Rigidbody rigidBody = m_Collider.GetComponent<Rigidbody>();
                if (rigidBody != null)
                {
                    // radius and height include m_Scale. Example: radius 0.5 and height 2 give a
                    // mass of 0.5 * 0.5 * 3.14 * 2 = 1.57 and a box of 0.45 by 1.6 by 0.45
                    // centered at y 1.
                    float volume = radius * radius * 3.14f * height;
                    rigidBody.mass = volume;

                    if (config.toilet)
                    {
                        rigidBody.isKinematic = true;
                    }
                }
            }
        }
        else
        {
            // An existing collider is kept when the config still wants one, and destroyed
            // otherwise.
            if (!config.collider)
            {
                Destroy(m_Collider);
            }
        }
    }
    /// <summary>
    /// Any previous manager is destroyed first, so a null or empty skills element leaves the role
    /// with no skills.
    /// </summary>
    protected virtual void setupSkill(XmlElement data)
    {
        if (m_Skills != null)
        {
            m_Skills.destory();
            m_Skills = null;            
        }
        if (data == null)
        {
            return;
        }
        if (!data.HasChildNodes)
        {
            return;
        }
        m_Skills = new SkillManager(this, data);
    }
    /// <summary>
    /// Sources are tried in order: the config's own AI element, the common AI whose id is in the
    /// config, then the default common AI. Each AI built here is left disabled until addAI.
    /// </summary>
    protected virtual IEnumerator setupAi(RoleConfig data)
    {
        if (m_Ai != null)
        {
            Destroy(m_Ai);
        }

        if (data != null && data.ai != null)
        {
            m_Ai = gameObject.AddComponent<CharacterAi>();
            m_Ai.init(this, data.ai);
            m_Ai.setEnable(false);
        }

        // This falls back to common AI data when no AI is defined in the role config. The loader
        // that has no id runs last, so every character that reaches here ends up with a disabled
        // AI.
        if (m_Ai == null && (data.commonAi != 0 || data.commonAi != 0))
        {
            // The holder receives the XML loaded by the coroutine; a null result leaves m_Ai unset
            // for the default step below.
            CommonAi.XmlDataHolder xmlHolder = new CommonAi.XmlDataHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(CommonAi.singleton().getXmlData(data.commonAi, xmlHolder));
            if (xmlHolder.data != null)
            {
                if (m_Ai == null)
                {
                    m_Ai = gameObject.AddComponent<CharacterAi>();
                }
                m_Ai.init(this, xmlHolder.data);
                m_Ai.setEnable(false);
            }
        }

        if (m_Ai == null)
        {
            // Created before the default XML is loaded, then initialized with whatever the loader
            // leaves in the holder.
            m_Ai = gameObject.AddComponent<CharacterAi>(); 
            CommonAi.XmlDataHolder xmlHolder = new CommonAi.XmlDataHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(CommonAi.singleton().getXmlData(xmlHolder));
            m_Ai.init(this, xmlHolder.data);
            m_Ai.setEnable(false);  
        }
    }

    protected virtual void setupShadow()
    {
        // The shadow prefab is laid flat by a 90 degree X rotation and sized to 1.4 times the
        // scaled radius; example: radius 0.5 gives 0.7 by 0.7.
        if (EffectFilter.useRealtimeShadow)
        {
            return;
        }
        m_Shadow = GameObjectCache.singleton().getObj("anim/shadow/shadow.prefab");
        if (m_Shadow != null)
        {
            Transform t = m_Shadow.transform;
            t.parent = tran;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
            t.localScale = new Vector3(radius * 1.4f, radius * 1.4f, 1);
        }
    }

    /// <summary>
    /// Exits at once if this type id is already loaded, so calling setupRole again for the same
    /// type does not rebuild the body.
    /// </summary>
    protected virtual IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        if (m_CurrentTypeId == tid)
        {
            yield break;
        }

        RoleConfig configData = null;
        // loadRoleData is awaited first; getRoleData then reads what it loaded, and a null result
        // logs and stops before anything on the role changes.
        yield return FTSceneManager.GetManager().StartCoroutine(RoleConfigData.singleton().loadRoleData(tid));
        configData = RoleConfigData.singleton().getRoleData(tid);
        if (configData == null)
        {
            Helper.LogError("setup role get role data error!typeid=" + tid);
            yield break;
        }

        // Skill and flyer effect prefabs are registered with GameObjectCache before the model
        // loads.
        if (configData.skills != null)
        {
            setupSkillResInfo(configData.skills);
        }
        if (configData.flyers != null)
        {
            setupFlyerResInfo(configData.flyers);
        }

        // The type id is recorded before the model loads, so a failed model load still blocks a
        // retry for the same tid.
        m_CurrentTypeId = tid;

        // Only a pet without a server name takes the config name.
        if (string.IsNullOrEmpty(m_Name) && type == CharacterType.CT_Pet)
        {
            m_Name = configData.name;
        }
       

        if (body == null)
        {
            // The async load fills holder.obj; the same holder is reused for the default path.
            ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, configData.modulePath, true));
            if (holder.obj == null)
            {
                // If the configured model fails to load, a fixed default prefab is tried; if that
                // fails too, setup stops with no collider, animation or network parts.
                string defaultPath = "anim/monster/base/1208001/1208001.prefab";
                yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, defaultPath, true));
                if (holder.obj == null)
                {
                    Helper.LogError("default module load faild,path = " + defaultPath);
                    yield break;
                }
            }

            // The previous body is destroyed only after a new one has loaded, so a failed load
            // leaves the old body in place.
            if (m_BodyObj != null)
            {
                Destroy(m_BodyObj);
            }
            m_BodyObj = holder.obj;

            // adjust anim speed
            Animation anim = m_BodyObj.GetComponent<Animation>();
            if (anim != null)
            {
                // Every animation state on the new body plays at the global speed-up factor.
                foreach (AnimationState state in anim)
                {
                    state.speed = ZalveFen.GTResourceManager.p_AnimSpeedUp;
                }
            }

        }
        else
        {
            // With a body passed in, the root moves to that body's world pose before the body is
            // reparented at local zero, so its visible position does not jump.
            m_BodyObj = body;
            // move the local collider to the position of old body
            obj.transform.position = m_BodyObj.transform.position;
            obj.transform.rotation = m_BodyObj.transform.rotation;
        }
        // Both new and adopted bodies sit at the root's origin with identity rotation.
        m_BodyObj.transform.parent = tran;
        m_BodyObj.transform.localPosition = Vector3.zero;
		m_BodyObj.transform.localRotation = Quaternion.identity;
		// Pets use their current scale property and other roles use the config scale. Example:
		// config scale 1.5 and width 0.4 give body scale 1.5 and m_Radius 0.6.
		float characterScale = 1.0f;
		if (type == CharacterType.CT_Pet)
		{
			characterScale = scale;
		}
		else
		{
			characterScale = configData.scale;
        }
        m_BodyObj.transform.localScale = Vector3.one * characterScale;
        // Width and height are scaled by the config scale, or by the pet's own scale. The radius
        // and height properties multiply by m_Scale a second time.
        m_Radius = configData.width * characterScale;
        m_Height = configData.height * characterScale;
        m_DieType = configData.dieType;

        // Shadow and controller are sized from the new radius and height, so they must come after
        // those are set.
        setupShadow();
        initCollider(configData);

        // Config states use the reason "LocalConfig", so relive's "die" removals do not touch
        // them.
        if (configData.unmatched)
        {
            addBodyState(BodyState.BS_NaturalUnmatched, "LocalConfig");
        }
            if (configData.toilet)
            {
                addBodyState(BodyState.BS_Toilet, "LocalConfig");
            }
        // On a first setup no collider exists when BS_Toilet is added above, so addBodyState's
        // kinematic save finds nothing; initPhysicCollider makes toilet bodies kinematic itself.
        initPhysicCollider(configData);
        // load animan data
        if (m_Animation != null)
        {
            m_Animation = null;
        }
        if (configData.motions != null)
        {
            // A new controller is built from the config motions, starting in the single-hand
            // motion group.
            m_Animation = new AnimControler(this, configData.motions, EquipMotionType.MGT_SingleHand);
        }
        else
        {
            Helper.LogError("none animation state!typeId=" + tid);
        }
       
        // load skill data
        if (isBattle || this == FTPlayerLocal.Instance())
        {
            // Skills are built only in battle scenes or for the local player.
            setupSkill(configData.skills);
        }
        
        // load ai
        if (isBattle || type == CharacterType.CT_Pet)
        {
            // AI is loaded only in battle scenes or for pets.
            yield return FTSceneManager.GetManager().StartCoroutine(setupAi(configData));
        }


        // Receiver and sender are rebuilt from scratch, and their enable flags come from
        // controling: the controlling side sends, the other side receives.
        if (m_NetReciver != null)
        {
            m_NetReciver.destory();
            m_NetReciver = null;
        }
        if (m_NetSender != null)
        {
            m_NetSender = null;
        }

        // NPCs get neither a receiver nor a sender and stay out of network action sync.
        if (type != CharacterType.CT_Npc)
        {
            if (m_NetReciver != null)
            {
                m_NetReciver.destory();
            }
            m_NetReciver = new RoleActionReciever(this);
            m_NetSender = new RoleActionSender(this);
            m_NetReciver.setEnable(!controling);
            m_NetSender.setEnable(controling);
        }

        // weapon link
        if (isBattle)
        {
            // Weapon colliders are built only in battle scenes.
            setupWeaponCollider(configData.colliders);
        }

        // self buff
        if (configData.buffId != 0)
        {
            // A config self buff is added with time -1.
            addBuff(configData.buffId, -1 );
        }

    }
    /// <summary>
    /// Registers flyer effect prefabs with GameObjectCache. It walks skill elements, then their
    /// component elements, and for components named FlyerPrefabEffect turns each param's resName
    /// into a resource name with effNameToResName.
    /// </summary>
    private void setupFlyerResInfo(XmlElement xmlData)
    { 
        if (!xmlData.HasChildNodes)
        { 
            return;
        }

        foreach (XmlNode node in xmlData.ChildNodes)
        { 
            XmlElement skillXml = node as XmlElement;
            if (!skillXml.HasChildNodes)
            {
                continue;
            }

            foreach (XmlNode compNode in skillXml.ChildNodes)
            { 
                XmlElement xml = compNode as XmlElement;
                string name = xml.GetAttribute("name");
                if (name == "FlyerPrefabEffect")
                { 
                    if (!xml.HasChildNodes)
                    {
                        continue;
                    }
                    foreach (XmlNode tem in xml.ChildNodes)
                    { 
                        if (tem.Name == "param")
                        {
                            XmlElement peXml = tem as XmlElement;  
                            string prefabName = peXml.GetAttribute( "resName");

                            prefabName = PrefabEffect.effNameToResName(prefabName);
                            GameObjectCache.singleton().registerObj(prefabName);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same walk as setupFlyerResInfo, but for PrefabEffect components, and it builds the prefab
    /// path itself.
    /// </summary>
    private void setupSkillResInfo(XmlElement xmlData)
    {
        if (!xmlData.HasChildNodes)
        {
            return;
        }

        foreach (XmlNode node in xmlData.ChildNodes)
        {
            XmlElement skillXml = node as XmlElement;
            if (!skillXml.HasChildNodes)
            {
                continue;
            }

            foreach (XmlNode compNode in skillXml.ChildNodes)
            {
                XmlElement xml = compNode as XmlElement;
                string name = xml.GetAttribute("name");
                if (name == "PrefabEffect")
                { 
                    if (!xml.HasChildNodes)
                    {
                        continue;
                    }

                    foreach (XmlNode tem in xml.ChildNodes)
                    { 
                        if (tem.Name == "param")
                        {
                            XmlElement peXml = tem as XmlElement;  
                            string prefabName = peXml.GetAttribute( "resName");

                            // Example: "fire" becomes anim/skillEffct/fire/fire.prefab, while
                            // "boss/fire" becomes anim/skillEffct/boss/fire.prefab.
                            if (prefabName.Contains("/"))
                            {
                                prefabName = "anim/skillEffct/" + prefabName + ".prefab";
                            }
                            else
                            {
                                prefabName = "anim/skillEffct/" + prefabName + "/" + prefabName + ".prefab";
                            }

                            GameObjectCache.singleton().registerObj(prefabName);
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Last step of creation, after setupRole. It clears the death flag, applies any position
    /// received meanwhile, turns attack speed and the stored move speed value into multipliers now
    /// that the animation exists, and sets layers.
    /// </summary>
    protected virtual void init()
    {
		tz = false;

        // A server position received during loading is applied here, after the body exists.
        if (m_PosInfo.needUpdate)
        {
            Vector3 p = FTCharacterManager.GetManager().PosServerToWorld( new Vector2( m_PosInfo.pos.x, m_PosInfo.pos.z ) );
            p = FTCharacterManager.GetManager().ComputeCharacterPosY(p);
            setPos( p );
            m_PosInfo.needUpdate = false;
        }

		setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
        // m_MoveSpeedVal comes from parseData's moveSpeed, or from the move speed attribute if
        // setBaseAttri ran later.
        setMoveSpeed(m_MoveSpeedVal);

        setLayer();
    }
    /// <summary>
    /// Order matters: obj is set recursively first, which also covers the collider child and the
    /// weapon objects under the body, then the collider and weapons are overridden.
    /// </summary>
    public void setLayer()
    {
        ZalveFen.GTSceneManager.SetLayerRecursively(obj, ZalveFen.GTSceneManager.GetLayer(m_Layer));
        ZalveFen.GTSceneManager.SetLayerRecursively(m_Collider, ZalveFen.GTSceneManager.GetLayer(ZalveFen.GTSceneManager.LAYER.ROLE_COLLIDER));

        foreach( List<GameObject> list in m_WeaponColliders.Values )
        {
            foreach( GameObject weaponObj in list )
            {
				// Weapon objects get layer 22 directly, not through GetLayer.
				weaponObj.layer = 22;
            }
        }
    }
    private void setMotionSpeed( int val )
    {
        if( val == 0 )
        {
            motionSpeed = 1.0f;
        }
        else
        {
            // Attack speed is in ten-thousandths: 12000 gives 1.2 times animation speed, and 0
            // falls back to 1.0.
            float ans = (float)val / ( 100 * 100 );
            motionSpeed = ans;
        }
    }
    private void setMoveSpeed(int val)
    {
        if (val == 0)
        {
            m_MoveSpeedVal = m_NormalMoveSpeed;
            moveSpeed = 1.0f;
        }
        else
        {
            m_MoveSpeedVal = val;
            // Move speed is relative to 10000: 15000 gives 1.5. Zero resets it to the normal
            // value.
            float ans = (float)val / (float)m_NormalMoveSpeed;
            moveSpeed = ans;
        }
    }
    /// <summary>
    /// Builds a new list on every call from active weapon objects across all motion groups, not
    /// only the current one.
    /// </summary>
    public void getEnableWeaponCollider(out List<BoxCollider> colliders)
    {
        colliders = new List<BoxCollider>();
        foreach (List<GameObject> list in m_WeaponColliders.Values)
        {
            foreach (GameObject obj in list)
            {
                if (!obj.activeSelf)
                {
                    continue;
                }
                BoxCollider tem = obj.GetComponent<BoxCollider>();
                if (tem != null)
                {
                    colliders.Add(tem);
                }
            }
            
        }
    }
    /// <summary>
    /// Works on the current motion group only; a group with no entry does nothing. Names are
    /// matched with the "WeaponParent_" prefix given in setupWeaponCollider.
    /// </summary>
    public void EnableWeaponCollision(string name, bool enable, Vector3 scale)
    {
        EquipMotionType currentType = m_Animation.currentMotionGroup;
        List<GameObject> colliders = null;
        if (!m_WeaponColliders.TryGetValue(currentType, out colliders))
        {
            return;
        }

        foreach (GameObject obj in colliders)
        {
            if (!String.IsNullOrEmpty(name))
            {
                // An empty name toggles every weapon of the current group. Scale is applied while
                // enabled and set back to one when disabled.
                if (obj.name != "WeaponParent_" + name)
                {
                    continue;
                }
            }
            if (enable)
            {
                obj.transform.localScale = scale;
            }
            else
            {
                obj.transform.localScale = Vector3.one;
            }

            obj.SetActive(enable);
        }
    } 
    /// <summary>
    /// Called with this character as the target. The hit is handed to the attacker's current skill;
    /// unmatched targets, attackers with no skill for their motion and filtered friendly hits end
    /// early.
    /// </summary>
    public void OnWeaponCollisionBy(Character from)
    {
        if (from == null)
        {
            return;
        }
        if (isUnmatched())
        {
			return;
		}
	
        // When roles cannot see each other, weapon hits are ignored outside battle scenes and
        // between same-camp roles in PVE dungeons.
        if( !FTSceneManager.GetManager().isRoleSee() )
        {
            // 屏蔽自己人之间的攻击
            if (!FTCharacterManager.GetManager().GetScene().isBattle())
            {
                return;
            }
            SceneType sceneType = FTCharacterManager.GetManager().GetScene().type;
            if (sceneType == SceneType.ST_PveDungeon && from.standPoint == this.standPoint)
            {
                return;
            }
        }

        // getCurrentSkill maps the attacker's current motion to a skill.
        Skill skill = from.getCurrentSkill();
        if (skill == null)
        {
            return;
        }
        skill.onPhysicCollide(this);
    }
    public void OnWeaponCollisionTo(Character to)
    {
        
    }
    /// <summary>
    /// Motion group to its weapon objects, built in setupWeaponCollider and cleared in destory.
    /// </summary>
    private Dictionary<EquipMotionType, List<GameObject>> m_WeaponColliders = new Dictionary<EquipMotionType, List<GameObject>>();
    /// <summary>
    /// Builds one trigger box per configured weapon under the named body node. Placement order:
    /// offset, then identity rotation and unit scale, then Rotate by the configured Euler angles in
    /// local space.
    /// </summary>
    protected virtual void setupWeaponCollider(Dictionary<EquipMotionType, List<WeaponInfo>> data)
    {
        m_WeaponColliders.Clear();
        foreach (KeyValuePair<EquipMotionType, List<WeaponInfo>> one in data)
        {
            EquipMotionType type = one.Key;
            List<WeaponInfo> l_weapons = one.Value;
            List<GameObject> colliders = new List<GameObject>();
            foreach (WeaponInfo item in l_weapons)
            {
                // Weapon nodes that are missing from the body are skipped, and motion groups with
                // no colliders found are left out of the dictionary.
                GameObject nodeObj = Helper.findChild(bodyObj, item.colliderNode);
                if (nodeObj == null)
                {
                    continue;
                }
                GameObject parentObj = new GameObject("WeaponParent_" + item.name);
                parentObj.transform.parent = nodeObj.transform;
                parentObj.transform.localPosition = item.colliderOffset;
                parentObj.transform.localRotation = Quaternion.identity;
                parentObj.transform.localScale = Vector3.one;
                parentObj.transform.Rotate(item.colliderRotation);

                BoxCollider boxCollider = parentObj.AddComponent<BoxCollider>();
                boxCollider.size = item.colliderSize;
                boxCollider.center = item.colliderCenter;
                // Weapon boxes are kinematic triggers that start inactive; EnableWeaponCollision
                // turns them on for the current motion group.
                boxCollider.isTrigger = true;
                // FTWeaponCollider carries the weapon name and owner for collision callbacks.
                FTWeaponCollider fTCollider = parentObj.AddComponent<FTWeaponCollider>();
                fTCollider.init(item.name);
                fTCollider.owner = this;
                // Kinematic and gravity-free, so the animated body moves the box rather than
                // physics.
                Rigidbody body = parentObj.AddComponent<Rigidbody>();
                body.useGravity = false;
                body.isKinematic = true;
                body.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
                body.detectCollisions = true;
                parentObj.SetActive(false);
                colliders.Add(parentObj);            
            }
            if (colliders.Count == 0)
            {
                continue;
            }
            m_WeaponColliders.Add(type, colliders);
        }
    }
    /// <summary>
    /// Attacker side of a hit; the damage is resolved by the target's beAttack.
    /// </summary>
    public virtual void hit(Character hitRole, FallenTitan.postAttack attachInfo, GameObject damager)
    {
        hitRole.beAttack( this, attachInfo, damager );
    }
    /// <summary>
    /// Resolves a local hit. Steps in order: blockers, hit motion and knockback, damage number,
    /// hatred, local HP, battle callback, highlight, local death, server report, then the BeAttack
    /// and AttackComplete events.
    /// </summary>
    public virtual RoleMotionType beAttack( Character hiter, FallenTitan.postAttack attachInfo, GameObject damager )
    {
        int damage = attachInfo.finalDamage;

        bool isBlocker = false;
        // Negative damage is a loss. Each blocker's stored value is added to it in dictionary
        // order; a blocker that does not fully absorb the hit is invoked and dropped, and
        // iteration stops at the first blocker that brings damage to zero or above. Example:
        // damage -300 with blockers 100 then 500 gives -200 after the first, which ends it, then
        // +300 after the second, which clamps damage to 0 and keeps that blocker with 300 left.
        if ( damage < 0 && m_Blockers.Count != 0)
        {
            List<BlockEndDelegate> endWithBlocker = new List<BlockEndDelegate>();
            foreach (KeyValuePair<BlockEndDelegate, int> one in m_Blockers)
            {
                damage += one.Value;
                if (damage >= 0)
                {
                    // An exact zero uses up the blocker, so its end callback runs and it is
                    // removed. A positive remainder is what the blocker has left, and it is kept
                    // as its stored value.
                    if (damage == 0)
                    {
                        one.Key.Invoke();
                        endWithBlocker.Add(one.Key);
                    }
                    else
                    {
                        m_Blockers[one.Key] = damage;
                        damage = 0;
                    }
                    isBlocker = true;
                    break;
                }
                one.Key.Invoke();
                endWithBlocker.Add(one.Key);
            }
            // Removal happens after the loop because a Dictionary cannot be changed while it is
            // being enumerated.
            if (endWithBlocker.Count != 0)
            {
                foreach (BlockEndDelegate one in endWithBlocker)
                {
                    m_Blockers.Remove(one);
                }
            }
        }

        RoleMotionType exeMotion = RoleMotionType.RMT_None;
        bool endToRole = false;
        // Steel body state and an absorbed hit both suppress the hit reaction. If the requested
        // hit motion is rejected, the generic be-attack command is tried next, and only a
        // successful specific hit motion allows knockback or fly-away.
        if ( !hasBodyState( BodyState.BS_Steel ) && attachInfo.hitMotion != CharacterCommand.CC_None && !isBlocker )
        {
            exeMotion = exeCommand(attachInfo.hitMotion);
            if (exeMotion == RoleMotionType.RMT_None)
            {
                exeMotion = exeCommand(CharacterCommand.CC_BeAttack);
            }
            else
            { 
                    endToRole = true;
            }
        }
        if (exeMotion != RoleMotionType.RMT_None)
        {
            if (m_NetReciver != null)
            {
                m_NetReciver.unreceiveWithMotion(exeMotion);
            }
            if (m_NetSender != null)
            {
                m_NetSender.unsendNextMotion(exeMotion);
            }

            // The victim turns to face the damager object on the horizontal plane. If the damager
            // sits straight above or below, this direction is zero.
            Vector3 newDir = damager.transform.position - pos;
            newDir.y = 0;
            tran.forward = newDir;
            if (endToRole)
            {
                if (m_Animation != null)
                {
                    if (attachInfo.temBackAway != 0)
                    {
                        m_Animation.setMotionTempSpeed(exeMotion, Vector3.zero, Vector3.zero);
                        // When both back-away and fly-away are set, the fly-away manager is
                        // created second and replaces the back-away one.
                        m_BeHitManager = new CharacterBeHitManager(this, pos, attachInfo.tmpHitSpeed, attachInfo.temBackAway);
                    }
                    if (attachInfo.temFlyAway != 0)
                    {
                        m_Animation.setMotionTempSpeed(exeMotion, Vector3.zero, Vector3.zero);
                        m_BeHitManager = new CharacterBeHitManager(this, pos, attachInfo.temHitFlySpeed, attachInfo.temFlyAway, true);
                    }
                }
            }
        }
        // The number shown is the value after blockers but before local HP clamping.
        showDamage(damage, attachInfo, hiter);
        
        if (ai != null && damage < 0)
        {
            // Hatred grows by the lost HP divided by 100, so -250 damage adds 2.5.
            ai.addHatred(hiter, -damage / 100.0f);
        }
        // HP is changed locally only in a local battle; otherwise the server sends HP through
        // onHpMpChangePack. The damage value is clamped so the HpChange event reports the real
        // change. Example: hp 80 taking -200 reports -80 and leaves hp 0; hp 950 of 1000 healed by
        // +100 reports +50.
        if (BattleBase.localBattle())
        {   
            if (damage < 0 && hp <= Math.Abs(damage))
            {
                damage = -m_Hp;
                m_Hp = 0;
            }
            else if (damage > 0 && (damage + m_Hp > getAttri( FightAttribute.enHP )))
            {
                damage = getAttri( FightAttribute.enHP ) - m_Hp;
                m_Hp = getAttri( FightAttribute.enHP );
            }
            else
            {
                m_Hp += damage;
            }
            if (this == FTPlayerLocal.Instance())
            {
                FTPlayerLocal.roleInfo.ForChangeValue(4, (float)hp);
            }
            CharacterIntEvent evt_change_hp = new CharacterIntEvent(this, damage);
            ClientEvent.singleton().sendEvent(EventId.HpChange, evt_change_hp);
        }
        // Called for every hit, including blocked and dodged ones.
        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onHitRole(hiter, this);
        }
        // Highlight and hit effect play for a hit that is not dodged and loses HP, and also for
        // any blocked hit, even when it was fully absorbed.
        if ((!attachInfo.postDodge && damage < 0) || isBlocker)
        {
            showHightLight();
            showHitEff(hiter);
        }
            
        // Local deaths call gotoDie(false), so no death packet is sent to the server.
        if (BattleBase.localBattle() && hp <= 0)
        {
            gotoDie(false);
            if (BattleBase.singleton() != null)
            {
                if (this == FTPlayerLocal.Instance())
                {
                    BattleBase.singleton().onLocalPlayerDie();
                }
                // The exact type is compared, so a subclass of Obstacles goes through onRoleDie
                // instead.
                if (GetType() == typeof(Obstacles))
                {
                    BattleBase.singleton().onObstacleDestory((Obstacles)this);
                }
                else
                {
                    BattleBase.singleton().onRoleDie(this);
                }
            }
        }

        // In a local battle the sender receives the clamped damage.
        if (m_NetSender != null)
        {
            m_NetSender.getDamage(hiter, damage, attachInfo, exeMotion);
        }
        ClientEvent.singleton().sendEvent(EventId.BeAttack, new DamageEvent(this, hiter, damage, attachInfo));
        
        // Same payload with attacker and target swapped, for listeners on the attacker side.
        ClientEvent.singleton().sendEvent(EventId.AttackComplete, new DamageEvent(hiter, this, damage, attachInfo));
        return exeMotion;
    }
    /// <summary>
    /// Private, yet read on other Character instances from showHitEff.
    /// </summary>
    private string hitEff
    {
        get
        {
            return m_HitEff;
        }
    }
    /// <summary>
    /// Shows the attacker's hit effect, or the default one when no attacker is given, at half this
    /// role's height under its root.
    /// </summary>
    protected virtual void showHitEff(Character ch)
    {
		GameObject hit_eff = null;
		if( ch != null )
			hit_eff = GameObjectCache.singleton().getObj( ch.hitEff );
		else
			hit_eff = GameObjectCache.singleton().getObj( m_DefalutHitEff );
		if( hit_eff != null )
		{
			Vector3 offset = new Vector3( 0, height / 2, 0 );
			hit_eff.name = "beAttackEff";
			hit_eff.transform.parent = tran;
			hit_eff.transform.localPosition = offset;
			ZalveFen.GTSceneManager.SetLayerRecursively( hit_eff, (int)layer );
		}
    }
    //网络传来的伤害
    public RoleMotionType beAttack(PBMessage.GM_Damage pack)
    {
        // Only packets carrying exactly one damage entry are handled; any other count is ignored
        // without a motion.
        if (pack.damageInfo.Count != 1)
        {
            return RoleMotionType.RMT_None;
        }
        // Only the single entry is read; the receiver decides the motion, and HP is left to Set_HP
        // packets.
        PBMessage.GM_DamageInfo one = pack.damageInfo[0];
        // 实体受伤，方向对准攻击者
        RoleMotionType exeMotion = RoleMotionType.RMT_None;
        // The server direction vector is taken as the new forward with y forced to 0, and this
        // happens before the attacker lookup, so it applies even when the attacker is unknown.
        tran.forward = new Vector3(one.vecX, 0, one.vecZ); 
        if (m_NetReciver != null)
        {
            exeMotion = m_NetReciver.recieveDamage(one);
        }
        if (m_NetSender != null)
        {
            m_NetSender.unsendNextMotion(exeMotion);
        }

        Character attacker = null;
        attacker = FTCharacterManager.GetManager().getCharacter(new CharacterKey(pack.attackerId, pack.attackerType));
        if (attacker == null)
        {
            Helper.LogError("damage pack recieve error,damager not exist,attackid=" + pack.attackerId + ",attackerType=" + (CharacterType)pack.attackerType);
            return exeMotion;
        }
        // Rebuilt from the packet flags so the damage display and events get the same fields as a
        // local hit.
        FallenTitan.postAttack attachInfo = new FallenTitan.postAttack();
        attachInfo.postBlock = one.isBlock;
        attachInfo.postCritical = one.isCritical;
        attachInfo.postDodge = one.isDodge;
        attachInfo.postDounter = one.isDounter;
        attachInfo.postPhysic = one.isphyattack;
        attachInfo.skillId = one.skillID;
		attachInfo.baseDamage = one.damage;
        showDamage(one.damage, attachInfo, attacker);
        
        // Unlike the local path, only the sign of the raw damage decides highlight, effect and
        // hatred; dodge and block flags are not consulted here.
        if (one.damage < 0)
        {
            showHightLight();
            showHitEff(attacker);
            if (ai != null)
            {
                ai.addHatred(attacker, -one.damage / 100.0f);
            }
        }
        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onHitRole(attacker, this);
        }
        ClientEvent.singleton().sendEvent(EventId.BeAttack, new DamageEvent(this, attacker, one.damage, attachInfo));
        ClientEvent.singleton().sendEvent(EventId.AttackComplete, new DamageEvent(attacker, this, one.damage, attachInfo));

        return exeMotion;
    }
	
	/***100--由于显示脱离了动作等逻辑之外,因此异步动作的显示转交给特效系统--***/
    protected virtual void showDamage(int damage, FallenTitan.postAttack damageInfo, Character damager)
    {
		// Delegated to FightSceneUI with this role as the target.
		FightSceneUI.singleton().showDamage( damage, damageInfo, this, damager );
    }
    /// <summary>
    /// Requests the run motion then starts moving; move's result is dropped, so a refused command
    /// simply starts no move.
    /// </summary>
    public void run()
    {
        exeCommand(CharacterCommand.CC_Run);
        move();
    }
    public void walk()
    {
        exeCommand(CharacterCommand.CC_Walk);
        move();
    }
    public Skill getCurrentSkill()
    {
        // The lookup uses this character's current motion type.
        RoleMotionType next = currentMotion();
        return m_Skills.getSkill(next);
    }
    /// <summary>
    /// The setter changes the camp directly; setBaseAttri also overwrites it from server data.
    /// </summary>
    public int standPoint
    {
        get
        {
            return m_StandPoint;
        }
		set
		{
			m_StandPoint = value;
		}
    }
    public bool toIdle()
    {
        return m_Animation.toIdle();
    }
    public GameObject bodyObj
	{
        set
        {
			m_BodyObj = value;
        }
        get
        {
            return m_BodyObj;
        }
    }
    public GameObject obj
    {
        get
        {
            return gameObject;
        }
    }
    /// <summary>
    /// Zero when there is no transform.
    /// </summary>
    public Vector3 pos
    {
        get
        {
            if (tran != null)
            {
                return tran.position;
            }
            return Vector3.zero;
        }
    }
    public virtual Vector3 dir
    {
        get
        {
            // While a turn is pending, the target direction is returned rather than the current
            // forward. reset() clears toAngle once the turn ends.
            if (m_TurnInfo.toAngle != Vector3.zero)
            {
                return m_TurnInfo.toAngle;
            }
            return tran.forward.normalized;
        }
        set
        {
            // Only the horizontal part of the value counts.
            Vector3 p = new Vector3(value.x, 0, value.z);
            Quaternion dir = Quaternion.LookRotation(p);
            // Turns smaller than 4 degrees are ignored and send no direction-change message.
            if (Quaternion.Angle(m_Tran.rotation, dir) < 4)
            {
                return;
            }
            // Example: facing (0,0,1), a new dir of (1,0,0) is a 90 degree turn and starts one,
            // while (0.05,0,1) is under 3 degrees and is ignored.
            m_TurnInfo.from = m_Tran.rotation;
            m_TurnInfo.to = dir;
            m_TurnInfo.cur = 0;
            m_TurnInfo.toAngle = p;
            if (m_NetSender != null)
            {
                m_NetSender.directionChange();
            }
        }
    }

    /// <summary>
    /// The receiver gets the world position at once, while the transform waits for the next Update
    /// or init.
    /// </summary>
    public virtual void initWithServerPos(float posX, float posY)
    {
        Vector3 p = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(posX,posY));
        if (m_NetReciver != null)
        {
            m_NetReciver.resetPos(p);
        }

        // The server y is stored in pos.z and turned into a world position on the next Update or
        // in init.
        m_PosInfo.pos.x = posX;
        m_PosInfo.pos.z = posY;
        m_PosInfo.needUpdate = true;
    }

    /// <summary>
    /// Base roles report id 0; battleId returns it, and the battleId setter ignores its value here.
    /// </summary>
    public virtual int id
    {
        get
        {
            return 0;
        }
    }

    public virtual int battleId
    {
        get
        {
            return id;
        }
        set
        { 
        }
    }
    /// <summary>
    /// Server coordinates of the current world position; buff records send its x as posX and its y
    /// as posZ.
    /// </summary>
    public Vector2 serverPos
    {
        get
        {
            return FTCharacterManager.GetManager().PosWorldToServer(pos);
        }
    }
    public virtual bool controling
    {
        get
        {
            return m_IsLocalControl;
        }
        // Nothing happens when the value is unchanged. Otherwise receiver and sender swap enable
        // states and the AI is told.
        set
        {
            if (m_IsLocalControl != value)
            {
                m_IsLocalControl = value;
                if (m_NetReciver != null)
                {
                    m_NetReciver.setEnable(!value);
                }
                if (m_NetSender != null)
                {
                    m_NetSender.setEnable(value);
                }
                if (m_Ai != null)
                {
                    m_Ai.onOwnerControlingChange(value);
                }
            }         
        }
    }
    
    /// <summary>
    /// Only a locally controlled role enables its AI, and the target is set before enabling.
    /// </summary>
    public virtual void addAI(Character target)
    {   
        if(!controling)
        {
            return;
        }
        
        if (m_Ai != null)
        {
            m_Ai.target = target;
            m_Ai.setEnable(true);
        }
    }
    public void removeAI()
    {
        // just disable it, not destroy it
        if (m_Ai != null)
        {
            m_Ai.setEnable(false);
            m_Ai.target = null;
        }
    }
    /// <summary>
    /// Name from the loaded body's type id, so it reflects m_CurrentTypeId, which is 0 before
    /// setupRole and after destory.
    /// </summary>
    public virtual string getAssertName()
    {
        return RoleConfigData.typeidToString( m_CurrentTypeId );
    }
    public bool pIsDie
    {
        get
        {
            return tz;
        }
    }
    /// <summary>
    /// Marks the role dead, lets buffs react, clears all body states, plays the die motion,
    /// disables the physics collider, adds the die states, optionally tells the server and raises
    /// RoleDie.
    /// </summary>
    public virtual void gotoDie(bool notifyServer)
    {
        tz = true;
        if (m_Buffs != null)
        {
            m_Buffs.onDie();
        }

        // All body states are cleared first, including config ones such as LocalConfig Toilet or
        // NaturalUnmatched, and relive does not add them back.
        resetBodyState();
        if (m_Animation != null)
        {
            // Bosses and non-monsters play the plain die motion.
            Monster monster = this as Monster;
            if (monster != null && !monster.isBoss())
            {
                // dieType 1 on a non-boss monster hides the body and shows a meat effect scaled to
                // 0.66 of the character scale.
                if (m_DieType == 1)
                {
                    bodyObj.SetActive(false);
                    m_Animation.gotoMotion(RoleMotionType.RMT_Die);
                    GameObject meat = GameObjectCache.singleton().getObj("effect/SceneEff/dieEff/meat.prefab");
                    if (meat != null)
                    {
                        meat.transform.parent = obj.transform;
                        meat.transform.localPosition = Vector3.zero;
                        meat.transform.localScale = new Vector3(m_Scale * 0.66f, m_Scale * 0.66f, m_Scale * 0.66f);
                        ZalveFen.GTSceneManager.SetLayerRecursively(meat, ZalveFen.GTSceneManager.GetLayer(m_Layer));
                    }
                    else
                    {
                        Helper.LogError("get effect/SceneEff/dieEff/meat.prefab error!!!");
                    }
                }
                else
                {
                    m_Animation.gotoMotion(RoleMotionType.RMT_Die); 
                }
            }
            else
            {
                m_Animation.gotoMotion(RoleMotionType.RMT_Die); 
            }
        }
        if (m_Collider != null)
        {
            m_Collider.SetActive(false);
        }
        // Dying adds these states under the reason "die", and relive removes exactly that reason,
        // so states added for other reasons survive a revival.
        addBodyState(BodyState.BS_Toilet, "die");
        addBodyState(BodyState.BS_NaturalUnmatched, "die");
        
        addBodyState(BodyState.BS_Die, "die");
        // Only when notifyServer is true; local battle deaths from beAttack pass false.
        if (notifyServer)
        {
            PB.GM_NotifyDie pack = new PB.GM_NotifyDie();
            pack.roleID = (uint)id;
            pack.playerType = (int)type;
            FTClientManager.GetManager().SendProtoBuf<PB.GM_NotifyDie>(GameMessage.GM_CLIENT_NOTIFY_DIE, pack);
        }
        ClientEvent.singleton().sendEvent(EventId.RoleDie, new EventBase(this));
    }
    /*-----------------------begin--------对外接口权限--------------------------------------------*/
    public int getAttri(FightAttribute type)
    {
        // Reads the holder's value; this class treats enHP and enMP as max HP and max MP.
        return m_Attribute.attri(type);
    }
    /// <summary>
    /// Copies level, current HP and MP, camp, monster type and the zero flag from a full server
    /// record, then hands the record to the attribute holder and recomputes attack speed and copy
    /// move speed. Town move speed is not applied here.
    /// </summary>
    public virtual void setBaseAttri(PB.GM_BattleRoleInfo data)
    {

        m_Lv = (int)data.level;
        m_Hp = (int)data.hp;
        m_Mp = (int)data.mp;
        m_StandPoint = data.camps;
        m_MonsterType = (MonsterType)data.type;
        m_IsZero = data.iszero;
        m_Attribute.setBaseAttri(data);
		setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
       
        setMoveSpeed(getAttri(FightAttribute.enCopymovespeed));
    }
    /// <summary>
    /// Only attack speed and the two move speed attributes trigger a speed refresh; the move
    /// multiplier is taken from whichever of the two changed.
    /// </summary>
    public virtual void setBaseAttri(FightAttribute type, int val)
    {
        m_Attribute.setBaseAttr(type, val);
        if (type == FightAttribute.enAttspeed)
        {
            setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
        }
        else if (type == FightAttribute.enCopymovespeed
            || type == FightAttribute.enTownmovespeed)
        {
            setMoveSpeed(getAttri(type));
        }
    }
    /// <summary>
    /// Copies another holder's base attributes and refreshes speeds as the server-record overload
    /// does.
    /// </summary>
    public virtual void setBaseAttri(RoleAttributeHolder data)
    {
        m_Attribute.setBaseAttr(data);
		setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
      
        setMoveSpeed(getAttri(FightAttribute.enCopymovespeed));
    }
    /// <summary>
    /// This and the two addition methods below share the speed refresh rule of setBaseAttri(type,
    /// val).
    /// </summary>
    public void addAdiitionAttrByValue(FightAttribute attr, int val)
    {
        m_Attribute.addAdiitionAttrByValue(attr, val);
        if (attr == FightAttribute.enAttspeed)
        {
            setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
        }
        else if (attr == FightAttribute.enCopymovespeed
            || attr == FightAttribute.enTownmovespeed)
        {
            setMoveSpeed(getAttri(attr));
        }
    }
    public void addAdiitionAttrByPercent(FightAttribute attr, float val)
    {
        m_Attribute.addAdiitionAttrByPercent(attr, val);
        if (attr == FightAttribute.enAttspeed)
        {
            setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
        }
        else if (attr == FightAttribute.enCopymovespeed
            || attr == FightAttribute.enTownmovespeed)
        {
            setMoveSpeed(getAttri(attr));
        }
    }

    public void addAdiitionAttrByLvMultiple(FightAttribute attr, int val)
    {
        m_Attribute.addAdiitionAttrByLvMultiple(attr, val);
        if (attr == FightAttribute.enAttspeed)
        {
            setMotionSpeed( getAttri( FightAttribute.enAttspeed ) );
        }
        else if (attr == FightAttribute.enCopymovespeed
            || attr == FightAttribute.enTownmovespeed)
        {
            setMoveSpeed(getAttri(attr));
        }
    }

    /// <summary>
    /// Probability additions leave speeds as they are.
    /// </summary>
    public void addProbabilityAdditionAttri(ProbabilityAttriType type, float val)
    {
        m_Attribute.addProbabilityAdditionAttri(type, val);
    }
    public RoleAttributeHolder attribute
    {
        get
        {
            return m_Attribute;
        }
    }
    public virtual int lv
    {
        get
        {
            return m_Lv;
        }
        // RoleLvChange fires only when the level really changes.
        set
        {
            if (m_Lv != value)
            {
                m_Lv = value;
                ClientEvent.singleton().sendEvent(EventId.RoleLvChange, new EventBase(this));
            }
        }
    }
    public int hp
    {
        get
        {
            return m_Hp;
        }
    }
    public int mp
    {
        get
        {
            return m_Mp;
        }
    }
    public MonsterType monsterType
    {
        get
        {
            return m_MonsterType;
        }
    }
    /// <summary>
    /// Delegates to the holder, which applies this role's additions to the given base value.
    /// </summary>
    public int getFinalAttriByBase(FightAttribute attriType, int baseAttri)
    {
        return m_Attribute.getFinalAttriByBase(attriType, baseAttri);
    }

    /// <summary>
    /// False when the role has no skill manager; otherwise the manager's result.
    /// </summary>
    public bool playSkill(string name)
    {
        if (m_Skills == null)
        {
            return false;
        }
        return m_Skills.beginSkill(name);
    }
    public ZalveFen.GTSceneManager.LAYER layer
    {
        get
        {
            return m_Layer;
        }
    }

    /// <summary>
    /// Example: m_Height 1.6 with scale 1.5 gives 2.4.
    /// </summary>
    public float height
    {
        get
        {
            return m_Height * m_Scale;
        }
    }
    public float radius
    {
        get
        {
            return m_Radius * m_Scale;
        }
    }

    public bool dounterAbel()
    {

        if (hasBodyState(BodyState.BS_Steel))
        {
            return false;
        }
        // Example: motions 150 and 220 can be countered; 100, 199 and 245 cannot.
        RoleMotionType curType = currentMotion();
        // A role can be countered only while it is not in steel state and its current motion
        // number is 201 to 244 or 101 to 198.
        if (((int)curType > 200
            && (int)curType < 245)
            || ((int)curType > 100
            && (int)curType < 199))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Midpoint of the role's height above its origin; exeTranslate casts its blocker ray from
    /// here.
    /// </summary>
    public Vector3 center
    {
        get
        {
			return new Vector3( pos.x, pos.y + (height / 2), pos.z );
        }
    }

    /// <summary>
    /// In a BATTLE_JJC battle a role holding only BS_Unmatched reads as matched, because
    /// hasBodyState hides that state there.
    /// </summary>
    public bool isUnmatched()
    {
        if (hasBodyState(BodyState.BS_Unmatched)
            || hasBodyState(BodyState.BS_NaturalUnmatched))
        {
            return true;
        }
        return false;
    }

    public virtual bool hasBodyState(BodyState state)
    {
        // In BATTLE_JJC battles the Unmatched state is always reported as absent; NaturalUnmatched
        // is not affected.
        if (state == BodyState.BS_Unmatched && BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC)
        {
            return false;
        }
        // Asking about BS_Normal means "no states at all".
        if (state == BodyState.BS_Normal)
        {
            if (m_BodyState.Count == 0)
            {
                return true;
            }
            return false;
        }

        // Any key present counts, whatever its reasons.
        if (m_BodyState.ContainsKey((int)state))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clears every state directly, so removeBodyState's Toilet restore does not run.
    /// </summary>
    private void resetBodyState()
    {
        m_BodyState.Clear();
    }
    /// <summary>
    /// Each state keeps a list of reasons and stays active until every reason has been removed. The
    /// side effects run only when the state is first added.
    /// </summary>
    public void addBodyState(BodyState state, string reason)
    {
        List<string> reasons = null;
        // Adding a reason that is already present changes nothing.
        if (m_BodyState.TryGetValue((int)state, out reasons))
        {
            if (!reasons.Contains(reason))
            {
                reasons.Add(reason);
            }
        }
        else
        {
            reasons = new List<string>();
            reasons.Add(reason);
            m_BodyState.Add((int)state, reasons);
            // Losing control stops the current move at once.
            if (state == BodyState.BS_NoControler)
            {
                stop();
            }
            else if (state == BodyState.BS_Toilet)
            {
                // Entering Toilet saves the collider's kinematic flag and forces it to kinematic;
                // when the last Toilet reason is removed, the saved flag is restored.
                if (m_Collider != null && m_Collider.rigidbody != null)
                {
                    m_CacheToilet = m_Collider.rigidbody.isKinematic;
                    m_Collider.rigidbody.isKinematic = true;
                }
            }
        }     
    }
    /// <summary>
    /// Unknown states or reasons are ignored. Removing the last reason drops the state; only Toilet
    /// has a removal side effect.
    /// </summary>
    public void removeBodyState(BodyState state, string reason)
    {
        List<string> reasons = null;
        if (m_BodyState.TryGetValue((int)state, out reasons))
        {
            if (reasons.Contains(reason))
            {
                reasons.Remove(reason);
                if (reasons.Count == 0)
                {
                    m_BodyState.Remove((int)state);
                    if (state == BodyState.BS_Toilet)
                    {
                        if (m_Collider != null && m_Collider.rigidbody != null)
                        {
                            m_Collider.rigidbody.isKinematic = m_CacheToilet;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Exact type checks, so subclasses of Monster or Obstacles return false.
    /// </summary>
    public static bool isMonster( Character ch )
    {
        if( ch.GetType() == typeof( Monster ) )
            return true;

        if( ch.GetType() == typeof( Obstacles ) )
            return true;

        return false;
    }

    /// <summary>
    /// Hides or shows the renderer, physics collider and shadow together; the body object and
    /// weapon colliders stay as they are.
    /// </summary>
    public void setVisible(bool b)
    {
        if (m_Render != null)
        {
            m_Render.enabled = b;
        }
        if (m_Collider != null)
        {
            m_Collider.SetActive(b);
        }
        if (m_Shadow != null)
        {
            m_Shadow.SetActive(b);
        }
    }

    public float motionSpeed
    {
        get
        {
            return m_MotionSpeed;
        }
        // Equal values return early; otherwise every motion is visited and only non-movement
        // motions take the new value.
        set
        {
            if (m_MotionSpeed == value)
            {
                return;
            }
            m_MotionSpeed = value;
            // This is called from setMotionSpeed during parseData, before the body and animation
            // exist, as moveSpeed is.
            if (m_Animation != null)
            {
                m_Animation.foreachMotion(refreshMotionSpeed);
            }
        }
    }
    public float moveSpeed
    {
        get
        {
            return m_MoveSpeed;
        }
        set
        {
            if (m_MoveSpeed == value)
            {
                return;
            }
            m_MoveSpeed = value;
            if (m_Animation != null)
            {
                m_Animation.foreachMotion(refreshMoveSpeed);
            }
        }
    }
    private void refreshMotionSpeed(RoleMotion motion)
    {
        // Motion types 1 to 7 are movement motions that follow moveSpeed, and all other motions
        // follow attack speed.
        if (motion.getType() >= 1 && motion.getType() <= 7)
        {
            return;
        }
        motion.setAnimSpeed(m_MotionSpeed);
    }
    /// <summary>
    /// Only motion types 1 to 7 take the move speed.
    /// </summary>
    private void refreshMoveSpeed(RoleMotion motion)
    {
        if (motion.getType() < 1 || motion.getType() > 7)
        {
            return;
        }
        motion.setAnimSpeed(m_MoveSpeed);
    }

	public float scale
	{
		get
		{
			return m_Scale;
		}
		// Sets the root's local scale; the body's own scale from loadRoleBody applies on top of it
		// as a child.
		set
		{
			m_Scale = value;
			tran.localScale = new Vector3( m_Scale, m_Scale, m_Scale );
		}
	}

	/// <summary>
	/// Undoes gotoDie: clears the death flag, plays the relive motion, removes the "die" reasons,
	/// reactivates the collider and notifies the battle.
	/// </summary>
	public virtual void relive()
	{
		tz = false;

		m_Animation.gotoMotion(RoleMotionType.RMT_Relive);
		removeBodyState(BodyState.BS_Toilet, "die");
		removeBodyState(BodyState.BS_NaturalUnmatched, "die");
		
		removeBodyState(BodyState.BS_Die, "die");

		if (m_Collider != null)
		{
			m_Collider.SetActive(true);
		}

		if (BattleBase.singleton() != null)
		{
			if (this == FTPlayerLocal.Instance())
			{
				BattleBase.singleton().onLocalPlayerRelive();
			}
			BattleBase.singleton().onRoleRelive(this);
		}
	}

    public string roleName
    {
        get
        {
            return m_Name;
        }
        // string.Equals handles null on either side, and RoleNameChange fires only on a real
        // change.
        set
        {
            if( !string.Equals( m_Name, value ) )
            {
                m_Name = value;
                ClientEvent.singleton().sendEvent(EventId.RoleNameChange, new EventBase(this));
			}
        }
    }
    public CharacterType type
    {
        get
        {
            return m_CharacterType;
        }
    }
    /// <summary>
    /// Reads one row of type_monster by id into a new record, with each column falling back to 0 or
    /// empty. outData.hp starts at max HP and riderId at 0.
    /// </summary>
    public static bool getLocalMonsterDetails(int typeId, out PBMessage.GM_BattleRoleInfo outData)
    {
        outData = new PBMessage.GM_BattleRoleInfo();

        localItem result = null;
        LocalConifg localConfigObj = LocalConifg.getInstance();
        // Looks up a monster in the local game.db. If the row is missing, the fallback id is
        // loaded into outData, but the method still returns false.
        if (!localConfigObj.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return false;
        }

        string selectstring = "select * from type_monster where id =" + typeId;
        localConfigObj.getLocalItem(selectstring, out result);
        if (result == null || !result.read())
        {
            Helper.LogError("get monster local data failed,monster id=" + typeId);

            // 如果找不到数值，那么加载默认角色
            if (typeId != 1208001)
            {
                // The fallback reads into outData, replacing the record created above; the id
                // check stops the recursion when the fallback row itself is missing.
                getLocalMonsterDetails(1208001, out outData);
            }
            return false;
        }


        // is zero设置不在这里

        outData.roleId = result.getByColumnName("id", 0);
        outData.name = result.getByColumnName("name", string.Empty);


        outData.level = (uint)result.getByColumnName("level", 0);
        outData.maxHp = (uint)result.getByColumnName("hp", 0);
        outData.hp = outData.maxHp;

        // character type
        outData.type = result.getByColumnName("type", 0);
        outData.maxMp = (uint)result.getByColumnName("mp", 0);
        // 节点是物攻啊
        outData.mp = (uint)result.getByColumnName("magattack", 0);
        outData.strength = result.getByColumnName("strength", 0);
        outData.spirit = result.getByColumnName("spirit", 0);
        outData.intellect = result.getByColumnName("intellect", 0);
        outData.stamina = result.getByColumnName("stamina", 0);
        outData.blocking = result.getByColumnName("blocking", 0);
        outData.icereinforce = result.getByColumnName("icereinforce", 0);
        outData.iceresistance = result.getByColumnName("iceresistance", 0);
        outData.firereinforce = result.getByColumnName("firereinforce", 0);
        outData.fireresistance = result.getByColumnName("fireresistance", 0);
        outData.lightreinforce = result.getByColumnName("lightreinforce", 0);
        outData.lightresistance = result.getByColumnName("lightresistance", 0);
        outData.darkreinforce = result.getByColumnName("darkreinforce", 0);
        outData.darkresistance = result.getByColumnName("darkresistance", 0);

        outData.phyattack = result.getByColumnName("phyattack", 0);
        outData.phydefense = result.getByColumnName("phydefense", 0);
        outData.magattack = result.getByColumnName("magattack", 0);
        outData.magdefense = result.getByColumnName("magdefense", 0);
        outData.indattack = result.getByColumnName("indattack", 0);
        outData.copymovespeed = result.getByColumnName("copymovespeed", 0);

        outData.phycritical = result.getByColumnName("phycritical", 0);
        outData.magcritical = result.getByColumnName("magcritical", 0);
        outData.magresistance = result.getByColumnName("magresistance", 0);
        outData.dodge = result.getByColumnName("dodge", 0);
        outData.attspeed = result.getByColumnName("attspeed", 0);
        outData.castspeed = result.getByColumnName("castspeed", 0);
        outData.hprecover = result.getByColumnName("hprecover", 0);
        outData.mprecover = result.getByColumnName("mprecover", 0);
        outData.hit = result.getByColumnName("hit", 0);
        outData.rigidity = result.getByColumnName("rigidity", 0);
        outData.riderId = 0;
        // True only when the requested row was found.
        return true;
    }
    /// <summary>
    /// Reads the type_playerupgrade row for the level and profession; unlike the monster lookup
    /// there is no fallback row. Current HP starts at max HP, and mp is read from the magattack
    /// column as in the monster lookup.
    /// </summary>
    public static bool getLocalPlayerDetails(int profession, int lv, out PBMessage.GM_BattleRoleInfo outData)
    {
        outData = new PBMessage.GM_BattleRoleInfo();

        LocalConifg localconfigObj = LocalConifg.getInstance();
        if (!localconfigObj.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return false;
        }
        localItem result = null;
        string queryString = "select * from type_playerupgrade where level =" + lv + " and profession=" + profession;
        localconfigObj.getLocalItem(queryString, out result);
        if (result == null || !result.read())
        {
            return false;
        }
        outData.roleId = result.getByColumnName("id", 0);
        outData.name = result.getByColumnName("name", string.Empty);
        outData.professionID = (uint)result.getByColumnName("profession", 0);
        outData.level = (uint)result.getByColumnName("level", 0);
        outData.maxHp = (uint)result.getByColumnName("hp", 0);
        outData.hp = outData.maxHp;
        outData.maxMp = (uint)result.getByColumnName("mp", 0);
        outData.mp = (uint)result.getByColumnName("magattack", 0);
        outData.upgradeExp = (uint)result.getByColumnName("totalexp", 0);

        outData.strength = result.getByColumnName("strength", 0);
        outData.spirit = result.getByColumnName("spirit", 0);
        outData.intellect = result.getByColumnName("intellect", 0);
        outData.stamina = result.getByColumnName("stamina", 0);
        outData.blocking = result.getByColumnName("blocking", 0);
        outData.icereinforce = result.getByColumnName("icereinforce", 0);
        outData.iceresistance = result.getByColumnName("iceresistance", 0);
        outData.firereinforce = result.getByColumnName("firereinforce", 0);
        outData.fireresistance = result.getByColumnName("fireresistance", 0);
        outData.lightreinforce = result.getByColumnName("lightreinforce", 0);
        outData.lightresistance = result.getByColumnName("lightresistance", 0);
        outData.darkreinforce = result.getByColumnName("darkreinforce", 0);
        outData.darkresistance = result.getByColumnName("darkresistance", 0);

        outData.phyattack = result.getByColumnName("phyattack", 0);
        outData.phydefense = result.getByColumnName("phydefense", 0);
        outData.magattack = result.getByColumnName("magattack", 0);
        outData.magdefense = result.getByColumnName("magdefense", 0);
        outData.indattack = result.getByColumnName("indattack", 0);
        outData.copymovespeed = result.getByColumnName("copymovespeed", 0);
        outData.phycritical = result.getByColumnName("phycritical", 0);
        outData.magcritical = result.getByColumnName("magcritical", 0);
        outData.magresistance = result.getByColumnName("magresistance", 0);
        outData.dodge = result.getByColumnName("dodge", 0);
        outData.attspeed = result.getByColumnName("attspeed", 0);
        outData.castspeed = result.getByColumnName("castspeed", 0);
        
        outData.hprecover = result.getByColumnName("hprecover", 0);
        outData.mprecover = result.getByColumnName("mprecover", 0);
        outData.hit = result.getByColumnName("hit", 0);
        outData.rigidity = result.getByColumnName("rigidity", 0);
        outData.riderId = 0;
        return true;
    }
    public CharacterAi ai
    {
        get
        {
            return m_Ai;
        }
    }

    public SkillManager skills
    {
        get
        {
            return m_Skills;
        }
    }

    public RoleActionSender actionSender
    {
        get
        {
            return m_NetSender;
        }
    }
    public RoleActionReciever actionReciever
    {
        get
        {
            return m_NetReciver;
        }
    }
    public Collider getcharactercontorller
    {
        get
        {
            return m_CharacterCollider;
        }
    }
    /*---------------------end---------权限-------------------------------------*/
    public int typeId
    {
        get
        {
            return m_TypeId;
        }
    }
    /*********************begin****************高亮**********************/
    protected virtual Shader getBeAttackShader()
    {
		// Looked up once with Shader.Find and shared by all characters.
		if( s_BeattackShader == null )
		{
			s_BeattackShader = Shader.Find( "Custom/attack" );
		}
        return s_BeattackShader;
    }
    protected virtual Shader getDiffuseShader()
    {
		if( s_DiffuseShader == null )
		{
			// The diffuse shader comes from GTShaderManager rather than Shader.Find.
			s_DiffuseShader = GTShaderManager.GetInstance().Find( "Diffuse");
		}
        return s_DiffuseShader;
    }
    /// <summary>
    /// Switches the main material to the be-attack shader and starts the timer Update uses to
    /// switch back. A highlight already running is not restarted, so repeated hits within 0.25
    /// seconds do not extend it.
    /// </summary>
    protected virtual void showHightLight()
    {
        if (m_BodyObj == null)
        {
            return;
        }
        if (m_HighLightTime != -1)
        { 
            return;
        }

        if (m_Render == null)
        {
            return;
        }

        Shader curShader = getBeAttackShader();
        m_MainMaterial.shader = curShader;
        m_HighLightTime = 0;
    }

    /*********************end****************高亮**********************/
    public  bool hasBuff(int buffId)
    {
        // False before setupRole has created the buff collection.
        if (m_Buffs == null)
        { 
            return false;
        }
        return m_Buffs.hasBuff(buffId);
    }

    /// <summary>
    /// Based only on m_SkillData, not on the skill manager.
    /// </summary>
    public bool hasSkill(int skillId)
    {
        if (m_SkillData.ContainsKey(skillId))
        {
            return true;
        }
        return false;
    }

    public int getSkillLv(int skillId)
    {
        
        notifyskillinfo skill = null;
        // Example: base level 3, global bonus -1 and per-skill bonus -5 give -3, which is raised
        // to 1.
        if (!m_SkillData.TryGetValue(skillId, out skill))
        {
            return 1;
        }
        int ans = skill.level;

        // The level is the base level plus the global bonus plus the per-skill bonus, never below
        // 1; unknown skills report level 1.
        ans += m_AllSkillAdiitive;

        int additive = 0;
        if (m_SkillLvAdditive.TryGetValue(skillId, out additive))
        { 
            ans += additive;
        }

        if (ans < 1)
        {
            ans = 1;
        }

        return ans;
    }

    /// <summary>
    /// Lazily caches the transform, so it can be read before Start.
    /// </summary>
    public Transform tran
    {
        get
        {
            if (m_Tran == null && gameObject != null)
            {
                m_Tran = gameObject.transform;
            }
            return m_Tran;
        }
    }
	//GM usage
	public Dictionary<int,notifyskillinfo> skillData
	{
		get
		{
			return m_SkillData;
		}
	}
    public virtual bool toPos(Vector3 pos, RoleMotionType motion)
    {
        return toPos(pos, motion, null);
    }

    /// <summary>
    /// The delegate is passed to the pathfinder; this needs setupRole to have created it.
    /// </summary>
    public bool toPos(Vector3 pos, RoleMotionType motion, AutoPathfinding.FindCompleteDelegate del)
    {
        return m_PathFinding.toPos(pos, motion, del);
    }
    public virtual bool stopFindPath()
    {
        return m_PathFinding.stopFindPath();
    }
    public bool isFinding
    {
        get
        {
            return m_PathFinding.isFinding;
        }
    }
    public bool hasBuffEff(int effId)
    {
        if (m_Buffs == null)
        {
            return false;
        }
        return m_Buffs.hasBuffEffect(effId);
    }
    /// <summary>
    /// attackInfo is passed by ref, so each handler sees and can change what the handlers before it
    /// wrote.
    /// </summary>
    public delegate void DamageAdditionalDel(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo);
    /// <summary>
    /// Attacker-side modifiers run by damageAdditional; the Track list collects entries to prune
    /// after iteration.
    /// </summary>
    private List<DamageAdditionalDel> m_DamageAddtional = new List<DamageAdditionalDel>();
    private List<DamageAdditionalDel> m_DamageAddtionalTrack = new List<DamageAdditionalDel>();
    public void damageAdditional(Character beAttack, ref FallenTitan.postAttack attackInfo)
    {
        if (m_DamageAddtional.Count != 0)
        {
            foreach (DamageAdditionalDel one in m_DamageAddtional)
            {
                // Delegates with a null target are skipped during iteration and removed
                // afterwards, since the list cannot change while it is being enumerated; static
                // methods have a null Target and are pruned the same way.
                if (one == null || one.Target == null)
                {
                    m_DamageAddtionalTrack.Add(one);
                    continue;
                }
                one.Invoke( this, beAttack, ref attackInfo);
            }
        }
        if (m_DamageAddtionalTrack.Count != 0)
        {
            foreach (DamageAdditionalDel one in m_DamageAddtionalTrack)
            {
                m_DamageAddtional.Remove(one);
            }
            m_DamageAddtionalTrack.Clear();
        }
    }
    /// <summary>
    /// Duplicates are ignored, and the result is true either way.
    /// </summary>
    public bool addDamageAdditionalFunc(DamageAdditionalDel del)
    {
        if (m_DamageAddtional.Contains(del))
        {
            return true;
        }
        m_DamageAddtional.Add(del);
        return true;
    }
    /// <summary>
    /// False when the delegate was not registered.
    /// </summary>
    public bool removeDamageAdditionalFunc(DamageAdditionalDel del)
    {
        if (!m_DamageAddtional.Contains(del))
        {
            return false;
        }
        m_DamageAddtional.Remove(del);
        return true;
    }

    /// <summary>
    /// Defender-side modifiers, run by defenseAdditional with the same pruning as the attacker
    /// side.
    /// </summary>
    private List<DamageAdditionalDel> m_DefenseAddtional = new List<DamageAdditionalDel>();
    private List<DamageAdditionalDel> m_DefenseAddtionalTrack = new List<DamageAdditionalDel>();
    /// <summary>
    /// Runs this role's defense modifiers with the attacker first and this role as the target.
    /// </summary>
    public void defenseAdditional(Character attacker, ref FallenTitan.postAttack attackInfo)
    {
        if (m_DefenseAddtional.Count != 0)
        {
            foreach (DamageAdditionalDel one in m_DefenseAddtional)
            {
                if (one == null || one.Target == null)
                {
                    m_DefenseAddtionalTrack.Add(one);
                    continue;
                }
                one.Invoke(attacker, this, ref attackInfo);
            }
        }
        if (m_DefenseAddtionalTrack.Count != 0)
        {
            foreach (DamageAdditionalDel one in m_DefenseAddtionalTrack)
            {
                m_DefenseAddtional.Remove(one);
            }
            m_DefenseAddtionalTrack.Clear();
        }
    }
    public bool addDefenseAdditionalFunc(DamageAdditionalDel del)
    {
        if (m_DefenseAddtional.Contains(del))
        {
            return true;
        }
        m_DefenseAddtional.Add(del);
        return true;
    }
    public bool removeDefenseAdditionalFunc(DamageAdditionalDel del)
    {
        if (!m_DefenseAddtional.Contains(del))
        {
            return false;
        }
        m_DefenseAddtional.Remove(del);
        return true;
    }

    public bool addBuff(int buffId, float time, Character emitter = null)
    {
        // Immune buffs are refused before any other check. A successful add is reported to the
        // buff model, and to the server only in non-local battles.
        if (m_ImmuneBuff.Contains(buffId))
        {
            return false;
        }
        // Dead roles receive no buffs.
        if ( m_Buffs == null || hasBodyState(BodyState.BS_Die))
        { 
            return false;
        }

        bool suc = m_Buffs.addBuff( buffId, time, emitter );
        if ( suc )
        {
            // The record carries this role's server position, facing, current server time and the
            // requested duration, plus the emitter when one is given.
            PB.GM_Buff packData = new PB.GM_Buff();
			packData.buffId = buffId;
            packData.roleID = (uint)id;
			packData.roleType = (uint)type;
            packData.posX = serverPos.x;
            packData.posZ = serverPos.y;
            packData.vecX = dir.x;
            packData.vecZ = dir.z;
            packData.time = FTServerTimer.Instance().nowServer;
            packData.existTime = time;
            if (emitter != null)
            {
                packData.emitterRoleid = (uint)emitter.id;
                packData.emitterRoleType = (uint)emitter.type;
            }

            BaseModel tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
            if (tempModel != null)
            {
                PlayerBuffModel playerBuffModel = tempModel as PlayerBuffModel;
                playerBuffModel.notifyAddBuff(packData);
            }
             if (BattleBase.singleton() != null && !BattleBase.singleton().isLocalBattle())
             {
                 FTClientManager.GetManager().SendProtoBuf<PB.GM_Buff>(GameMessage.GM_SKILL_ADDBUFF_REQUEST, packData);
             }

            ClientEvent.singleton().sendEvent(EventId.AddBuff, new BuffEvent(this, buffId, time));
        }
        return suc;
    }
	public virtual void addCustomBuff(int id, float keepTime, CharacterAppendProp cap, Character emitter = null)
    {
        if (m_Buffs != null)
		{
			m_Buffs.AddCustomBuff( id, keepTime, cap, emitter );
        }
    }
    /// this function is invoked when getting buff packet from server, both for only add observer pack to our side or run as I am the controler side.
    public virtual bool addBuff(PBMessage.GM_Buff pack) 
    {
		if (m_ImmuneBuff.Contains( pack.buffId))
		{
			return false;
        }

		// The AddBuff event fires before the death and null checks, so listeners can see a buff
		// that is never actually applied.
		ClientEvent.singleton().sendEvent( EventId.AddBuff, new BuffEvent( this, pack.buffId, pack.time ) );

        // 在不能承受buff的情况下时，不添加
        if (m_Buffs == null || hasBodyState(BodyState.BS_Die))
        {
            return false;
        }

        CharacterKey key = new CharacterKey((int)pack.emitterRoleid, (int)pack.emitterRoleType);
        // The emitter may be unknown locally, in which case the buff is added with a null emitter.
        Character emitter = FTCharacterManager.GetManager().getCharacter(key);
        Helper.Log("add buff from server 1" + pack.buffId);
        bool ans = m_Buffs.addBuff(pack.buffId, pack.existTime, emitter);
        if (ans)
        {
            BaseModel tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
            if (tempModel != null)
            {
                PlayerBuffModel playerBuffModel = tempModel as PlayerBuffModel;
                playerBuffModel.notifyAddBuff(pack);
            }
        }
        return ans;
    }
	/// <summary>
	/// RemoveBuff fires before the buff collection is checked, so it is raised even when nothing is
	/// removed.
	/// </summary>
	public bool removeBuff( PBMessage.GM_Buff pack )
	{
		ClientEvent.singleton().sendEvent( EventId.RemoveBuff, new BuffEvent( this, pack.buffId, 0 ) );

		if( m_Buffs == null )
		{
			return false;
		}
        
		bool ans = m_Buffs.removeBuff( pack.buffId );
		if( ans )
		{
			BaseModel tempModel = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_PlayerBuff );
			if( tempModel != null )
			{
				PlayerBuffModel playerBuffModel = tempModel as PlayerBuffModel;
				playerBuffModel.notifyRemoveBuff( pack );
			}
		}
		return ans;
	}

    //立即移除buff
    public void immediateRemoveBuff(int buffId)
    {
        // Tells the buff model and the server that the buff ended without touching m_Buffs;
        // existTime is 0.
        PB.GM_Buff packData = new PB.GM_Buff();
        packData.buffId = buffId;
        packData.roleID = (uint)id;
        packData.roleType = (uint)type;
        packData.posX = serverPos.x;
        packData.posZ = serverPos.y;
        packData.vecX = dir.x;
        packData.vecZ = dir.z;
        packData.time = FTServerTimer.Instance().nowServer;
        packData.existTime = 0;

        BaseModel tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
        if (tempModel != null)
        {
            PlayerBuffModel playerBuffModel = tempModel as PlayerBuffModel;
            playerBuffModel.notifyRemoveBuff(packData);
        }
        if (BattleBase.singleton() != null && !BattleBase.singleton().isLocalBattle())
        {
            FTClientManager.GetManager().SendProtoBuf<PB.GM_Buff>(GameMessage.GM_SKILL_REMOVEBUFF_REQUEST, packData);
        }
     
        ClientEvent.singleton().sendEvent(EventId.RemoveBuff, new BuffEvent(this, buffId, 0));
    }
    //--------------------------------
    public bool removeBuff(int buffId)
    {
        // Nothing is reported unless the buff collection actually removed the buff.
        bool suc = false;
        if (m_Buffs != null)
        {
            suc =m_Buffs.removeBuff(buffId);
        }
        if (suc)
        {
            PB.GM_Buff packData = new PB.GM_Buff();
            packData.buffId = buffId;
            packData.roleID = (uint)id;
            packData.roleType = (uint)type;
            packData.posX = serverPos.x;
            packData.posZ = serverPos.y;
            packData.vecX = dir.x;
            packData.vecZ = dir.z;
            packData.time = FTServerTimer.Instance().nowServer;
            packData.existTime = 0;

            BaseModel tempModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PlayerBuff);
            if (tempModel != null)
            {
                PlayerBuffModel playerBuffModel = tempModel as PlayerBuffModel;
                playerBuffModel.notifyRemoveBuff(packData);
            }
            if (BattleBase.singleton() != null && !BattleBase.singleton().isLocalBattle())
            {
                FTClientManager.GetManager().SendProtoBuf<PB.GM_Buff>(GameMessage.GM_SKILL_REMOVEBUFF_REQUEST, packData);
            }
            
            ClientEvent.singleton().sendEvent(EventId.RemoveBuff, new BuffEvent(this, buffId, 0));
        }
        return suc;
    }
    public delegate void BlockEndDelegate();

    /// <summary>
    /// One entry per callback; a second registration with the same callback returns false. blockVal
    /// is a positive amount added to negative damage in beAttack, so 200 absorbs up to 200 HP of
    /// damage.
    /// </summary>
    public bool addDamageBlocker(int blockVal, BlockEndDelegate endDel)
    {
        if (m_Blockers.ContainsKey(endDel))
        {
            return false;
        }
        m_Blockers.Add(endDel, blockVal);
        return true;
    }
    /// <summary>
    /// Removes without invoking the callback.
    /// </summary>
    public bool removeDamageBlocker(BlockEndDelegate endDel)
    {
        if (!m_Blockers.ContainsKey(endDel))
        {
            return false;
        }
        m_Blockers.Remove(endDel);
        return true;
    }

    /// <summary>
    /// Each modifier edits the shared CdAdditionOutput in place.
    /// </summary>
    public delegate void SkillCdAdditionDel(CdAdditionOutput data);
    public bool addCdAdditionalFunc(SkillCdAdditionDel del)
    {
        if (m_CdAddition.Contains(del))
        {
            return true;
        }
        m_CdAddition.Add(del);
        return true;
    }
    public bool removeCdAdditionalFunc(SkillCdAdditionDel del)
    {
        if (!m_CdAddition.Contains(del))
        {
            return false;
        }
        m_CdAddition.Remove(del);
        return true;
    }

    /// <summary>
    /// Holds one skill's base cooldown and the fields that CD modifiers can change before finalCd
    /// is read.
    /// </summary>
    public class CdAdditionOutput
    {
        public int skillId = 0;
        public CdAdditionOutput(int si, float cd)
        {
            skillId = si;
            baseCd = cd;
        }
        public float baseCd = 0;
        public bool isFresh = false;
        public float fix = 0;
        public float percent = 0;

        public float finalCd
        {
            get
            {
                float ans = 0;
                if (!isFresh)
                {
                    // percent is in whole percent: base 10s with percent -20 and fix 1 gives 9s.
                    // Negative results clamp to 0, and isFresh forces a cooldown of 0.
                    ans = baseCd * (1 + (percent / 100)) + fix;
                    if (ans < 0)
                    {
                        ans = 0;
                    }
                }
                return ans;
            }
        }
    }
    /// <summary>
    /// Reads the skill's cdtime from the local type_skill table; a missing row or a conversion
    /// error returns 0. Example: cdtime 8000 gives 8 seconds before modifiers.
    /// </summary>
    public float getSkillCdById(int skill_id)
    {
        localItem aItem = null;
        string temp  = "SELECT cdtime FROM type_skill where id = "+skill_id;
        Helper.readLocalTableToInt(temp, ref aItem ,string.Empty);
        if (aItem!= null && aItem.read())
        {
            int thecode = aItem.getByColumnName("cdtime", 0);
            try
            {
                float acode = Convert.ToSingle(thecode);
                if (aItem!=null)
                    aItem.close();
                // cdtime is stored in milliseconds. Every registered CD modifier edits one shared
                // output before finalCd is read.
                float outer=acode / 1000;
                if (m_CdAddition.Count != 0)
                {
                    CdAdditionOutput output = new CdAdditionOutput(skill_id, outer);
                    foreach (SkillCdAdditionDel one in m_CdAddition)
                    {
                        one.Invoke(output);
                    }
                    outer = output.finalCd;
                }
                return outer;
            }
            catch (System.Exception ex)
            {
                Debug.LogException(ex);
                return (0.0f);
            }
        }
        return 0.0f;
    }

    /// <summary>
    /// Buff ids refused by both addBuff overloads.
    /// </summary>
    private List<int> m_ImmuneBuff = new List<int>();
    public void addImmuneBuff(int buffId)
    {
        if (!m_ImmuneBuff.Contains(buffId))
        {
            m_ImmuneBuff.Add(buffId);
        }
    }
    public void removeImmuneBuff(int buffId)
    {
        if (m_ImmuneBuff.Contains(buffId))
        {
            m_ImmuneBuff.Remove(buffId);
        }
    }

    /// <summary>
    /// Per-skill level bonuses added in getSkillLv.
    /// </summary>
    private Dictionary<int, int> m_SkillLvAdditive = new Dictionary<int, int>();
    /// <summary>
    /// Skill id 0 changes the bonus that applies to every skill.
    /// </summary>
    public void addSkillLvChange(int skillId, int change)
    {
        // Changes add up: +2 then -1 leaves a bonus of +1.
        if (skillId == 0)
        {
            m_AllSkillAdiitive += change;
        }
        else
        {
            if (m_SkillLvAdditive.ContainsKey(skillId))
            {
                m_SkillLvAdditive[skillId] = m_SkillLvAdditive[skillId] + change;
            }
            else
            {
                m_SkillLvAdditive.Add(skillId, change);
            }
        }
    }
    public bool hasDestroyed
    {
        get
        {
            // m_Tran is cleared in OnDestroy, so a null value marks a destroyed component; it also
            // reads true before Start runs, unless tran was read first.
            return m_Tran == null;
        }
    }

    /// <summary>
    /// Iterator methods cannot take out parameters or return a value, so createCharater writes the
    /// character into this holder.
    /// </summary>
    public class Holder {
        /// <summary>
        /// Null until the coroutine picks a type, and left null for an unknown type.
        /// </summary>
        public Character ch;
    }
}
