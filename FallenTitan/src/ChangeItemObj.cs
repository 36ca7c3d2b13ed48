/*
 * Event object carrying the GMObject of an item a player changed.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

/// <summary>
/// 玩家改变物品的事件
/// </summary>
internal class ChangeItemObj : EventBase
{
	public PBMessage.GMObject changeobj;
}
