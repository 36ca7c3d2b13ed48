using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// One motion of a character: plays its clip, moves the character while the motion moves, calls
/// the events registered at its times, answers commands with the motion they lead to, and passes
/// on to its next motion when a clip that does not loop ends.
///
/// Element: &lt;motion type="RMT_Attack1" clip="attack1" next="RMT_Idle" moveType="MT_None"&gt;
/// with &lt;command type="CC_Attack" motion="RMT_Attack2" time="0.3"/&gt; children; a command is
/// taken once the motion has run for its time.
/// </summary>
public class RoleMotion : State
{
    public enum MoveType
    {
        MT_None,
        MT_MoveAlways,
        MT_MoveByCommand,
    }

    public class FrameOffsetInfo
    {
        public float time;
        public Vector3 speed;

        public FrameOffsetInfo(float time, Vector3 speed)
        {
            this.time = time;
            this.speed = speed;
        }
    }

    class CommandInfo
    {
        public RoleMotionType motion;
        public float time;
    }

    class EventInfo
    {
        public float time;
        public MotionEventDelegate func;
        public bool called;
    }

    private Character m_Owner = null;
    private MotionMachine m_Machine = null;
    private MotionInfo m_Info = null;
    private RoleMotionType m_Next = RoleMotionType.RMT_None;
    private MoveType m_MoveType = MoveType.MT_None;
    private Dictionary<CharacterCommand, CommandInfo> m_Commands = new Dictionary<CharacterCommand, CommandInfo>();
    private List<EventInfo> m_Events = new List<EventInfo>();
    private float m_Time = 0f;
    private float m_AnimSpeed = 1f;
    private float m_SpeedScale = 1f;
    private bool m_IsMoving = false;
    private bool m_HasTempSpeed = false;
    private Vector3 m_TempSpeed = Vector3.zero;
    private Vector3 m_TempAcceleration = Vector3.zero;

