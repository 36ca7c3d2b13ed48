using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The motions of one equipment group. Built from a motions element: groupType names the group,
/// default names the motion it rests in (RMT_Idle when absent), and each child is a RoleMotion.
/// </summary>
public class MotionMachine : StateMachine
{
    private EquipMotionType m_GroupType;
    private RoleMotionType m_Default = RoleMotionType.RMT_Idle;

    public MotionMachine(Character owner, XmlElement motionsData, Dictionary<string, MotionInfo> info, EquipMotionType type)
    {
        m_GroupType = type;
        if (motionsData.HasAttribute("default"))
        {
            m_Default = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), motionsData.GetAttribute("default"));
        }
        foreach (XmlNode node in motionsData.ChildNodes)
        {
            XmlElement motionData = node as XmlElement;
            if (motionData == null)
            {
                continue;
            }
            // A motion type given twice keeps its first definition.
            registerState(new RoleMotion(owner, this, motionData, info));
        }
    }

    public EquipMotionType groupType
    {
        get
        {
            return m_GroupType;
        }
    }

    public bool gotoDefualt()
    {
        return gotoState((int)m_Default);
    }

    public void foreachMotion(MotionDelegate del)
    {
        foreach (State state in m_StateCollect.Values)
        {
            RoleMotion motion = state as RoleMotion;
            if (motion != null)
            {
                del(motion);
            }
        }
    }
}
