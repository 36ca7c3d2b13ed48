/*
 * Relics battle result window, opened by RelicsBattle, adding nothing to GTWindow.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowRelicsBattle_Clearing : GTWindow 
{

    protected override void OnDestroy() 
    { 
        base.OnDestroy();
    }
}
