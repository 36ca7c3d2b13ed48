/*
 * Moves a thumb along the lower arc of a circle to follow a UISlider, and eases the slider toward
 * a target over several frames. Setting AchieveValue starts the easing, Update drives
 * UpdateProgress each frame, and StopPlay snaps the slider to the final value.
 */
using UnityEngine;

/// 圆形进度条
/// 算法 有空了再研究 这样有个小问题 只能做一定角度的圆形进度 
/// 如果转360度 那就成圆柱了 当然 图能做也就无所谓了 只是这样就不是所谓的平面了

public class CircularTrace : MonoBehaviour 
{
	public Transform circlePoint;
	public float radius;
	public Transform thumb;
	public Vector2 leftPoint;
	public Vector2 rightPoint;

	private UISlider slider;

	private float now_time;

	private float curValue = 0;
	private float setValue = 0;
	private bool play = false;

	public float sliderValue
	{
		get 
		{
			InitSlider();
			return slider.sliderValue;
		}
		set
		{
			InitSlider();
			slider.sliderValue = value;
		}
	}

	public float AchieveValue
	{
		get 
		{
			return setValue;
		}
		set
		{
			setValue = Mathf.Min(1, Mathf.Max(0, value));
			play = true;
		}
	}

	/// <summary>
	/// Runs on first access of sliderValue, hooking the slider's change callback so that every
	/// later value change repositions the thumb.
	/// </summary>
	void InitSlider()
	{
		if (slider == null)
		{
			slider = GetComponent<UISlider>();
			slider.onValueChange = ChangeProgress;
		}
	}
	
	void Update()
	{
		if (play)
		{
			UpdateProgress(setValue);
		}
	}
	
	void UpdateProgress(float rate)
	{
		if (curValue == rate)
		{
			StopPlay();
			return;
		}
		
		// Lerps from the slider's current value, not a fixed start, while now_time grows 0.1 per
		// Update call, so each step covers a larger share of what remains and the run ends after
		// about ten frames.
		float value = Mathf.Lerp(sliderValue, rate, now_time);
		
		now_time += 0.1f;
		
		if (now_time >= 1)
		{
			curValue = rate;
			StopPlay();
		}
		else
		{
			slider.sliderValue = value;
		}
	}
	
	
	void ChangeProgress(float rate)
	{
		if (circlePoint == null || thumb == null) return;
		if (rate == 0) 
		{
			thumb.gameObject.SetActive(false);
			return;
		}
		
		Vector3 vec = Vector3.zero;
		vec.x = (rightPoint.x - leftPoint.x) * rate + leftPoint.x;
		
		// y is the circle point below the center at this x. For example, radius 100 and center
		// (0,0) give y -100 at x 0. The gap between x and the center's x must not exceed radius.
		float va = (Mathf.Pow(radius, 2) - Mathf.Pow(vec.x - circlePoint.localPosition.x, 2));
		vec.y = circlePoint.localPosition.y - Mathf.Sqrt(va);
		
		vec.z = thumb.localPosition.z;
		thumb.localPosition = vec;
		thumb.gameObject.SetActive(true);
	}
	
	void StopPlay()
	{
		now_time = 0.1f;
		sliderValue = curValue;
		play = false;
	}

}
