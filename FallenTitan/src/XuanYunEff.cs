/*
 * Stuns the owner. It sends it to idle, then adds the no-control and steel states, both under one
 * tag of ToString() and the hash code, and takes those states off again when the buff ends.
 */
using UnityEngine;

class XuanYunEff : BuffEffect
{
	public XuanYunEff()
	{
	}

    public override void onBuffBegin()
    {
		base.onBuffBegin();
		m_Owner.toIdle();
        m_Owner.addBodyState(BodyState.BS_NoControler, ToString()+GetHashCode());
        m_Owner.addBodyState(BodyState.BS_Steel, ToString() + GetHashCode());
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_NoControler, ToString() + GetHashCode());
        m_Owner.removeBodyState(BodyState.BS_Steel, ToString() + GetHashCode());
        base.onBuffEnd();
    }
}
