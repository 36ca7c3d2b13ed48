/*
 * Plays a floating prompt in two stages. First it fades in while rising 180 units, then it fades
 * out while rising 100 more. After that it destroys itself and tells MainCamera to hide. Each
 * stage replaces any position and alpha tweens already on the object. MainCamera must be assigned
 * before the object finishes or restarts.
 */
using UnityEngine;

public class OnePrompt : MonoBehaviour {
	
	public TipCameraController MainCamera;
	private const float moveSpace = 180.0f;	
	/// <summary>
	/// The start tangent of 3 and the flat end make motion fast at first, easing to a stop at 1.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	private bool is_wait;
	private float now_time;
	private float wait_time = 0.01f;
	void Start () {
		MoveStep_1();
	}
	
	// Update is called once per frame
	void Update () {
		if(is_wait)
		{
			// Once is_wait is set, the second stage starts when wait_time (0.01 s) has passed
			// since now_time.
			float time = Time.time - now_time;
			if(time >= wait_time)
			{
				is_wait = false;
				MoveStep_2();
			}
		}
	}
	
	private void MoveStep_1()
	{
		TweenPosition tweenP = gameObject.GetComponent<TweenPosition>();
		if(tweenP != null)
		{
			// A tween already present, for example from a restart, is removed, and the camera is
			// told to hide as well.
			Destroy(tweenP);
			CloseShow();
		} 
		tweenP = gameObject.AddComponent<TweenPosition>();
		tweenP.from = transform.localPosition;
		// Relative to the current position, for example y 20 rises to 200.
		tweenP.to = transform.localPosition + new Vector3(0, moveSpace, 0);		
		tweenP.duration = 1.5f;
		tweenP.animationCurve = mTweenCurve;				
		
		TweenAlpha tweenA = gameObject.GetComponent<TweenAlpha>();
		if(tweenA != null)
		{
			Destroy(tweenA);
			CloseShow();
		}
		tweenA = gameObject.AddComponent<TweenAlpha>();
		tweenA.from = 0;
		tweenA.to = 1f;
		tweenA.duration = 1.5f;
		tweenA.animationCurve = mTweenCurve;
		// Only the alpha tween reports completion; both tweens last 1.5 s, so they finish
		// together.
		tweenA.onFinished = MoveEnd_1;
	}
	
	private void MoveEnd_1(UITweener tween)
	{
		MoveStep_2();
	}
	
	
	public void MoveStep_2()
	{
		TweenPosition tweenP = gameObject.GetComponent<TweenPosition>();
		if(tweenP != null)
		{
			Destroy(tweenP);
		} 
		tweenP = gameObject.AddComponent<TweenPosition>();
		// Starts where stage one stopped, for example 200 rising to 300.
		tweenP.from = transform.localPosition;
		tweenP.to = transform.localPosition + new Vector3(0, 100, 0);
		tweenP.duration = 1.5f;
		tweenP.animationCurve = mTweenCurve;
		
		TweenAlpha tweenA = gameObject.GetComponent<TweenAlpha>();
		if(tweenA != null)
		{
			Destroy(tweenA);
		}
		tweenA = gameObject.AddComponent<TweenAlpha>();
		tweenA.from = 1f;
		tweenA.to = 0f;
		tweenA.duration = 1.5f;
		tweenA.animationCurve = mTweenCurve;
		tweenA.onFinished = MoveEnd_2;
	}
	
	private void MoveEnd_2(UITweener tween)
	{
		// Destroy is deferred to the end of the frame, so CloseShow still runs.
		Destroy(gameObject);
		CloseShow();
	}
	
	
	
	private void CloseShow()
	{
		MainCamera.SetHideCamera();
	}
	
}
