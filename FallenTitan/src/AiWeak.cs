/*
 * Plays the owner's weak-idle command and leaves the state when either m_WeakTime seconds pass or
 * that motion's end event fires, whichever comes first. begin registers the end handler and end
 * removes it, so the handler only fires while this state is active.
 */
using System;
using System.Xml;

internal class AiWeak : AiStateBase
{
	private RoleMotionType m_Motion;

	private float m_WeakTime;

	private float m_CurrentTime;

	public AiWeak(AiStateType type)
		: base(type)
	{
	}

	public override void begin()
	{
		base.begin();
		this.m_Motion = this.m_Owner.exeCommand(CharacterCommand.CC_WeakIdle);
		if (this.m_Motion == RoleMotionType.RMT_None)
		{
			this.m_Owner.ai.gotoNextState();
		}
		this.m_CurrentTime = 0f;
		this.m_Owner.getAnim().addAnimEvent(this.m_Motion, -1f, new MotionEventDelegate(this.onWeakMotionEnd));
	}

	public override void update()
	{
		base.update();
		this.m_CurrentTime += UnityEngine.Time.deltaTime;
		if (this.m_CurrentTime >= this.m_WeakTime)
		{
			this.m_Owner.ai.gotoNextState();
		}
	}

	private void onWeakMotionEnd(RoleMotionType motion, float time)
	{
		this.m_Owner.ai.gotoNextState();
	}

	public override void end()
	{
		this.m_Owner.getAnim().removeAnimEvent(this.m_Motion, -1f, new MotionEventDelegate(this.onWeakMotionEnd));
		base.end();
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		// Unlike AiIdle, m_WeakTime is not reset first, so with no "time" attribute it keeps its
		// previous value. At its initial 0, the first update already moves on.
		if (tempData != null)
		{
			if (tempData.HasAttribute("time"))
			{
				this.m_WeakTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if (this.m_DefualtAttri != null && this.m_DefualtAttri.HasAttribute("time"))
			{
				this.m_WeakTime = Convert.ToSingle(this.m_DefualtAttri.GetAttribute("time"));
			}
		}
		else if (this.m_DefualtAttri != null && this.m_DefualtAttri.HasAttribute("time"))
		{
			this.m_WeakTime = Convert.ToSingle(this.m_DefualtAttri.GetAttribute("time"));
		}
	}
}
