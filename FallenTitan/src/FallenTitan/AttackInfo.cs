/*
 * Holds one attack's settings; the constructor defaults to a physical attack with skillpercent 1,
 * no fixed damage and skill id 0.
 */
using UnityEngine;
namespace FallenTitan
{ 
	public class AttackInfo
	{
		public bool isDounter;
		public bool isphyattack;

		//skill总移动距离比 基于1x个格子距离的百分比
		public float skillpercent;
		public int fixdamage;

		public int skillId;

		public AttackInfo() 
		{
			skillpercent = 1f; 
			fixdamage = 0;
			isDounter = false;
			isphyattack = true;
			skillId = 0;
		}
	}
}
