/*
 * Activates child plugs whose type appears in the current BattleBase's allUiPlugs() list, and
 * looks up a plug's linked objects by type, searching inactive children too.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleUiPlugManager : MonoBehaviour
{
	private Dictionary<BattleUiPlugType,BattleUiPlug> m_Plugs = new Dictionary<BattleUiPlugType, BattleUiPlug>();
	
	// Use this for initialization
	void Start ()
	{
		BattleUiPlug[] plugs = GetComponentsInChildren<BattleUiPlug>(true);
		
		BattleUiPlugType[] types = new BattleUiPlugType[0];
		if(BattleBase.singleton()!=null)
		{
			types = BattleBase.singleton().allUiPlugs();
		}

		int foundNumber = 0;

		for(int i=0;i!=plugs.Length;i++)
		{
			for(int j=0;j!=types.Length;j++)
			{
				if(plugs[i].plugType == types[j])
				{
					plugs[i].gameObject.SetActive(true);
					
					foundNumber ++;
					
					break;
				}
			}

			// Stops once the match count reaches the number of types. With no BattleBase the list
			// is empty, so the loop exits after the first plug.
			if(foundNumber >= types.Length)
			{
				break;
			}
		}
	}
	
	public bool reigsterPlug(BattleUiPlugType type, BattleUiPlug plug)
	{
		// The first registration for a type wins; a later one returns false and leaves the entry
		// unchanged.
		if(m_Plugs.ContainsKey(type))
		{
			return false;
		}
		
		m_Plugs.Add(type,plug);
		
		return true;
	}
	
	public List<GameObject> GetLinObjects(BattleUiPlugType type)
	{
		List<GameObject> objs = null;
		
		BattleUiPlug[] plugs = GetComponentsInChildren<BattleUiPlug>(true);
		
		// Returns the first matching child's list, or null when none matches. The result is that
		// plug's own list.
		for(int j=0;j!=plugs.Length;j++)
		{
			if(plugs[j].plugType == type)
			{
				objs = plugs[j].m_LinkObjs;
				
				break;
			}
		}
		
		return objs;
	}
}
