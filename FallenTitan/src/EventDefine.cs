/********************************************************************
	purpose:	一些事件绑定函数定义
*********************************************************************/
using System.Collections.Generic;
using UnityEngine;

/********************************************************************
 * @类名： SceneEvent
 * @描述： 事件数据
*******************************************************************/
public class SceneEvent:EventBase
{
    /// <summary>
    /// The parameterless EventBase constructor runs implicitly, so ch is the local player when the
    /// event is built.
    /// </summary>
    public SceneEvent(FTSceneMain s)
    {
        this.scene = s;
    }
    public FTSceneMain scene;
}

/// <summary>
/// Base of every event payload; ch is the character that ClientEvent.sendEvent checks against each
/// handler's character filter.
/// </summary>
public class EventBase
{
    /// <summary>
    /// A null c makes an event with no character, which ClientEvent passes only to handlers
    /// registered without a character filter.
    /// </summary>
    public EventBase(Character c)
    {
        this.ch = c;
    }
    /// <summary>
    /// Any subclass constructor that names no base constructor runs this one, so its ch is whatever
    /// the local player is at the moment the event is built.
    /// </summary>
    public EventBase()
    {
        ch = FallenTitan.FTPlayerLocal.Instance();
    }
    public Character ch;
}
/********************************************************************
 * @类名： BoolEvent
 * @描述： 事件数据
 * @时间： 2013年5月3日 17:07:30
*******************************************************************/
class BoolEvent : EventBase
{
    /// <summary>
    /// The implicit base constructor has already set ch to the local player, and c then replaces
    /// it.
    /// </summary>
    public BoolEvent(Character c, bool boolP)
    {
        ch = c;
        this.b = boolP;
    }
    /// <summary>
    /// ch keeps the local player set by the base constructor.
    /// </summary>
    public BoolEvent(bool boolP)
    {
        this.b = boolP;
    }
    public bool b;
}

class CharacterExpType : EventBase
{
    public CharacterExpType(int typeId)
    {
        this.m_typeId = typeId;
    }
    public int m_typeId;
}

/// <summary>
/// The sender's dictionary itself is stored, not a copy, so handlers see any later changes the
/// sender makes to it.
/// </summary>
class AllSkillID : EventBase
{
    public AllSkillID(Dictionary<int, notifyskillinfo> AllSkillID)
    {
        this.m_AllSkillID = AllSkillID;
    }
    public Dictionary<int, notifyskillinfo> m_AllSkillID;
}
/********************************************************************
 * @类名： CharacterIntEvent
 * @描述： 事件数据
 * @时间： 2013年5月17日 15:57:13
*******************************************************************/
class CharacterIntEvent : EventBase
{
    /// <summary>
    /// As in BoolEvent, ch is first the local player and is then replaced by c.
    /// </summary>
    public CharacterIntEvent(Character c, int intP)
    {
        ch = c;
        this.i = intP;
    }
    public int i;
}

class DamageEvent : EventBase
{
    /// <summary>
    /// base(c) makes c the character handlers filter on; oc is kept as otherCh and has no part in
    /// filtering.
    /// </summary>
    public DamageEvent(Character c, Character oc, int da, FallenTitan.postAttack atIn):base(c)
    {
        this.otherCh = oc;
        this.attackInfo = atIn;
        this.damage = da;
    }
    public Character otherCh;
    public FallenTitan.postAttack attackInfo;
    public int damage;
}

class BuffEvent : EventBase
{
    /// <summary>
    /// base(c) makes c the character that filtered handlers match against.
    /// </summary>
    public BuffEvent(Character c, int id, float t): base(c)
    {
        this.buffId = id;
        this.time = t;
    }
    public int buffId;
    public float time;
}

class DropItemEvent : EventBase
{
    /// <summary>
    /// base(null) leaves ch null, so handlers registered with a character filter never receive this
    /// event.
    /// </summary>
    public DropItemEvent(FTDropItem di):base( null)
    {
        dropItem = di;
    }
    public FTDropItem dropItem;
}

class RunesEvent : EventBase
{
    /// <summary>
    /// base(null): no character, so only unfiltered handlers receive it.
    /// </summary>
    public RunesEvent(Runes ru) : base(null)
    {
        dropItem = ru;
    }
    public Runes dropItem;
}


