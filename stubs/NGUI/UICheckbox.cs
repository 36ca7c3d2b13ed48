// Stands in for NGUI's UICheckbox: a checked state (radio groups too) that reports each change.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	/// <summary>The checkbox whose change is being reported, during the report.</summary>
	static public UICheckbox current;

	public delegate void OnStateChange (bool state);

	public UISprite checkSprite;
	public bool instantTween = false;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	bool mChecked = true;
	bool mStarted = false;

	public bool isChecked
	{
		get { return mChecked; }
		set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value); }
	}

	void Awake ()
	{
		if (checkSprite != null) checkSprite.alpha = startsChecked ? 1f : 0f;
	}

	void Start ()
	{
		if (eventReceiver == null) eventReceiver = gameObject;
		mChecked = !startsChecked;
		mStarted = true;
		Set(startsChecked);
	}

	void OnClick () { if (enabled) isChecked = !isChecked; }

	/// <summary>Acts as a press of the checkbox: flips its state.</summary>
	public void ControlPressed () { OnClick(); }

	void Set (bool state)
	{
		if (!mStarted)
		{
			mChecked = state;
			startsChecked = state;
			if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
		}
		else if (mChecked != state)
		{
			// Uncheck the other boxes of the same radio group
			if (radioButtonRoot != null && state)
			{
				UICheckbox[] cbs = radioButtonRoot.GetComponentsInChildren<UICheckbox>(true);
				for (int i = 0, imax = cbs.Length; i < imax; ++i)
				{
					UICheckbox cb = cbs[i];
					if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
				}
			}

			mChecked = state;

			if (checkSprite != null)
			{
				if (instantTween) checkSprite.alpha = mChecked ? 1f : 0f;
				else TweenAlpha.Begin(checkSprite.gameObject, 0.15f, mChecked ? 1f : 0f);
			}

			current = this;
			if (onStateChange != null) onStateChange(mChecked);
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			{
				eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
			}
			current = null;
		}
	}
}
