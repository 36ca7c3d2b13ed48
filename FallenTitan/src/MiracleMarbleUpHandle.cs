using UnityEngine;

/// <summary>
/// 时间处理
/// </summary>
public delegate void onTimeFunction();
