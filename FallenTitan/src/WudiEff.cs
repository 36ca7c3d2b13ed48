/*
 * Adds the BS_Unmatched body state to the owner while the buff lasts, with a hash-code tag, and
 * removes it at the end.
 */
using UnityEngine;

class WudiEff : BuffEffect
{
	public WudiEff()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addBodyState(BodyState.BS_Unmatched, "WudiEff" + GetHashCode());
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_Unmatched, "WudiEff" + GetHashCode());
        base.onBuffEnd();
    }
}
