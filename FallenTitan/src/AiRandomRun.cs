/*
 * An AI state that faces a random ground direction and moves with m_MoveCommand. If that command
 * yields no motion it passes on at once; otherwise it moves until m_MoveTime runs out, and end
 * stops the owner.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// Runs in a direction drawn at random for "time" seconds, then asks for the next state.
/// </summary>
internal class AiRandomRun : AiStateBase
{
	/// <summary>
	/// Subclasses may set another command; begin tries whichever is set.
	/// </summary>
	protected CharacterCommand m_MoveCommand = CharacterCommand.CC_Run;

	private float m_MoveTime = 1f;

	private float m_CurrentTime;

	public AiRandomRun(AiStateType type)
		: base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		this.m_MoveTime = readAttribute(tempData, "time", 1f);
	}

	public override void begin()
	{
		base.begin();
		this.m_CurrentTime = 0f;
		float angle = Random.Range(0f, 360f) * Mathf.Deg2Rad;
		// Sine and cosine of the angle give a unit vector on the ground: 90 degrees gives (1, 0,
		// 0) and 0 gives (0, 0, 1).
		this.m_Owner.dir = new Vector3(Mathf.Sin(angle), 0f, Mathf.Cos(angle));
		// RMT_None means the command was not taken, so the state hands over at once.
		if (this.m_Owner.exeCommand(this.m_MoveCommand) == RoleMotionType.RMT_None)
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
		if (this.m_CurrentTime >= this.m_MoveTime)
		{
			this.m_Owner.ai.gotoNextState();
		}
	}

	public override void end()
	{
		this.m_Owner.stop();
		base.end();
	}
}
