/*
 * Tags a UI object with a BattleUiPlugType that BattleUiPlugManager matches against the battle's
 * plug list, and activates its linked objects when it starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleUiPlug : MonoBehaviour 
{
	[SerializeField]
	public List<GameObject> m_LinkObjs;
	
	public BattleUiPlugType m_PlugType;
	
	void Start()
	{
		if(m_LinkObjs!=null)
		{
			for(int i=0;i!=m_LinkObjs.Count;i++)
			{
				m_LinkObjs[i].SetActive(true);
			}
		}
	}
	
	public BattleUiPlugType plugType
	{
		get
		{
			return m_PlugType;
		}
	}
}
