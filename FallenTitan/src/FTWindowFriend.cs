/*
 * A GTWindow subclass whose OnDestroy override only calls the base method.
 */
using UnityEngine;

//重写界面关闭方法
public class FTWindowFriend : GTWindow
{
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
	}
}
