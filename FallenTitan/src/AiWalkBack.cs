/*
 * An AI state that faces the target and walks backward with CC_WalkBack, turning toward the target
 * again each frame until m_WalkTime passes. With no target it keeps its facing and still walks
 * back, and it passes on at once if the command yields no motion.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// Steps back from the target while facing it, for "time" seconds, then asks for the next state.
/// </summary>
internal class AiWalkBack : AiStateBase
{
	private float m_WalkTime = 1f;

	private float m_CurrentTime;

	public AiWalkBack(AiStateType type)
		: base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		this.m_WalkTime = readAttribute(tempData, "time", 1f);
	}

	public override void begin()
	{
		base.begin();
		this.m_CurrentTime = 0f;
		if (this.m_Owner.ai.target != null)
		{
			Vector3 dir = this.m_Owner.ai.target.pos - this.m_Owner.pos;
			if (dir != Vector3.zero)
			{
				this.m_Owner.dir = dir;
			}
		}
		if (this.m_Owner.exeCommand(CharacterCommand.CC_WalkBack) == RoleMotionType.RMT_None)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		this.m_Owner.move();
	}

	public override void update()
	{
		base.update();
		this.m_CurrentTime += Time.deltaTime;
		// The timer is checked before the target, so the state ends on time even when the target
		// is lost.
		if (this.m_CurrentTime >= this.m_WalkTime)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		if (this.m_Owner.ai.target != null)
		{
			Vector3 dir = this.m_Owner.ai.target.pos - this.m_Owner.pos;
			if (dir != Vector3.zero)
			{
				this.m_Owner.setDirection(dir);
			}
		}
	}

	public override void end()
	{
		this.m_Owner.stop();
		base.end();
	}
}
