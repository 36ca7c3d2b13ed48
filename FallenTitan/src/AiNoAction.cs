/*
 * Stops the owner and, after 0.5 seconds, asks the owner's AI to pick a next state. gotoNextState
 * enters this state first and falls back to it when nothing else can run.
 */
using System;

internal class AiNoAction : AiStateBase
{
	private float m_CurrentTime;

	private float m_StateChangeTime = 0.5f;

	public AiNoAction(AiStateType type)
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
