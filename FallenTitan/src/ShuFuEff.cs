/*
 * Adds the BS_NoMove body state to the owner while the buff lasts, with a hash-code tag, and
 * removes it at the end.
 */
using UnityEngine;

class ShuFuEff : BuffEffect
{
	public ShuFuEff()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        m_Owner.addBodyState(BodyState.BS_NoMove, "ShuFuBuff"+GetHashCode());
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_NoMove, "ShuFuBuff" + GetHashCode());
        base.onBuffEnd();
    }
}
