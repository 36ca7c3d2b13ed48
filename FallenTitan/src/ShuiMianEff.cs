/*
 * Puts the owner in the no-control and steel states and counts the time in update. When the owner
 * is hit after more than m_EffTime seconds, the effect removes its own buff.
 */
using UnityEngine;

class ShuiMianEff : BuffEffect
{
    /// <summary>
    /// Starts at 0 and grows by Time.deltaTime in each update call.
    /// </summary>
    float m_CurrentTime;
    readonly float m_EffTime = 1f;

	public ShuiMianEff()
	{
	}
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
    }

    void onBeattack(EventId eveId, EventBase data)
    {
        if (m_CurrentTime == -1f)
        {
            return;
        }

		// Hits in the first second are ignored: a hit at 0.6 s leaves the buff on, and a hit at
		// 1.2 s removes it.
		if (m_CurrentTime <= m_EffTime)
		{
			return;
		}
        // Removes its buff through m_BuffId, the buff id init stored for this effect.
        m_Owner.removeBuff(m_BuffId);
    }

    public override void update()
    {
        base.update();
        m_CurrentTime += Time.deltaTime;
    }
    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addBodyState(BodyState.BS_NoControler, ToString()+GetHashCode());
        m_Owner.addBodyState(BodyState.BS_Steel, ToString() + GetHashCode());
		ClientEvent.singleton().registerEvent(EventId.BeAttack , onBeattack , m_Owner);
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_NoControler, ToString() + GetHashCode());
        m_Owner.removeBodyState(BodyState.BS_Steel, ToString() + GetHashCode());
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeattack);
        base.onBuffEnd();
    }
}
