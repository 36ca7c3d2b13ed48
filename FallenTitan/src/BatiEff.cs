/*
 * Puts the owner in the BS_Steel body state while the buff lasts and takes it out again at the
 * end, using one tag made from this instance's hash code.
 */
using UnityEngine;

class BatiEff : BuffEffect
{
	public BatiEff()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addBodyState(BodyState.BS_Steel, "BatiEff" + GetHashCode());
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_Steel, "BatiEff" + GetHashCode());
        base.onBuffEnd();
    }
}