/********************************************************************
 * @类名： EntranceEvent
 * @描述： 事件数据
 * @时间： 2013年8月14日 17:18:11  
*******************************************************************/
class EntranceEvent : EventBase
{
    /// <summary>
    /// base(null): no character, so only unfiltered handlers receive it.
    /// </summary>
    public EntranceEvent(JumpPoint dc)
        : base(null)
    {
        point = dc;
    }
    public JumpPoint point;
}
/********************************************************************
 * @类名： FirstBattleCreateRole
 * @描述： 事件数据
 * @时间： 2013年8月14日 16:50:12
*******************************************************************/
class FirstBattleCreateRole:EventBase
{
    /// <summary>
    /// The implicit base constructor makes ch the local player.
    /// </summary>
    public FirstBattleCreateRole(PBMessage.GM_BattleRoleInfo role)
    {
        this.m_role = role;
    }
    public PBMessage.GM_BattleRoleInfo m_role;
}
/********************************************************************
 * @类名： EntranceEffectEvent
 * @描述： 入口特效播放
 * @时间： 2013年10月14日 16:50:12
*******************************************************************/
class EntranceEffectEvent : EventBase
{
    /// <summary>
    /// Fields that a constructor does not take stay null, so only the five-argument form sets
    /// EffectName and EffectPath, and this form leaves eveData null.
    /// </summary>
    public EntranceEffectEvent(Transform p ,Vector3 ps)
    {
        parent = p;
        pos = ps;
    }
    public EntranceEffectEvent(EventBase Data,Transform p, Vector3 ps)
    {
        eveData = Data;
        parent = p;
        pos = ps;
    }
    public EntranceEffectEvent(EventBase Data, Transform p, Vector3 ps,string EN,string EP)
    {
        eveData = Data;
        parent = p;
        pos = ps;
        EffectName = EN;
        EffectPath = EP;
    }
    /// <summary>
    /// A wrapped event carried with the effect; this event's own ch is the local player, not
    /// eveData's ch.
    /// </summary>
    public EventBase eveData;
    public Transform parent;
    public Vector3 pos;
    public string EffectName;
    public string EffectPath;
}
/********************************************************************
 * @类名： PrefabNpcCreate
 * @描述： create prefb npc aitem is finished
 * @时间： 2013年11月18日 17:34:12
*******************************************************************/
class PrefabNpcCreate : EventBase
{
    /// <summary>
    /// Values are fixed at construction and exposed only through read-only properties.
    /// </summary>
    public PrefabNpcCreate(UnityEngine.GameObject obj, int NPCID, string NPCAudio)
    {
        this.m_Obj = obj;
        this.m_NPCID = NPCID;
        this.m_NpcAudio = NPCAudio;
    }

    private UnityEngine.GameObject m_Obj;
    private int m_NPCID;
    private string m_NpcAudio;
    public string Audio { get { return m_NpcAudio; } }
    public UnityEngine.GameObject Obj { get { return m_Obj; } }
    public int NPCID { get { return m_NPCID; } }
}

public class PrefabOrganCreate : EventBase
{
    public PrefabOrganCreate(UnityEngine.GameObject o, FTObstaleRole d)
    {
        this.obj = o;
        this.data = d;
        
    }
    public FTObstaleRole data;
    public UnityEngine.GameObject obj;
}
/********************************************************************
 * @类名： EventEnterScene
 * @描述： enter into scene prefab obj
 * @时间： 2013年11月19日 17:11:12
*******************************************************************/
class EventEnterScene : EventBase
{
    public EventEnterScene(string name, UnityEngine.GameObject obj)
    {
        this.m_scene_name = name;
        this.m_parent = obj;
    }

    public string m_scene_name;
    public UnityEngine.GameObject m_parent;
}
/********************************************************************
 * @类名： EventTaskFinished
 * @描述： 进入体验场景，用于判断执行任务前相关连接步骤是否已完成
 * @时间： 2014年1月13日 17:11:12
*******************************************************************/
class EventTaskFinished : EventBase
{
    public EventTaskFinished(PBMessage.GMTask task)
    {
        this.m_task = task;
    }
    public PBMessage.GMTask m_task;
}
/********************************************************************
 * @类名： StatueCreate
 * @描述： 玩家全身雕像模型创建生成成功事件
 * @时间： 2014年1月4日 16:51:12
*******************************************************************/
class StatueCreate : EventBase
{
    /// <summary>
    /// With null data the ids stay 0 and the fashion list stays null until FashionList fills it.
    /// </summary>
    public StatueCreate(PBMessage.GM_LadderStatue data)
    {
        if (data!=null)
        {
            m_weaponID = data.m_weapon;
            m_professionID = data.m_profession;
            // Order is m_head, m_topbody, m_downbody, m_weapon, so the weapon id is held both here
            // and in WeaponID.
            m_fashions = new List<int>() { data.m_head, data.m_topbody, data.m_downbody, data.m_weapon };
        }
    }
    private int m_weaponID;
    private int m_professionID;
    private List<int> m_fashions;

    public int WeaponID
    {
        get { return m_weaponID; }
    }

    public int ProfessionID
    {
        get { return m_professionID; }
    }

