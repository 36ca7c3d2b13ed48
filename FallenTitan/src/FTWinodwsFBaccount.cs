using UnityEngine;
using ZalveFen;
/// <summary>
/// 副本结算界面
/// </summary>
public class FTWinodwsFBaccount : GTWindow
{

}
