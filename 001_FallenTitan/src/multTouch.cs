using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;

internal class multTouch {

	private OnTouchEvent m_twoTouchEvent;

    private List<TouchFinger> m_Touch;

    private int waitTime;
	public multTouch()
	{
        
        m_Touch = new List<TouchFinger>();
	}

	/// <summary>
	/// Write-only; the stored two-finger handler cannot be read back.
	/// </summary>
	public OnTouchEvent TwoTouchMove
	{set{m_twoTouchEvent = value;}}
}
