/*
 * Window whose OnDestroy only calls the GTWindow version.
 */
using UnityEngine;

public class EquipDetailsWindow : GTWindow
{
   
    protected override void OnDestroy()
    {
        base.OnDestroy();        
    }

}
