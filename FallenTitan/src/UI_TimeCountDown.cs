/*
 * Shows a countdown on a UILabel that InitTimer starts and Unity's InvokeRepeating advances once
 * per second. Each tick displays endTime minus startTime as an optional day count followed by
 * hour, minute and second parts, then lowers endTime by one. The component removes itself once the
 * time runs out or the label is gone.
 */
using System;
using UnityEngine;

public class UI_TimeCountDown : MonoBehaviour
{
	public UILabel label;
	private int startTime;
	private int endTime;
	private static string dayStr;

	public void InitTimer(int startTime, int endTime, UILabel label)
	{
		this.startTime = startTime;
		this.endTime = endTime;
		this.label = label;
		if (this.label != null)
		{
			// The first tick runs at once and then every second; with a null label no ticks are
			// scheduled.
			base.InvokeRepeating("StartTimer", 0f, 1f);
		}
	}

	private void StartTimer()
	{
		if (label == null)
		{
			DestroyTimeCountDown();
			return;
		}
		// startTime stays fixed while endTime drops each tick, so this shrinks by one per second.
		int remainingSeconds = endTime - startTime;
		if (remainingSeconds > 0)
		{
			TimeSpan timeSpan = MathOperation.SecondToTime(remainingSeconds);
			string text = string.Empty;
			if (timeSpan.Days > 0)
			{
				// dayStr is static, so the localized day suffix is fetched once and shared by
				// every instance.
				if (string.IsNullOrEmpty(dayStr))
				{
					dayStr = Localization.Localize("god");
				}
				text = string.Join(string.Empty, new string[]
				{
					timeSpan.Days.ToString(),
					dayStr,
					"  "
				});
			}
			if (this.label != null)
			{
				this.label.text = string.Join(string.Empty, new string[]
				{
					text,
					MathOperation.CalculateTime(timeSpan.Hours),
					":",
					MathOperation.CalculateTime(timeSpan.Minutes),
					":",
					MathOperation.CalculateTime(timeSpan.Seconds)
				});
			}
			endTime--;
		}
		else
		{
			label.text = "00:00:00";
			DestroyTimeCountDown();
		}
	}

	private void DestroyTimeCountDown()
	{
		base.CancelInvoke("StartTimer");
		// Destroy(this) removes only this component, not its GameObject or the label.
		UnityEngine.Object.Destroy(this);
	}
}
