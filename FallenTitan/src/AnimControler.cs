/*
 * Builds one motion state machine per equipment group from a character's XML data, then routes
 * commands, motion switches, speeds and animation events to those machines. setupMotions first
 * parses the motionInfo element into per-clip MotionInfo records, adding frame offsets from
 * MotionMoveSaver components. It then creates a MotionMachine for each motionGroups child, and all
 * of them share those records. One machine is active at a time (m_Motions): changeEquip selects it
 * and resets it to its default state, and most queries and switches act on that machine alone,
 * while event registration and foreachMotion can cover every group. update() must be called to
 * tick the active machine.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Per-clip settings read from one child of the motionInfo element, keyed by clipName and handed to
/// every MotionMachine.
/// </summary>
public class MotionInfo
{
    public string name;
    public bool isAnimClip = true;
    /// <summary>
    /// Filled from animTime only when the entry is marked as not being an animation clip.
    /// </summary>
    public float viturlTime;
    public float crossTime = 0.1f;
    public string audio = string.Empty;
    public bool loop;
    public float endMoveTime;
    public float startMoveTime;
    /// <summary>
    /// Stays zero unless moveEndTime is non-zero; see parseMotionInfo.
    /// </summary>
    public Vector3 speed;
    public Vector3 acceleration;
    public bool turnAbel;
    public bool autoAimed;
    public float aimedTime;
    public bool hideWeapon;
    /// <summary>
    /// Time/speed pairs copied from MotionMoveSaver components whose motionName matches this clip.
    /// </summary>
    public List<RoleMotion.FrameOffsetInfo> animMoveInfo = new List<RoleMotion.FrameOffsetInfo>();
}
public class AnimControler {

    public AnimControler(Character charcter,XmlElement xmlData,EquipMotionType type)
    {
        // setupMotions must run before changeEquip, because changeEquip looks the group up in this
        // dictionary. If the group is missing, m_Motions stays null and every query below returns
        // its empty result.
        m_MotionMachines = new Dictionary<EquipMotionType, MotionMachine>();
        setupMotions(charcter,xmlData);
        changeEquip(type);
        // Stops any playing clip and rewinds every animation state to time zero, so no clip keeps
        // an earlier playback position.
        if(charcter.bodyObj.animation!=null)
        {
            charcter.bodyObj.animation.Stop();
            foreach(AnimationState state in charcter.bodyObj.animation)
            {
                state.time = 0;
            }
        }
    }

    /// <summary>
    /// Wraps one prebuilt machine as the only group and starts it in its default state.
    /// </summary>
    public AnimControler(EquipMotionType type,MotionMachine machine)
    {
        m_MotionMachines = new Dictionary<EquipMotionType, MotionMachine>();
        m_MotionMachines.Add(type,machine);
        m_Motions = machine;
        toIdle();
    }

    /// <summary>
    /// Asks the current motion which motion the command leads to, then switches the machine there.
    /// Returns RMT_None when no group is active, when the current state is not a RoleMotion, when
    /// the command maps to nothing, or when the machine refuses the switch. suc keeps whatever
    /// commandToNextMotion set, even when the switch is refused.
    /// </summary>
    public RoleMotionType onCommand(CharacterCommand command,out bool suc)
    {
        suc = false;
        if (m_Motions == null)
        {
            return RoleMotionType.RMT_None;
        }
        RoleMotion curMotion = null;
        if (m_Motions.getCurrentState() != null)
        {
            curMotion = m_Motions.getCurrentState() as RoleMotion;
        }
        if (curMotion == null)
        {
             return RoleMotionType.RMT_None;
        }
        RoleMotionType type = curMotion.commandToNextMotion(command,out suc);
        if (type == RoleMotionType.RMT_None)
            return RoleMotionType.RMT_None;
        bool res = m_Motions.gotoState((int)type);
        if (!res)
        {
            return RoleMotionType.RMT_None;
        }
        return type;
    }
    public void update()
    {
        if (m_Motions != null)
        {
             m_Motions.update();
        }
    }

    public RoleMotion getMotion(RoleMotionType type)
    {
        if(m_Motions==null)
        {
            return null;
        }
        return m_Motions.getState((int)type) as RoleMotion;
    }
    /// <summary>
    /// Returns false, without building any machine, when no motionInfo child exists. Only the first
    /// motionInfo child and the first motionGroups child are read.
    /// </summary>
    private bool setupMotions(Character charcter, XmlElement xmlData)
    {
        bool foundMotionInfo = false;
        Dictionary<string,MotionInfo> info = null;
		MotionMoveSaver[] moveInfoSaver = null;
		// Without a body object the saver array stays null.
		if (charcter.bodyObj!=null)
		{
			 moveInfoSaver = charcter.bodyObj.GetComponents<MotionMoveSaver>();
		}
		foreach(XmlNode node in xmlData.ChildNodes)
        {
            if (node.Name == "motionInfo")
            {
                foundMotionInfo = true;
                XmlElement motionInfoData = node as XmlElement;
                parseMotionInfo(motionInfoData,moveInfoSaver,out info);
                break;
            }
        }

        if(!foundMotionInfo)
        {
            return false;
        }

        foreach (XmlNode node in xmlData.ChildNodes)
        {
            if (node.Name == "motionGroups")
            {
                XmlElement motionGroupsData = node as XmlElement;
                foreach (XmlNode subnode in motionGroupsData.ChildNodes)
                {
                    XmlElement motionsData = subnode as XmlElement;
                    // Enum.Parse throws on a groupType that is not an EquipMotionType name.
                    EquipMotionType equipType = (EquipMotionType)System.Enum.Parse(typeof(EquipMotionType), motionsData.GetAttribute("groupType"));
                    // When a group type repeats, the first definition wins.
                    if (m_MotionMachines.ContainsKey(equipType))
                    {
                        continue;
                    }
                    MotionMachine machine = new MotionMachine(charcter, motionsData, info, equipType);
                    m_MotionMachines.Add(equipType, machine);
                }
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// With MGT_All the event goes to every group that has the motion, groups without it are
    /// skipped, and the result is always true. For a single group, false means the group or the
    /// motion is missing; otherwise registerEvent decides the result.
    /// </summary>
    public bool addAnimEvent(RoleMotionType motionType,float time,MotionEventDelegate func,EquipMotionType type)
    {
        MotionMachine machine = null;
        if (type == EquipMotionType.MGT_All)
        {
            foreach (var data in m_MotionMachines.Values)
            {
                RoleMotion motion = data.getState((int)motionType) as RoleMotion;
                if (motion != null)
                    motion.registerEvent(time, func);
            }
            return true;
        }
        bool res = m_MotionMachines.TryGetValue(type,out machine);
        if (!res)
        {
            return false;
        }
        RoleMotion target = machine.getState((int)motionType) as RoleMotion;
        if (target == null)
        {
            Helper.LogError("MotionMachine::addAnimEvent motion not exist,func name:"+func.ToString());
            return false;
        }
        return target.registerEvent(time,func);
    }

    /// <summary>
    /// Registers on all groups.
    /// </summary>
    public bool addAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func)
    {
        return addAnimEvent(motionType,time,func,EquipMotionType.MGT_All);
    }
	

    /// <summary>
    /// Mirrors addAnimEvent: MGT_All unregisters from every group that has the motion and returns
    /// true.
    /// </summary>
    public bool removeAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func,EquipMotionType type)
    {
        MotionMachine machine = null;
        if(type == EquipMotionType.MGT_All)
        {
            foreach(var data in m_MotionMachines.Values)
            {
                RoleMotion motion = data.getState((int)motionType) as RoleMotion;
                if (motion != null)
                    motion.unregisterEvent(time, func);
            }
            return true;
        }
        bool res = m_MotionMachines.TryGetValue(type, out machine);
        if (!res)
        {
            return false;
        }
        RoleMotion target = machine.getState((int)motionType) as RoleMotion;
        if (target == null)
        {
            Helper.LogError("MotionMachine::removeAnimEvent motion not exist,func name:" + func.ToString());
            return false;
        }
        return target.unregisterEvent(time, func);
    }

    public bool removeAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func)
    {
        return removeAnimEvent(motionType,time,func,EquipMotionType.MGT_All);
    }
	

    /// <summary>
    /// The machine's integer state id is the RoleMotionType value, the same mapping that gotoState
    /// and getState use.
    /// </summary>
    public RoleMotionType currentMotionType()
    {
        if (m_Motions == null)
        {
            return RoleMotionType.RMT_None;
        }
        return (RoleMotionType)m_Motions.getCurrentStateType();
    }

    public RoleMotion currentMotion()
    {
        if(m_Motions ==null)
        {
            return null;
        }
        return m_Motions.getCurrentState() as RoleMotion;
    }

    /// <summary>
    /// Builds one MotionInfo per child element, keyed by clipName; a repeated name is logged and
    /// the first entry is kept. isLoop, moveEndTime and moveStartTime are converted without a
    /// presence check, so every child is expected to carry them; the other attributes are read only
    /// when present.
    /// </summary>
    private void parseMotionInfo(XmlElement xml,MotionMoveSaver[] moveInfo, out Dictionary<string,MotionInfo>outData)
    {
        outData = new Dictionary<string, MotionInfo>();
        foreach (XmlNode node in xml.ChildNodes)
        {
            XmlElement data = node as XmlElement;
            MotionInfo info = new MotionInfo();
            info.name = data.GetAttribute("clipName");
            if (outData.ContainsKey(info.name))
            {
                Helper.LogError("motion info set error!there are same motion name!name="+info.name);
                continue;
            }
            string loopStr = data.GetAttribute("isLoop");
            info.loop = System.Convert.ToBoolean(loopStr);
            if(data.HasAttribute("turnAbel"))
            {
                info.turnAbel = System.Convert.ToBoolean(data.GetAttribute("turnAbel"));
            }
            info.endMoveTime = System.Convert.ToSingle(data.GetAttribute("moveEndTime"));
            info.startMoveTime = System.Convert.ToSingle(data.GetAttribute("moveStartTime"));
            info.speed.Set(0, 0, 0);
            info.acceleration = Vector3.zero;
            if (data.HasAttribute("autoAimed"))
            {
                info.autoAimed = System.Convert.ToBoolean(data.GetAttribute("autoAimed"));
            }
            if (data.HasAttribute("aimedTime"))
            {
                info.aimedTime = System.Convert.ToSingle(data.GetAttribute("aimedTime"));
            }
            // Movement values are read only for motions with a non-zero moveEndTime. A speed
            // attribute wins over moveX/moveZ; for example, moveX="2" and moveZ="3" without speed
            // give a speed of (2, 0, 3).
            if(info.endMoveTime!=0)
            {
                if(!data.HasAttribute("speed"))
                {
                    if (data.HasAttribute("moveX"))
                    {
                        float x = System.Convert.ToSingle(data.GetAttribute("moveX"));
                        info.speed.x = x;
                    }
                    if (data.HasAttribute("moveZ"))
                    {
                        float z = System.Convert.ToSingle(data.GetAttribute("moveZ"));
                        info.speed.z = z;
                    }
                }
                else
                {
                    info.speed = Helper.stringToVector3(data.GetAttribute("speed"));
                }
                if (data.HasAttribute("acceleration"))
                {
                    info.acceleration = Helper.stringToVector3(data.GetAttribute("acceleration"));
                }
            }
            if (data.HasAttribute("audio"))
            {
                info.audio = data.GetAttribute("audio");
            }
            if (data.HasAttribute("isAnimClip"))
            {
                info.isAnimClip = System.Convert.ToBoolean(data.GetAttribute("isAnimClip"));
            }
            // animTime only counts when isAnimClip was set to false.
            if (!info.isAnimClip && data.HasAttribute("animTime"))
            {
                info.viturlTime = System.Convert.ToSingle(data.GetAttribute("animTime"));
            }
            if (data.HasAttribute("crossTime"))
            {
                info.crossTime = System.Convert.ToSingle(data.GetAttribute("crossTime"));
            }
            if(data.HasAttribute("hideWeapon"))
            {
                info.hideWeapon = System.Convert.ToBoolean(data.GetAttribute("hideWeapon"));
            }
			// Pairs times[i] with speeds[i] up to the length of the shorter list, so 3 times and 2
			// speeds give 2 entries. Several savers with the same name all append.
			foreach(MotionMoveSaver saver in moveInfo)
			{
				if(saver.motionName != info.name)
				{
					continue;
				}
				for(int i =0;i!=saver.times.Count && i!=saver.speeds.Count;i++)
				{
					info.animMoveInfo.Add(new RoleMotion.FrameOffsetInfo(saver.times[i],saver.speeds[i]));
				}
			}
            outData.Add(info.name,info);
        }
    }

    /// <summary>
    /// On failure the current group stays active and is not reset; on success the new group is sent
    /// to its default state.
    /// </summary>
    public bool changeEquip(EquipMotionType type)
    {
        MotionMachine machine = null;
        bool res = m_MotionMachines.TryGetValue(type,out machine);
        if(!res)
        {
            return false;
        }
        m_Motions = machine;
        toIdle();
        return true;
    }
    /// <summary>
    /// Checks the active group only; returns false when there is no group or no such motion.
    /// </summary>
    public bool isMotionMoveAlways(RoleMotionType type)
    {
        if(m_Motions==null)
        {
            return false;
        }
        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if(motion == null)
        {
            return false;
        }
        return motion.isMoveAlways();
    }

    /// <summary>
    /// Returns a zero vector when the active group lacks the motion.
    /// </summary>
    public Vector3 motionSpeed(RoleMotionType type)
    {
        if(m_Motions == null)
        {
            return Vector3.zero;
        }
        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if(motion == null)
        {
            return Vector3.zero;
        }
        return motion.moveSpeed();
    }

    /// <summary>
    /// Like motionSpeed, this setter and setMotionTempSpeed change the motion in the active group
    /// only and return false when it is absent.
    /// </summary>
    public bool setMotionSpeed(RoleMotionType type, float speed)
    {
        if(m_Motions == null)
        {
            return false;
        }
        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if(motion == null)
        {
            return false;
        }
        motion.setSpeed(speed);
        return true;
    }
    public bool setMotionTempSpeed(RoleMotionType type, Vector3 initSpeed, Vector3 acceleration)
    {
        if (m_Motions == null)
        {
            return false;
        }
        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if (motion == null)
        {
            return false;
        }
        motion.setTempSpeed(initSpeed, acceleration);
        return true;
    }
    /// <summary>
    /// Sends the active machine to its default state, which the code treats as idle.
    /// </summary>
    public bool toIdle()
    {
        if(m_Motions == null)
        {
            return false;
        }
        return m_Motions.gotoDefualt();
    }

    public bool gotoMotion(RoleMotionType motion)
    {
        if(m_Motions == null)
        {
            Helper.Log("false1");
            return false;
        }
        return m_Motions.gotoState((int)motion);
    }

    /// <summary>
    /// MGT_All is also the answer when no group is active.
    /// </summary>
    public EquipMotionType currentMotionGroup
    {
        get
        {
            if (m_Motions == null)
            {
                return EquipMotionType.MGT_All;
            }
            return m_Motions.groupType;
        }
    }

    /// <summary>
    /// Visits the motions of every group, not only the active one.
    /// </summary>
    public void foreachMotion(MotionDelegate del)
    {
        foreach(MotionMachine machine in m_MotionMachines.Values)
        {
            machine.foreachMotion(del);
        }
    }

    /// <summary>
    /// One machine per equipment group, filled by setupMotions or by the second constructor.
    /// </summary>
    private Dictionary<EquipMotionType, MotionMachine> m_MotionMachines;
    /// <summary>
    /// The active machine; null until changeEquip finds its group.
    /// </summary>
    private MotionMachine m_Motions;
}
