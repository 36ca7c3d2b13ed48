using UnityEngine;
using ZalveFen;
using FallenTitan;

///<summary>
/// 每日有礼 详细窗口
///</summary>
public class RewardDetailWindow : GTWindow
{
}
