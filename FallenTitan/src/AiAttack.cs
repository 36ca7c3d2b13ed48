using UnityEngine;

/// <summary>
/// One normal attack at the target: turns to it, issues the attack command and leaves the state
/// when the attack motion ends.
/// </summary>
internal class AiAttack : AiStateBase
{
	protected RoleMotionType m_Motion = RoleMotionType.RMT_None;

	public AiAttack(AiStateType type)
		: base(type)
	{
	}

	public override void begin()
	{
		base.begin();
		attack();
	}

	/// <summary>
	/// Without a target or a motion the AI moves on at once.
	/// </summary>
	protected void attack()
	{
		Character target = this.m_Owner.ai.target;
		if (target != null)
		{
			Vector3 dir = target.pos - this.m_Owner.pos;
			if (dir != Vector3.zero)
			{
				this.m_Owner.setDirection(dir);
			}
		}
		this.m_Motion = this.m_Owner.exeCommand(CharacterCommand.CC_Attack);
		if (target == null || this.m_Motion == RoleMotionType.RMT_None)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		this.m_Owner.getAnim().addAnimEvent(this.m_Motion, -1f, new MotionEventDelegate(this.onMotionEnd));
	}

	protected virtual void onMotionEnd(RoleMotionType motion, float time)
	{
		this.m_Owner.ai.gotoNextState();
	}

	public override void end()
	{
		if (this.m_Motion != RoleMotionType.RMT_None)
		{
			this.m_Owner.getAnim().removeAnimEvent(this.m_Motion, -1f, new MotionEventDelegate(this.onMotionEnd));
			this.m_Motion = RoleMotionType.RMT_None;
		}
		base.end();
	}
}
