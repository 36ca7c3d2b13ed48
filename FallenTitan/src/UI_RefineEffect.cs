/*
 * Moves its object through the moveArray points, taking one step each time more than 0.03 s has
 * built up. It ends once the point after startIndex has been reached more than circle times. Stop
 * plays a sound, calls animationEnd with this object and disables the component. Play moves the
 * object to startIndex, resets the counters and enables the component again.
 */
using UnityEngine;
using System;

public class UI_RefineEffect : MonoBehaviour
{
	public Transform[] moveArray;
	public int startIndex;
	public int circle = 10;
	private int moveIndex;
	private int hasCircle;
	private float time;
	public EventHandler animationEnd;
	
	void Update ()
	{
		if (moveArray == null || moveArray.Length == 0) {
			return;
		}
		
		if (hasCircle > circle) {
			return;
		}
		
		time += Time.deltaTime;
		if (time > 0.03f) {
			time = 0;
			moveIndex %= moveArray.Length;
			transform.position = moveArray [moveIndex].position;
			
			if (moveIndex == (startIndex + 1) % moveArray.Length) {
				if (++hasCircle > circle) {
					Stop ();
					return;
				}
			}
			
			++moveIndex;
		}
	}
	
	public void Play ()
	{
		if (moveArray != null && moveArray.Length > 0 && startIndex >= 0 && startIndex < moveArray.Length) {
			transform.position = moveArray [startIndex].position;
		}
		
		time = 0;
		hasCircle = 0;
		moveIndex = startIndex;
		enabled = true;
	}
	
	void Stop ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/10107.mp3"));
		if (animationEnd != null) {
			animationEnd (gameObject);
		}
		enabled = false;
	}
}
