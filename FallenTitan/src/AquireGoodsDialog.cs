/*
 * Shows a timed notice that counts down and then fades out. Start records the spawn time, and
 * Update drains the "Progress Bar" slider from full to empty over `duration` seconds. At the end,
 * HiddenNow_Dialog starts a one-second alpha fade whose finish callback is CloseFinished.
 * CloseFinished reports this object's name through `deleteDialog` and destroys the object. The two
 * click handlers skip the fade and call CloseFinished directly, so `deleteDialog` must be assigned
 * before any close can happen.
 */
using System;
using FallenTitan;
using UnityEngine;

public class AquireGoodsDialog : MonoBehaviour
{
	public delegate void DeleteDialog(string name);

	/// <summary>
	/// The first key has an out-tangent of 3 and the last an in-tangent of 0, so the fade drops
	/// quickly at first and flattens near the end.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[]
	{
		new Keyframe(0f, 0f, 0f, 3f),
		new Keyframe(1f, 1f, 0f, 0f)
	});

	private float birth_time;

	private bool is_show = true;

	public int type;

	public long gmId;

	public int Id;

	public int packId;

	public AquireGoodsDialog.DeleteDialog deleteDialog;

	public float duration = 3f;

	private void Start()
	{
		this.birth_time = Time.time;
	}

	private void Update()
	{
		if (!this.is_show)
		{
			return;
		}
		float elapsed = Time.time - this.birth_time;
		// Example: with duration 3 and 1.5 s elapsed, the value is 0.5, so the slider sits at 0.5.
		this.ReaderTheProgressBar(elapsed / this.duration);
		if (elapsed >= this.duration)
		{
			// Clearing the flag stops Update from running this block again, so the fade is started
			// only once.
			this.is_show = false;
			this.HiddenNow_Dialog();
		}
	}

	private void ClickWearEquip(GameObject obj)
	{
		BagObject equip = PlayerBagManager.getInstance().GetObjectByGmid(this.gmId);
		PlayerBagManager.getInstance().DressEquip(equip);
		this.CloseFinished(null);
	}

	private void ClickSelectSuccess()
	{
		AchievementManager.GetInstance().OpenAchievementUI(this.type);
		this.CloseFinished(null);
	}

	private void ReaderTheProgressBar(float value)
	{
		Transform bar = base.transform.Find("Progress Bar");
		if (bar != null)
		{
			UISlider slider = bar.GetComponent<UISlider>();
			if (slider != null)
			{
				slider.sliderValue = 1f - value;
			}
		}
	}

	private void HiddenNow_Dialog()
	{
		TweenAlpha tweenAlpha = base.transform.gameObject.GetComponent<TweenAlpha>();
		if (tweenAlpha != null)
		{
			// Any existing TweenAlpha is removed before a fresh one is added, so only the new 1→0
			// fade drives the alpha.
			UnityEngine.Object.Destroy(tweenAlpha);
		}
		tweenAlpha = base.transform.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.from = 1f;
		tweenAlpha.to = 0f;
		tweenAlpha.duration = 1f;
		tweenAlpha.animationCurve = AquireGoodsDialog.mTweenCurve;
		tweenAlpha.onFinished = new UITweener.OnFinished(this.CloseFinished);
	}

	private void CloseFinished(UITweener tween)
	{
		this.deleteDialog(base.transform.gameObject.name);
		UnityEngine.Object.Destroy(base.transform.gameObject);
	}
}
