// 怪物巡逻点脚本
using UnityEngine;

/// <summary>
/// Declares no members, so it adds no behaviour to its GameObject.
/// </summary>
public class FTPatrolPoint : MonoBehaviour 
{
	
}
