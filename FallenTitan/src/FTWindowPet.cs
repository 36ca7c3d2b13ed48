/*
 * Pet window type that just hands OnDestroy on to GTWindow.
 */
using UnityEngine;
using PBMessage;

public class FTWindowPet : GTWindow
{
		/// <summary>
		/// 窗体销毁的时候调用
		/// </summary>
		protected override void OnDestroy ()
		{

				base.OnDestroy ();
		}
}
