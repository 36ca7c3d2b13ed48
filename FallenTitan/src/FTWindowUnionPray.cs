/*
 * A window type whose OnDestroy only calls the GTWindow base.
 */
using ZalveFen;
using UnityEngine;

public class FTWindowUnionPray : GTWindow {
	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
}
