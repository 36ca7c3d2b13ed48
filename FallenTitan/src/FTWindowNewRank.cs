/*
 * Rank screen window; CloseWindow passes this window to GTWindowManager to be closed.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowNewRank : GTWindow {

	protected override void OnDestroy() {
		base.OnDestroy();
	}

	public void CloseWindow() {
		GTWindow wind = this;
		GTWindowManager.CloseWindow(ref wind);
	}

}
