/*
 * Window class passed when opening the limited-activity UI; destruction only runs the base
 * cleanup.
 */
using UnityEngine;

public class FTWindowLimitedActivity : GTWindow {
		protected override void OnDestroy ()
		{
				base.OnDestroy ();
		}
}
