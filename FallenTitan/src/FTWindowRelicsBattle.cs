/*
 * Relics battle window with no behaviour beyond the GTWindow base.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowRelicsBattle : GTWindow 
{
    protected override void OnDestroy() 
    { 
        base.OnDestroy();
    }
}
