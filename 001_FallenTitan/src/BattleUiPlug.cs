using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Kinds of battle HUD pieces; BattleBase lists which ones a battle uses.
/// </summary>
public enum BattleUiPlugType
{
	ButtonWeapon,
	AMove,
	ATack,
	Skill0,
	Skill1,
	Skill2,
	Skill3,
	PlayerHead,
	BossHead,
	AddBottle,
	CountDown,
	Score3v3,
	SpecialLimit,
    HeadMenu,
};

public class BattleUiPlug : MonoBehaviour 
{
	[SerializeField]
	public List<GameObject> m_LinkObjs;
	
	public BattleUiPlugType m_PlugType;
	
	/// <summary>
	/// Linked objects are switched on whenever the plug starts, and every entry must be non-null.
	/// </summary>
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
