/*
 * Freezes the owner while the buff lasts. It adds the no-control and steel body states under one
 * tag made from the hash code, turns off its animation, stops it and sends it to idle. When the
 * buff ends, all of these are undone and the owner goes back to idle.
 */
using UnityEngine;

class BinDongEff : BuffEffect
{
	public BinDongEff()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addBodyState(BodyState.BS_NoControler, ("BinDongBuff" + GetHashCode()));
        m_Owner.addBodyState(BodyState.BS_Steel, ("BinDongBuff" + GetHashCode()));
        m_Owner.bodyObj.animation.enabled = false;
		m_Owner.stop();
        m_Owner.toIdle();
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_NoControler, ("BinDongBuff" + GetHashCode()));
        m_Owner.removeBodyState(BodyState.BS_Steel, ("BinDongBuff" + GetHashCode()));
        m_Owner.bodyObj.animation.enabled = true;
		m_Owner.toIdle();
		base.onBuffEnd();
    }
}
