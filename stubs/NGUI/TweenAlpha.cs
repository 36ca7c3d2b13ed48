// Stands in for NGUI's TweenAlpha: tweens the alpha of the object's widget (or of its panel).
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;
	UIPanel mPanel;

	void Find ()
	{
		if (mWidget != null || mPanel != null) return;
		UIPanel[] panels = GetComponents<UIPanel>();
		if (panels.Length > 0) mPanel = panels[0];
		else mWidget = GetComponentInChildren<UIWidget>();
	}

	/// <summary>The alpha of the widget or panel being tweened.</summary>
	public float alpha
	{
		get
		{
			Find();
			if (mWidget != null) return mWidget.alpha;
			if (mPanel != null) return mPanel.alpha;
			return 0f;
		}
		set
		{
			Find();
			if (mWidget != null) mWidget.alpha = value;
			else if (mPanel != null) mPanel.alpha = value;
		}
	}

	protected override void OnUpdate (float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }

	/// <summary>Tweens the object's alpha from where it is to alpha over duration.</summary>
	static public TweenAlpha Begin (GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;

		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