    /// <summary>
    /// Always returns four entries: the data's values or, when no data was given, four zeros
    /// created on first access. The same list instance is returned each time.
    /// </summary>
    public List<int> FashionList
    {
        get { 
            if (m_fashions == null)
            {
                m_fashions = new List<int>() { 0, 0, 0, 0 }; 
            }
            return m_fashions; 
        }
    }
}
/********************************************************************
 * @类名： EventCameraCreate
 * @描述： 相机创建完毕
 * @时间： 2014年3月10日 16:51:12
*******************************************************************/
class EventCameraCreate : EventBase
{
    public EventCameraCreate(FTGameRoom.Attribute.CameraType camera_type)
    {
        m_camera_type = camera_type;
    }
    public FTGameRoom.Attribute.CameraType m_camera_type;
}
/********************************************************************
 * @类名： EventTriggerCamera
 * @描述： 触发器采集完成
 * @时间： 2014年3月10日 16:51:12
*******************************************************************/
class EventTriggerCamera : EventBase
{
    /// <summary>
    /// This form uses TypeNormal, the same value the field initializer sets before either
    /// constructor body runs.
    /// </summary>
    public EventTriggerCamera(FTTRigger trigger,int step)
    {
        m_trigger = trigger;
        m_step = step;
		m_camera_type = TypeCameraControl.TypeNormal;
    }
	public EventTriggerCamera(FTTRigger trigger, int step, TypeCameraControl camera_type)
    {
        m_trigger = trigger;
        m_step = step;
		m_camera_type = camera_type;
    }
    public FTTRigger m_trigger;
    public int m_step;
	public TypeCameraControl m_camera_type = TypeCameraControl.TypeNormal;
};
/****************************
	* @类名： EventTriggerMonsterCreate
	* @描述： 触发器采集完成刷怪
	* @时间： 2014年3月10日 16:51:12
	*****************************/
class EventTriggerMonsterCreate : EventBase
{
	/// <summary>
	/// The monster is passed as ch, so a handler filtered on characters receives this event only if
	/// it registered for this monster.
	/// </summary>
	public EventTriggerMonsterCreate(FallenTitan.Monster monster) : base(monster)
	{
		m_monster = monster;
	}
	public FallenTitan.Monster m_monster;
};
/****************************
	* @类名： EventTriggerNoObstacleMonsterCreate
	* @描述： 触发器采集完成刷没有障碍物的怪物
	* @时间： 2014年3月10日 16:51:12
	*****************************/
class EventTriggerNoObstacleMonsterCreate : EventBase
{
	/// <summary>
	/// Unlike EventTriggerMonsterCreate, ch here is the local player, not the monster.
	/// </summary>
	public EventTriggerNoObstacleMonsterCreate(FallenTitan.NoObstacleMonster monster)
	{
		this.m_monster = monster;
    }
	public FallenTitan.NoObstacleMonster m_monster;

};
/********************************************************************
 * @类名： SetChange
 * @描述： 操作设置界面
 * @时间： 2017年3月18日 17:12:29
*******************************************************************/
class SetChange : EventBase
{
    /// <summary>
    /// The constructor always replaces val's initial true with v.
    /// </summary>
    public SetChange(SystemSetType st, bool v)
    {
        this.setType = st;
        this.val = v;

    }
    public SystemSetType setType;
    public bool val = true;
};
/********************************************************************
 * @类名： SetShowRedPoint
 * @描述： 设置是否显示红点图标
 * @时间： 2017年3月21日 16:56:29
*******************************************************************/
class SetShowRedPoint : EventBase
{
    public SetShowRedPoint(bool b, int i)
    {
        this.m_isShow = b;
        this.m_needStar = i;

    }
    public bool m_isShow;
    public int m_needStar;
}

/// <summary>
/// None of these constructors takes a character, so each event's ch is the local player.
/// </summary>
class NewPlayLimitView : EventBase
{
    public NewPlayLimitView(float range, float intervalTime, float lastTime)
    {
        this.m_range = range;
        this.m_intervalTime = intervalTime;
        this.m_lastTime = lastTime;
    }
    public float m_range;
    public float m_intervalTime;
    public float m_lastTime;
};

class NewPlayGhost : EventBase
{
    public NewPlayGhost(float intervalTime, float lastTime)
    {
        m_intervalTime = intervalTime;
        m_lastTime = lastTime;
    }
    public float m_intervalTime;
    public float m_lastTime;
};

class NewPlayLimitSkill : EventBase
{
    public NewPlayLimitSkill(string skillId)
    
    {
        this.m_skillId = skillId;
    }
    public string m_skillId;
};



/********************************************************************
 * @类名： StuffEvent
 * @描述： 事件数据
 * @时间： 2017年3月6日 17:07:30
*******************************************************************/
class StuffEvent : EventBase
{
    /// <summary>
    /// base(null) gives no character, as with DropItemEvent and RunesEvent, so only unfiltered
    /// handlers receive it.
    /// </summary>
    public StuffEvent(Stuff sf) : base(null)
    {
        dropItem = sf;
    }
    public Stuff dropItem;
}
