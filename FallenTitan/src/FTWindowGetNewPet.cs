/*
 * Pet window class whose only added code passes OnDestroy to GTWindow.
 */
using UnityEngine;
using PBMessage;


public class FTWindowGetNewPet : GTWindow
{
		/// <summary>
		/// 窗体销毁的时候调用
		/// </summary>
		protected override void OnDestroy ()
		{

				base.OnDestroy ();
		}
}