    public RoleMotion(Character owner, MotionMachine machine, XmlElement data, Dictionary<string, MotionInfo> infos)
        : base((int)(RoleMotionType)Enum.Parse(typeof(RoleMotionType), data.GetAttribute("type")))
    {
        m_Owner = owner;
        m_Machine = machine;
        string clip = data.HasAttribute("clip") ? data.GetAttribute("clip") : data.GetAttribute("type");
        if (infos == null || !infos.TryGetValue(clip, out m_Info))
        {
            m_Info = new MotionInfo();
            m_Info.name = clip;
        }
        if (data.HasAttribute("next"))
        {
            m_Next = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), data.GetAttribute("next"));
        }
        if (data.HasAttribute("moveType"))
        {
            m_MoveType = (MoveType)Enum.Parse(typeof(MoveType), data.GetAttribute("moveType"));
        }
        else if (m_Info.speed != Vector3.zero || m_Info.animMoveInfo.Count != 0)
        {
            m_MoveType = MoveType.MT_MoveAlways;
        }
        foreach (XmlNode node in data.ChildNodes)
        {
            XmlElement commandData = node as XmlElement;
            if (commandData == null || commandData.Name != "command")
            {
                continue;
            }
            CharacterCommand command = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), commandData.GetAttribute("type"));
            CommandInfo info = new CommandInfo();
            info.motion = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), commandData.GetAttribute("motion"));
            if (commandData.HasAttribute("time"))
            {
                info.time = Convert.ToSingle(commandData.GetAttribute("time"));
            }
            m_Commands[command] = info;
        }
    }

    public MoveType moveType
    {
        get
        {
            return m_MoveType;
        }
    }

    /// <summary>
    /// Clip length at the current speed, or the configured time of a motion that has no clip.
    /// </summary>
    private float length
    {
        get
        {
            if (!m_Info.isAnimClip)
            {
                return m_Info.viturlTime;
            }
            AnimationState state = animState;
            if (state == null)
            {
                return m_Info.viturlTime;
            }
            return state.length;
        }
    }

    private AnimationState animState
    {
        get
        {
            if (m_Owner.bodyObj == null || m_Owner.bodyObj.animation == null)
            {
                return null;
            }
            return m_Owner.bodyObj.animation[m_Info.name];
        }
    }

    public RoleMotionType commandToNextMotion(CharacterCommand command, out bool suc)
    {
        CommandInfo info;
        if (!m_Commands.TryGetValue(command, out info) || m_Time < info.time)
        {
            suc = false;
            return RoleMotionType.RMT_None;
        }
        suc = true;
        return info.motion;
    }

    public bool registerEvent(float time, MotionEventDelegate func)
    {
        foreach (EventInfo one in m_Events)
        {
            if (one.time == time && one.func == func)
            {
                return false;
            }
        }
        EventInfo info = new EventInfo();
        info.time = time;
        info.func = func;
        // An event registered after its time has passed waits for the next play.
        info.called = time >= 0 && time <= m_Time;
        m_Events.Add(info);
        return true;
    }

    public bool unregisterEvent(float time, MotionEventDelegate func)
    {
        int index = m_Events.FindIndex(delegate(EventInfo one) { return one.time == time && one.func == func; });
        if (index < 0)
        {
            return false;
        }
        m_Events.RemoveAt(index);
        return true;
    }

    public bool isMoveAlways()
    {
        return m_MoveType == MoveType.MT_MoveAlways;
    }

    public bool turnAbel()
    {
        return m_Info.turnAbel;
    }

    public Vector3 moveSpeed()
    {
        return m_Info.speed * m_SpeedScale;
    }

    public void setSpeed(float speed)
    {
        m_SpeedScale = speed;
    }

    /// <summary>
    /// Replaces the move speed for the current play only; the next begin returns to the configured
    /// one.
    /// </summary>
    public void setTempSpeed(Vector3 initSpeed, Vector3 acceleration)
    {
        m_HasTempSpeed = true;
        m_TempSpeed = initSpeed;
        m_TempAcceleration = acceleration;
    }

    public void setAnimSpeed(float speed)
    {
        m_AnimSpeed = speed;
        AnimationState state = animState;
        if (state != null)
        {
            state.speed = speed;
        }
    }

    public bool beginMoveByCommand()
    {
        if (m_MoveType != MoveType.MT_MoveByCommand)
        {
            return false;
        }
        m_IsMoving = true;
        return true;
    }

    public bool endMoveByCommand()
    {
        if (m_MoveType != MoveType.MT_MoveByCommand || !m_IsMoving)
        {
            return false;
        }
        m_IsMoving = false;
        return true;
    }

    public override void begin()
    {
        m_Time = 0f;
        m_IsMoving = false;
        m_HasTempSpeed = false;
        foreach (EventInfo one in m_Events)
        {
            one.called = false;
        }
        AnimationState state = animState;
        if (m_Info.isAnimClip && state != null)
        {
            state.speed = m_AnimSpeed;
            state.time = 0;
            m_Owner.bodyObj.animation.Play(m_Info.name);
        }
    }

    public override void update()
    {
        float deltaTime = Time.deltaTime * m_AnimSpeed;
        m_Time += deltaTime;

        Vector3 speed = currentSpeed();
        if (speed != Vector3.zero)
        {
            m_Owner.translate(speed * Time.deltaTime);
        }

        RoleMotionType type = (RoleMotionType)getType();
        foreach (EventInfo one in m_Events.ToArray())
        {
            if (!one.called && one.time >= 0 && one.time <= m_Time)
            {
                one.called = true;
                one.func(type, one.time);
            }
        }

        if (m_Info.loop || m_Time < length)
        {
            return;
        }
        // The motion has played out: the end events run once and the machine goes on.
        callEndEvents();
        if (m_Machine.getCurrentState() == this)
        {
            if (m_Next == RoleMotionType.RMT_None || !m_Machine.gotoState((int)m_Next))
            {
                m_Machine.gotoDefualt();
            }
        }
    }

    /// <summary>
    /// A motion left before it played out (a looping one always is) runs its end events here.
    /// </summary>
    public override void end()
    {
        m_IsMoving = false;
        m_HasTempSpeed = false;
        callEndEvents();
    }

    private void callEndEvents()
    {
        RoleMotionType type = (RoleMotionType)getType();
        foreach (EventInfo one in m_Events.ToArray())
        {
            if (!one.called && one.time < 0)
            {
                one.called = true;
                one.func(type, one.time);
            }
        }
    }

    /// <summary>
    /// Speed in the character's own space at the current time: the temporary speed when one is
    /// set, else the configured speed inside its move window, else the saved frame offsets.
    /// </summary>
    private Vector3 currentSpeed()
    {
        if (m_MoveType == MoveType.MT_MoveByCommand)
        {
            return m_IsMoving ? m_Info.speed * m_SpeedScale : Vector3.zero;
        }
        if (m_MoveType != MoveType.MT_MoveAlways)
        {
            return Vector3.zero;
        }
        if (m_HasTempSpeed)
        {
            return m_TempSpeed + m_TempAcceleration * m_Time;
        }
        if (m_Info.endMoveTime != 0 && m_Time >= m_Info.startMoveTime && (m_Time <= m_Info.endMoveTime || m_Info.endMoveTime < 0))
        {
            return (m_Info.speed + m_Info.acceleration * (m_Time - m_Info.startMoveTime)) * m_SpeedScale;
        }
        Vector3 offsetSpeed = Vector3.zero;
        foreach (FrameOffsetInfo one in m_Info.animMoveInfo)
        {
            if (one.time > m_Time)
            {
                break;
            }
            offsetSpeed = one.speed;
        }
        return offsetSpeed * m_SpeedScale;
    }
}
