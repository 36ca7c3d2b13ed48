/*
 * Provides the shared base for AI states and the machine that holds them. Each state keeps its
 * owner, the XML element it was built from, a cooldown and the time it last began.
 * AiStateMachine.init builds one state per listed type, and gotoState checks cd against
 * lastBeginTime before switching.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class AiStateBase : State
{
    /// <summary>
    /// A negative value blocks the state entirely, zero means no cooldown, and a positive value is
    /// the minimum number of seconds between begins.
    /// </summary>
    private float m_Cd;
    private float m_LastBeginTime;

    protected Character m_Owner;
    protected XmlElement m_DefualtAttri;

    public AiStateBase(AiStateType type) : base((int)type) { }

    public void init(Character owner, XmlElement data)
    {
        m_Owner = owner;
        if (data != null)
        {
            m_DefualtAttri = data;
            // Passing null makes subclasses load their values from the default element alone.
            refreshAttribute(null);
            if (data.HasAttribute("cd"))
            {
                m_Cd = Convert.ToSingle(data.GetAttribute("cd"));
            }
        }
    }

    public virtual void refreshAttribute(XmlElement tempData)
    {
        if (m_DefualtAttri == null && tempData == null)
            return;
    }

    /// <summary>
    /// The attribute from the behaviour's param element, else from the state's default element,
    /// else defaultVal.
    /// </summary>
    protected float readAttribute(XmlElement tempData, string name, float defaultVal)
    {
        if (tempData != null && tempData.HasAttribute(name))
            return Convert.ToSingle(tempData.GetAttribute(name));
        if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute(name))
            return Convert.ToSingle(m_DefualtAttri.GetAttribute(name));
        return defaultVal;
    }

	public override void update()
	{
	}

	public override void end()
	{
	}

    public override void begin()
    {
        m_LastBeginTime = UnityEngine.Time.time;
    }

    public virtual float cd
    {
        set { m_Cd = value; }
        get { return m_Cd; }
    }

    public float lastBeginTime
    {
        get { return m_LastBeginTime; }
    }
}

internal class AiStateMachine : StateMachine
{
	public AiStateMachine()
	{
	}

	public void init(XmlElement data, Character owner)
	{
		IEnumerator enumerator = data.GetEnumerator();
		while (enumerator.MoveNext())
		{
			XmlElement xmlElement = enumerator.Current as XmlElement;
			if (xmlElement == null)
			{
				continue;
			}
			// Enum.Parse throws on a type name that is not in AiStateType.
			AiStateType type = (AiStateType)Enum.Parse(typeof(AiStateType), xmlElement.GetAttribute("type"));
			// Only the first element of a given type is kept.
			if (base.getState((int)type) == null)
			{
				// Skill states are never created for the local player.
				if (type >= AiStateType.AST_SkillBegin && type <= AiStateType.AST_SkillEnd && owner is FallenTitan.FTPlayerLocal)
				{
					continue;
				}
				AiStateBase aiStateBase = AiStateFactory.createAiState(type);
				if (aiStateBase != null)
				{
					aiStateBase.init(owner, xmlElement);
					base.registerState(aiStateBase);
				}
			}
		}
		// It is registered with null data, so its cd stays 0 and the state can always be entered.
		AiStateBase noAction = AiStateFactory.createAiState(AiStateType.AST_NoAction);
		noAction.init(owner, null);
		base.registerState(noAction);
	}

	/// <summary>
	/// The type must already be registered, because its cd is read without a null check. Example:
	/// with cd 3 and a last begin at 10 s, a switch is refused at 12 s and allowed from 13 s.
	/// </summary>
	public override bool gotoState(int type)
	{
		AiStateBase aiStateBase = base.getState(type) as AiStateBase;
		float cd = aiStateBase.cd;
		if (cd < 0f)
		{
			return false;
		}
		if (cd != 0f)
		{
			float elapsed = UnityEngine.Time.time - aiStateBase.lastBeginTime;
			if (elapsed < cd)
			{
				return false;
			}
		}
		return base.gotoState(type);
	}
}
