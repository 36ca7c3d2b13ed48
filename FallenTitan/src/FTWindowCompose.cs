/*
 * Declares the forging window as a GTWindow subclass with an empty constructor.
 */
using ZalveFen;
using FallenTitan;
using UnityEngine;

/// <summary>
/// 锻造装备界面
/// </summary>
public class FTWindowCompose : GTWindow {
    #region 公共
    public FTWindowCompose () {
    }
    #endregion
}
