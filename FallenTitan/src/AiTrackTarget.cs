/*
 * An AI state that turns toward the target each frame and moves with m_MoveCommand. It ends when
 * arrived() holds, the target is gone, or m_TrackTime passes. It skips straight to the next state
 * if it starts with no target or already close enough, and end stops the owner.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// Runs at the target until the bodies are "dis" apart (edge to edge, as AiDistanceCondition
/// measures) or "time" seconds have passed, then asks for the next state.
/// </summary>
internal class AiTrackTarget : AiStateBase
{
	protected CharacterCommand m_MoveCommand = CharacterCommand.CC_Run;

	private float m_Distance;

	private float m_TrackTime = 3f;

	private float m_CurrentTime;

	public AiTrackTarget(AiStateType type)
		: base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		this.m_Distance = readAttribute(tempData, "dis", 0f);
		this.m_TrackTime = readAttribute(tempData, "time", 3f);
	}

	public override void begin()
	{
		base.begin();
		this.m_CurrentTime = 0f;
		if (this.m_Owner.ai.target == null || arrived())
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		this.m_Owner.dir = this.m_Owner.ai.target.pos - this.m_Owner.pos;
		this.m_Owner.exeCommand(this.m_MoveCommand);
		this.m_Owner.move();
	}

	public override void update()
	{
		base.update();
		this.m_CurrentTime += Time.deltaTime;
		// The target is null-checked before arrived(), which reads target.pos; the order of the ||
		// keeps arrived() from running without a target.
		if (this.m_Owner.ai.target == null || arrived() || this.m_CurrentTime >= this.m_TrackTime)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		Vector3 dir = this.m_Owner.ai.target.pos - this.m_Owner.pos;
		if (dir != Vector3.zero)
		{
			this.m_Owner.setDirection(dir);
		}
	}

	private bool arrived()
	{
		Character target = this.m_Owner.ai.target;
		// Edge gap, not centre distance: centres 5 apart with radii 1 and 1.5 give 2.5, which
		// counts as arrived for "dis" 3 but not for 2. With the default 0 the bodies must touch or
		// overlap.
		float dis = (this.m_Owner.pos - target.pos).magnitude - this.m_Owner.radius - target.radius;
		return dis <= this.m_Distance;
	}

	public override void end()
	{
		this.m_Owner.stop();
		base.end();
	}
}
