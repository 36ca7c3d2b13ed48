/*
 * While the buff lasts on the local player, it swaps the player's standPoint for this instance's
 * hash code and puts the saved value back at the end. For any other owner it does nothing.
 */
using UnityEngine;
using FallenTitan;

class BuffKillFriend : BuffEffect
{
    int m_currentPoint = 0;
	public BuffKillFriend()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
		// Saved before the owner check, so the value restored at the end is always the player's
		// standPoint from the moment the buff began.
		m_currentPoint = FTPlayerLocal.Instance().standPoint;
        if(m_Owner != FTPlayerLocal.Instance())
        {
            return;
        }
        FTPlayerLocal.Instance().standPoint = GetHashCode();
    }

    public override void onBuffEnd()
    {
        if (m_Owner != FTPlayerLocal.Instance())
        {
            return;
        }
        FTPlayerLocal.Instance().standPoint = m_currentPoint;
        base.onBuffEnd();
    }
}
