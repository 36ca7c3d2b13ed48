/*
 * Window subclass whose only own code is an OnDestroy override that calls the base version.
 */
using UnityEngine;

/// <summary>
/// 新技能解锁领悟
/// </summary>
public class FTWindowNewSkill:GTWindow
{
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
