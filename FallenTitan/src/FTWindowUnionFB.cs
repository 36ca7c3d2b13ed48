/*
 * A window type whose OnDestroy only calls the GTWindow base.
 */
using ZalveFen;
using FallenTitan;

using UnityEngine;

public class FTWindowUnionFB : GTWindow {
	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
}
