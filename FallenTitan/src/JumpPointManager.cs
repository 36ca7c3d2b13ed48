/*
 * Holds one shared list of jump points. Registering skips a point that is already in the list, and
 * unregistering skips one that is absent. Both report through their bool result whether the list
 * changed.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class JumpPointManager  {

	private List<JumpPoint> m_JumpPoints = new List<JumpPoint>();
	static JumpPointManager p_Singleton = null; 
	
	public static JumpPointManager singleton()
	{
		if(p_Singleton == null)
		{
			p_Singleton = new JumpPointManager();
		}
		
		return p_Singleton;
	}
	
	public bool registerJumpPoint(JumpPoint po)
	{
		if(m_JumpPoints.Contains(po))
		{
			return false;
		}

		m_JumpPoints.Add(po);

		return true;
	}

	public bool unregisterJumpPoint(JumpPoint po)
	{
		if(!m_JumpPoints.Contains(po))
		{
			return false;
		}

		m_JumpPoints.Remove(po);            
		return true;
	}

	public List<JumpPoint> jumpPoints
	{
		// This returns the live list, not a copy, so changes made by callers bypass the duplicate
		// check.
		get{ return m_JumpPoints; }
	}
	
}
