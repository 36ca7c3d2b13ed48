/*
 * A window that overrides OnDestroy only to call the base cleanup.
 */
using UnityEngine;
using ZalveFen;

public class FTwindowMyrank : GTWindow
{


    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

}
