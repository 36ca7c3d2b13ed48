using System.Xml;

/// <summary>
/// A chain of normal attacks: when one attack motion ends the next attack command follows, until
/// "count" attacks (3 by default) have been made.
/// </summary>
internal class AiComboAttack : AiAttack
{
	private int m_ComboCount = 3;

	private int m_CurrentCount;

	public AiComboAttack(AiStateType type)
		: base(type)
	{
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		this.m_ComboCount = (int)readAttribute(tempData, "count", 3f);
	}

	public override void begin()
	{
		this.m_CurrentCount = 1;
		base.begin();
	}

	protected override void onMotionEnd(RoleMotionType motion, float time)
	{
		this.m_Owner.getAnim().removeAnimEvent(this.m_Motion, -1f, new MotionEventDelegate(this.onMotionEnd));
		this.m_Motion = RoleMotionType.RMT_None;
		if (this.m_CurrentCount >= this.m_ComboCount)
		{
			this.m_Owner.ai.gotoNextState();
			return;
		}
		this.m_CurrentCount++;
		attack();
	}
}
