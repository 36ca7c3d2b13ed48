/*
 * An AI state that turns its owner away from the target and runs. Each frame it turns away again,
 * and once the timer passes m_EscapeTime or the target is lost it asks the AI for the next state;
 * end stops the run.
 */
using System.Xml;
using UnityEngine;

/// <summary>
/// Runs straight away from the target for "time" seconds, then asks for the next state.
/// </summary>
internal class AiEscape : AiStateBase
{
	/// <summary>
	/// Kept until refreshAttribute reads "time", which also falls back to 2.
	/// </summary>
	private float m_EscapeTime = 2f;

	private float m_CurrentTime;

	public AiEscape(AiStateType type)
		: base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		this.m_EscapeTime = readAttribute(tempData, "time", 2f);
	}

	public override void begin()
	{
		base.begin();
		this.m_CurrentTime = 0f;
		if (this.m_Owner.ai.target == null)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		// Points from target to owner; it is zero when both stand on one spot, and then the owner
		// keeps its facing.
		Vector3 dir = this.m_Owner.pos - this.m_Owner.ai.target.pos;
		if (dir != Vector3.zero)
		{
			this.m_Owner.dir = dir;
		}
		this.m_Owner.run();
	}

	public override void update()
	{
		base.update();
		this.m_CurrentTime += Time.deltaTime;
		if (this.m_Owner.ai.target == null || this.m_CurrentTime >= this.m_EscapeTime)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		Vector3 dir = this.m_Owner.pos - this.m_Owner.ai.target.pos;
		if (dir != Vector3.zero)
		{
			this.m_Owner.setDirection(dir);
		}
	}

	public override void end()
	{
		this.m_Owner.stop();
		base.end();
	}
}
