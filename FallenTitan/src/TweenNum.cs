/*
 * Animates a float from "from" to "to" by the tween factor, stores it in dealNum and calls
 * onUpdtaNum on every update.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Tween/Num")]
public class TweenNum : UITweener
{
	public float from;
	public float to;
	
	public float dealNum;
	
	public OnUpdataNum onUpdtaNum;
	
	public delegate void OnUpdataNum(TweenNum tween);
	
	protected override void OnUpdate (float factor, bool isFinished) 
	{
		dealNum = from * (1f - factor) + to * factor;
		if(onUpdtaNum != null)
		{
			onUpdtaNum(this);
		}
	}
	
	static public TweenNum Begin (GameObject go, float duration) 
	{
		TweenNum comp = UITweener.Begin<TweenNum>(go, duration);
		comp.from = comp.dealNum;
		comp.to = comp.to;

		// A zero or negative duration jumps straight to the end value and disables the tween.
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
