/*
 * Holds the owner still for a set time, then asks the owner's AI for the next state. The wait
 * comes from the "time" attribute, read from the behaviour's element first and the state's default
 * element second.
 */
using System;
using System.Xml;

internal class AiIdle : AiStateBase
{
	private float m_CurrentTime;

	private float m_StateChangeTime = 0.5f;

	public AiIdle(AiStateType type)
		: base(type)
	{
	}

	public override void begin()
	{
		base.begin();
		this.m_Owner.stop();
		this.m_CurrentTime = 0f;
		if (this.m_StateChangeTime == 0f)
		{
			this.m_StateChangeTime = UnityEngine.Random.Range(0f, 0.7f);
		}
	}

	public override void refreshAttribute(XmlElement tempData)
	{
		base.refreshAttribute(tempData);
		// With no "time" attribute anywhere the wait becomes 0, so begin draws a random wait from
		// 0 to 0.7 seconds. A state built with null data never runs this method and keeps 0.5.
		this.m_StateChangeTime = 0f;
		if (tempData != null)
		{
			if (tempData.HasAttribute("time"))
			{
				this.m_StateChangeTime = Convert.ToSingle(tempData.GetAttribute("time"));
			}
			else if (this.m_DefualtAttri != null && this.m_DefualtAttri.HasAttribute("time"))
			{
				this.m_StateChangeTime = Convert.ToSingle(this.m_DefualtAttri.GetAttribute("time"));
			}
		}
		else if (this.m_DefualtAttri != null && this.m_DefualtAttri.HasAttribute("time"))
		{
			this.m_StateChangeTime = Convert.ToSingle(this.m_DefualtAttri.GetAttribute("time"));
		}
	}

	public override void update()
	{
		base.update();
		this.m_CurrentTime += UnityEngine.Time.deltaTime;
		if (this.m_CurrentTime >= this.m_StateChangeTime)
		{
			this.m_Owner.ai.gotoNextState();
			this.m_CurrentTime = 0f;
		}
	}
}
