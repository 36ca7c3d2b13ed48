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

	/// <summary>
	/// Runs every frame: two fingers put on the screen together make one two-finger event; the
	/// next needs them lifted first.
	/// </summary>
	public void update()
	{
		if (Input.touchCount < 2)
		{
			m_Touch.Clear();
			return;
		}
		if (m_Touch.Count >= 2)
		{
			return;
		}
		m_Touch.Clear();
		for (int i = 0; i < Input.touchCount; i++)
		{
			m_Touch.Add(new TouchFinger());
		}
		if (m_twoTouchEvent != null)
		{
			m_twoTouchEvent(m_Touch);
		}
	}
}
