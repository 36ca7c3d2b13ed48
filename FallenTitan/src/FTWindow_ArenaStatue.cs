/*
 * Adds nothing beyond GTWindow: its OnDestroy override only calls the base implementation.
 */
using FallenTitan;
using PBMessage;
using UnityEngine;

public class FTWindow_ArenaStatue : GTWindow
{
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
