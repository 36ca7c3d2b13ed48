/*
 * Defines a faction battle window whose teardown only calls GTWindow's own cleanup.
 */
using UnityEngine;
using ZalveFen;

public class FTFactionBattleWindow : GTWindow
{
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
